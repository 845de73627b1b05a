using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PellaRo
{
        #region part 2


        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_GroupProfile                        // 坐标系插补 保存了该坐标系的用户设置最大值
        {
            [Description("启动速度unit/s")]
            public double start_velocity;            //  启动速度unit/s
            [Description("停止速度unit/s")]
            public double stop_velocity;             //  停止速度unit/s
            [Description("最高速度unit/s")]
            public double max_velocity;              //  最高速度unit/s
            [Description("急停时的减速度unit/s^2，如碰硬限位")]
            public double stop_dec_emg;              //  急停时的减速度unit/s^2，如碰硬限位
            [Description("缓停时的减速度unit/s^2，如软限位，stop指令")]
            public double stop_dec_smooth;           // 缓停时的减速度unit/s^2，如软限位，stop指令
            [Description("停止时的变加速度unit/s^3")]
            public double stop_dec_jerk;             // 停止时的变加速度unit/s^3
            [Description("过载比例，保留")]
            public double overVel;                   // 过载比例，保留
            [Description("过载比例，保留")]
            public double overAcc;                   // 过载比例，保留
            [Description("过载比例，保留")]
            public double overJerk;                  //  过载比例，保留
            [Description("各轴的最大速度分量unit/s"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public double[] max_axis_velocity;       // 各轴的最大速度分量unit/s
            [Description("各轴的最大加速度分量unit/s^2"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public double[] max_axis_acceleration;  // 各轴的最大加速度分量unit/s^2
            [Description("各轴的最大变加速度分量unit/s^3"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public double[] max_axis_jerk;           //各轴的最大变加速度分量unit/s^3
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_CrdContourConfig
        {
            [Description("轮廓平滑模式")]
            public SYTARIX_ContourMode contourMode;    //轮廓平滑模式
            [Description("保留")]
            public uint res1;                      //保留
            [Description("最大轮廓偏差")]
            public double path_dev_max;             // 最大轮廓偏差
            [Description("最大角度偏差")]
            public double track_dev_max;            // 最大角度偏差
            [Description("过渡前段段拐角距离")]
            public double pre_dist;                 // 过渡前段段拐角距离
            [Description("过渡后段拐角距离")]
            public double post_dist;                // 过渡后段拐角距离
            [Description("最大允许路径偏移角距离(对称)")]
            public double path_dist;                // 最大允许路径偏移角距离(对称)
            [Description("路径偏离最大角度")]
            public double track_dist;               // 路径偏离最大角度 
            [Description("POS模式插入点坐标"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public double[] pos_position;       // POS模式插入点坐标
            [Description("最大加速度")]
            public double acc_max;                  // 最大加速度
            [Description("最小加速度")]
            public double acc_min;                  // 最小加速度
            [Description("变加速斜坡时间[0%-10000%]")]
            public double ramp_time;                // 变加速斜坡时间
            [Description("线性块分割百分比[0%-100%]")]
            public double dist_weight;              // 线性块分割百分比[0%-100%]
            [Description("后续相关路径的最小长度")]
            public double relevant_path_min;         // 后续相关路径的最小长度
            [Description("后续相关路径的最小角度")]
            public double relevant_track_min;        // 后续相关路径的最小角度                  
            [Description("优化后路径长度相对原路径长度比例")]
            public double remain_part;              // 优化后路径长度相对原路径长度比例
            [Description("是否合并块")]
            public uint merge;                     // 是否合并块
            [Description("辅助功能(M/H)执行位置")]
            public uint action_time;               // 辅助功能(M/H)执行位置
            [Description("变加速监控")]
            public uint check_jerk;                // 变加速监控
            [Description("轮廓过渡路径速度是否恒定")]
            public uint vel_const;                 // 轮廓过渡路径速度是否恒定
            [Description("轮廓过渡生效最大夹角")]
            public double angle_max;                // 轮廓过渡生效最大夹角
        }
        #endregion
}
