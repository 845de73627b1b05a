/*
 * Defines the enums and fixed-layout records used to configure bus nodes, encoders, axis following
 * and coordinate-system motion, and to read back group state. Following is configured from one
 * master axis, from two masters combined as a line or circle, or from an encoder. It can also
 * follow another group or a U/G-indexed source. Each follow configuration has a scale or
 * accel/decel mode and a numerator/denominator ratio, and all except the group one add
 * acceleration, deceleration and jerk. SYTARIX_GroupStatus reports state with uint flags where
 * zero means false. SYTARIX_GroupProfile and SYTARIX_CrdContourConfig hold group limits and
 * contour smoothing. All structs use sequential layout, so field order is the unmanaged byte
 * order.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PellaRo
{
        /// <summary>
        /// Item codes are not contiguous: 1, 2, 10, 11 and 16. VID and PID are read-only, and 0x10
        /// is described as the highest code.
        /// </summary>
        public enum SYTARIX_EBUS_ITEM
        {
            [Description("移除节点(总线上未连实物)  值定义 0=不移除 非0=移除")] SYTARIX_EBUS_REMOVE = 0x01,         // 移除节点(总线上未连实物)     0=不移除 非0=移除
            [Description("站点启用(总线上有实物并通电) 值定义0=禁用 非0=启用")] SYTARIX_EBUS_ENABLE = 0x02,         // 站点启用(总线上有实物并通电) 0=禁用 非0=启用
            [Description("制造商ID，只读")] SYTARIX_EBUS_VID = 0x0a,         // 制造商ID，只读
            [Description("产品ID，只读")] SYTARIX_EBUS_PID = 0x0b,         // 产品ID，只读
            [Description("序号最大值")] SYTARIX_EBUS_MAX = 0x10          // 序号最大值
        };

        /// <summary>
        /// Values for SYTARIX_EncoderConfig.mode.
        /// </summary>
        public enum SYTARIX_ENCODER_MODE
        {
            [Description("脉冲+方向")] ENCODER_MODE_PD = 0,       //脉冲+方向
            [Description("正反脉冲")] ENCODER_MODE_PN = 1,        //正反脉冲
            [Description("正交模式")] ENCODER_MODE_AB4 = 2        //正交模式
        };

        /// <summary>
        /// 0 means not moving, 1 positive, 2 negative.
        /// </summary>
        public enum SYTARIX_DIRECTION
        {
            [Description("未运动")] SYTARIX_DIRECTION_NONE = 0,            //未运动
            [Description("正方向运动")] SYTARIX_DIRECTION_POSITIVE = 1,    //正方向运动
            [Description("负方向运动")] SYTARIX_DIRECTION_NEGATIVE = 2     //负方向运动
        };

        /// <summary>
        /// Five uints, 20 bytes, locating a digital IO index physically. By description, valid 0
        /// marks an index that does not exist. type selects local card, bus IO or gateway IO, and
        /// index2 is the position inside a gateway.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_DIOPhy
        {
            [Description("1:有效序号 0:不存在的序号")]
            public uint valid;   // 1:有效序号 0:不存在的序号
            [Description("节点")]
            public uint node;     // 节点
            [Description("0=本地卡 1=总线IO 2=网关IO")]
            public uint type;         //  0=本地卡 1=总线IO 2=网关IO
            [Description("总线站号")]
            public uint index1;   // 总线站号
            [Description("网关内序号")]
            public uint index2;   // 网关内序号
        }

        /// <summary>
        /// Four four-byte fields, 16 bytes; each polarity field is 0 for positive and 1 for
        /// negative.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_EncoderConfig
        {
            [Description("模式")]
            public SYTARIX_ENCODER_MODE mode;      // 模式
            [Description("A输入极性  0=正极性 1=负极性")]
            public uint polarityA;    // A输入极性  0=正极性 1=负极性
            [Description("B输入极性  0=正极性 1=负极性")]
            public uint polarityB;    // B输入极性  0=正极性 1=负极性
            [Description("保留")]
            public uint res;          // 保留
        }

        /// <summary>
        /// Mode shared by the follow configurations. The acceleration, deceleration and jerk fields
        /// are described as belonging to SYTARIX_FOLLOW_ACC.
        /// </summary>
        public enum SYTARIX_FollowMode
        {
            [Description("比例跟随")] SYTARIX_FOLLOW_SCALE = 0,     // 比例跟随
            [Description("加减速跟随")] SYTARIX_FOLLOW_ACC = 1      // 加减速跟随
        };

        /// <summary>
        /// mode, source, axisMaster and res fill bytes 0 to 16 so the five doubles are eight-byte
        /// aligned; total 56 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_FollowAxis1Config
        {
            [Description("跟随方式")]
            public SYTARIX_FollowMode mode;           //跟随方式     SYTARIX_FOLLOW_SCALE = 0,     // 比例跟随 SYTARIX_FOLLOW_ACC = 1,       // 加减速跟随

            [Description("主轴信息选择")]
            public SYTARIX_AxisFollowType source;      //主轴信息选择  SYTARIX_AXIS_SLAVE_START  SYTARIX_AXIS_MASTER_START  SYTARIX_AXIS_MASTER  SYTARIX_AXIS_MASTER_RESPONSE

            [Description("主轴序号")]
            public uint axisMaster;	              // 主轴序号

            [Description("对齐用")]
            public uint res;                      //对齐用

            /// <summary>
            /// The ratio is numerator over denominator; for example 1 and 2 express 1:2.
            /// </summary>
            [Description("分子")]
            public double numerator;               // 分子    //主轴X变化的速率相对于从轴X变化速率的比值（平移速率比）

            [Description("分母")]
            public double denominator;               // 分母  //从轴X变化的速率相对于主轴X变化速率的比值（平移速率比）

            [Description("加减速跟随:加速度")]
            public double Acceleration;          		// 加减速跟随 加速度

            [Description("加减速跟随:减速度")]
            public double Deceleration;          		// 加减速跟随 减速度

            [Description("加减速跟随:变加速度")]
            public double Jerk;                  		// 加减速跟随 变加速度
        }

        /// <summary>
        /// Six four-byte fields fill 0 to 24, then eleven doubles, 112 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_FollowAxis2Config
        {
            [Description("轴合成类型")]
            public SYTARIX_CombineMode combineMode;     //轴合成类型 SYTARIX_COMBINE_LINE = 0/SYTARIX_COMBINE_CIRCLE = 1
            [Description("跟随方式")]
            public SYTARIX_FollowMode followMode;     //跟随方式    SYTARIX_FOLLOW_SCALE = 0/SYTARIX_FOLLOW_ACC = 1
            [Description("主轴1信息选择")]
            public SYTARIX_AxisFollowType source1;      // 主轴1信息选择  SYTARIX_AXIS_SLAVE_START  SYTARIX_AXIS_MASTER_START  SYTARIX_AXIS_MASTER  SYTARIX_AXIS_MASTER_RESPONSE
            [Description("主轴2信息选择")]
            public SYTARIX_AxisFollowType source2;      // 主轴2信息选择 SYTARIX_AXIS_SLAVE_START  SYTARIX_AXIS_MASTER_START  SYTARIX_AXIS_MASTER  SYTARIX_AXIS_MASTER_RESPONSE

            [Description("主轴1序号")]
            public uint axisMaster1;                 // 主轴1 
            [Description("主轴2序号")]
            public uint axisMaster2;                 // 主轴2
            /// <summary>
            /// In circle combine mode numerator1, numerator2, denominator1 and denominator2 are
            /// fixed at 1, and numerator3 over denominator3 gives the combined ratio.
            /// </summary>
            [Description("分量分子1  合成圆模式时固定为1")]
            public double numerator1;                  // 分子1       从主轴X变化的速率相对于从轴X变化速率的比值（平移速率比）
            [Description("分量分子2  合成圆模式时固定为1")]
            public double numerator2;                  // 分子2        从主轴Y变化的速率相对于从轴Y变化速率的比值（平移速率比）
            [Description("合成分子")]
            public double numerator3;                  // 分子3         从轴（合成）变化的速率相对于规划系X正方向速率的比值（平移速率比）
            [Description("分量分母1 合成圆模式时固定为1")]
            public double denominator1;                // 分母1            从轴X变化的速率相对于主轴X变化速率的比值（平移速率比）
            [Description("分量分母2 合成圆模式时固定为1")]
            public double denominator2;                // 分母2            从轴Y变化的速率相对于主轴Y变化速率的比值（平移速率比）
            [Description("合成分母")]
            public double denominator3;                // 分母3             规划系X正方向速率相对于从轴（合成）变化速率的比值（平移速率比）
            /// <summary>
            /// center1 and center2 are only used when combining as a circle.
            /// </summary>
            [Description("圆心X;合成圆时使用")]
            public double center1;                     // 圆心X;合成圆时使用
            [Description("圆心Y;合成圆时使用")]
            public double center2;                     // 圆心Y;合成圆时使用
            [Description("加减速跟随:加速度")]
            public double Acceleration;                 // 加减速跟随 加速度
            [Description("加减速跟随:减速度")]
            public double Deceleration;                 // 加减速跟随 减速度
            [Description("加减速跟随:变加速度")]
            public double Jerk;                         // 加减速跟随 变加速度
        }

        /// <summary>
        /// Four four-byte fields, then five doubles; 56 bytes. cardIndex defaults to 0 per its
        /// description.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_FollowEncoderConfig
        {
            [Description("跟随曲线类型")]
            public SYTARIX_FollowMode mode;      //跟随曲线类型  SYTARIX_FOLLOW_SCALE = 0   SYTARIX_FOLLOW_ACC = 1
            [Description("卡编号，默认为0")]
            public uint cardIndex;                  //卡编号，默认为0
            [Description("编码器通道")]
            public uint encoderIndex;   				// 编码器通道
            [Description("保留")]
            public uint res;					// 保留
            [Description("分子")]
            public double numerator;          		// 分子
            [Description("分母")]
            public double denominator;          			// 分母
            [Description("加减速跟随:加速度")]
            public double Acceleration;         		// 加减速跟随 加速度
            [Description("加减速跟随:减速度")]
            public double Deceleration;         		// 加减速跟随 减速度
            [Description("加减速跟随:变加速度")]
            public double Jerk;                 		// 加减速跟随 变加速度
        }

        /// <summary>
        /// groupIndex ranges 0 to 31. res0 pads to 16 bytes before the two ratio doubles, 32 bytes
        /// in all; no acceleration limits are carried here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_FollowGroupConfig
        {
            [Description("坐标系编号")]
            public uint groupIndex;               //坐标系编号   0 - 31
            [Description("跟随模式")]
            public SYTARIX_FollowMode mode;           //跟随模式      SYTARIX_FOLLOW_SCALE = 0,     // 比例跟随  SYTARIX_FOLLOW_ACC = 1       // 加减速跟随 
            [Description("源数据")]
            public SYTARIX_AxisGroupType source;           // 源数据        SYTARIX_SLAVE_PLN  SYTARIX_SLAVE_VEL   SYTARIX_ACT_POS   SYTARIX_ACT_VEL

            [Description("保留")]
            public uint res0;                     //结构体对齐用
            [Description("分子")]
            public double numerator;                   // 分子
            [Description("分母")]
            public double denominator;                 // 分母
        }

        /// <summary>
        /// Six four-byte fields fill 0 to 24, then five doubles; 64 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_FollowUgConfig
        {
            [Description("跟随曲线类型")]
            public SYTARIX_FollowMode mode;      //跟随曲线类型  SYTARIX_FOLLOW_SCALE = 0   SYTARIX_FOLLOW_ACC = 1
            [Description("主站选择")]
            public SYTARIX_NODE master;          //主站选择  SYTARIX_NODE_GLOBAL/SYTARIX_NODE_CARD0/SYTARIX_NODE_CARD1/SYTARIX_NODE_CARD2/SYTARIX_NODE_CARD3
            [Description("U编号")]
            public uint uIndex;             //U编号
            [Description("G编号")]
            public uint gIndex;                  //G编号
            /// <summary>
            /// 0 reads the source as 16-bit, 1 as 32-bit.
            /// </summary>
            [Description("0=16模式 1=32模式")]
            public uint bit32;        		// 0=16模式 1=32模式
            [Description("保留")]
            public uint res0;          		// 保留
            [Description("分子")]
            public double numerator;          		// 分子
            [Description("分母")]
            public double denominator;          			// 分母
            [Description("加减速跟随:加速度")]
            public double Acceleration;          		// 加减速跟随 加速度
            [Description("加减速跟随:减速度")]
            public double Deceleration;          		// 加减速跟随 减速度
            [Description("加减速跟随:变加速度")]
            public double Jerk;                  		// 加减速跟随 变加速度
        }

        /// <summary>
        /// Two uints fill 0 to 8, so the all-double transform struct starts aligned at offset 8;
        /// total 64 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_GroupAddiXYConfig
        {
            [Description("X轴序号")]
            public uint axis_x;                 // X轴号
            [Description("Y轴序号")]
            public uint axis_y;                 // Y轴号
            [Description("坐标转换")]
            public SYTARIX_CrdTransMarkConfig trans_config;  // XY平面 配置  // XY旋转倾角功能使用
        }

        /// <summary>
        /// Eight four-byte fields fill 0 to 32, five doubles 32 to 72, and eight four-byte fields
        /// 72 to 104. Flag fields are 0 for false and any nonzero value for true, so test them with
        /// != 0 rather than == 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_GroupStatus
        {
            [Description("初始化状态  0：未初始化 非0：已初始化")]
            public uint Inited;        //  0：未初始化 非0：已初始化
            [Description("运动状态   0：未运动 非0：运动中")]
            public uint Active;         // 0：未运动 非0：运动中
            [Description("指令完成状态  0：未完成 非0：已完成")]
            public uint Done;           // 0：未完成 非0：已完成
            [Description("报警标记 0：无报警 非0：有报警")]
            public uint Warnning;       // 0：无报警 非0：有报警
            [Description("报警代码")]
            public SYTARIX_MC_ERRER WarnID;         //报警代码
            [Description("轨迹报警代码")]
            public uint WarnM;          //轨迹报警代码
            /// <summary>
            /// Free entries in the motion buffer, whose depth is set by bufferDepth in the group
            /// configuration.
            /// </summary>
            [Description("运动缓冲区空闲数量")]
            public uint BufferIdel;     //运动缓冲区空闲数量
            [Description("IO缓冲区空闲数据,旧功能")]
            public uint ioIdel;         //IO缓冲区空闲数据,旧功能   
            [Description("XY已经移动的距离,unit")]
            public double Distance2D;   //XY已经移动的距离,unit
            [Description("XYZ已经移动的距离,unit")]
            public double Distance3D;   //XYZ已经移动的距离,unit
            [Description("XY当前合成速度,unit/s")]
            public double Velocity2D;   //XY当前合成速度,unit/s
            [Description("XYZ当前合成速度,unit/s")]
            public double Velocity3D;   //XYZ当前合成速度,unit/s
            [Description("工件坐标系下的进给速度,unit/s,须开启CNC选项")]
            public double VelocityFeed; //工件坐标系下的进给速度,unit/s,须开启CNC选项
            [Description("所属节点编号")]
            public SYTARIX_NODE nodeIndex;      //所属节点编号
            /// <summary>
            /// Counts from 1, as does outputLine.
            /// </summary>
            [Description("当前运动行,从1开始")]
            public uint movLine;        //当前运动行,从1开始
            [Description("当前输出行,从1开始")]
            public uint outputLine;      // 当前输出行
            [Description("运动任务当前mark")]
            public uint movMark;        // 运动任务当前mark
            [Description("输出任务当前mark")]
            public uint outputMark;         //输出任务当前mark
            [Description("规划周期数量")]
            public uint cmdLoop;        //规划周期
            [Description("运行周期数量")]
            public uint actLoop;        //运行周期
            [Description("调试用")]
            public uint plannType;      //规划类型 调试用
        };

        /// <summary>
        /// Values for the System field, which both group configurations describe as a legacy
        /// feature.
        /// </summary>
        public enum SYTARIX_GroupSystem
        {
            [Description("轴坐标系")] SYTARIX_COORDINATE_ACS = 0,    //轴坐标系
            [Description("XYR")] SYTARIX_COORDINATE_XYR = 1     // XYR
        };

        /// <summary>
        /// Nine doubles fill 0 to 72, then three inline arrays of 32 doubles, 256 bytes each; total
        /// 840 bytes. Each array must be allocated with 32 elements.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYTARIX_GroupProfile                        // 坐标系插补 保存了该坐标系的用户设置最大值
        {
            [Description("启动速度unit/s")]
            public double start_velocity;            //  启动速度unit/s
            [Description("停止速度unit/s")]
            public double stop_velocity;             //  停止速度unit/s
            [Description("最高速度unit/s")]
            public double max_velocity;              //  最高速度unit/s
            /// <summary>
            /// Emergency stops, such as a hard limit, use stop_dec_emg; smooth stops, such as a
            /// soft limit or stop command, use stop_dec_smooth.
            /// </summary>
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

        /// <summary>
        /// contourMode and res1 fill 0 to 8, six doubles 8 to 56, and pos_position 56 to 80. Seven
        /// doubles fill 80 to 136, four uints 136 to 152, and angle_max 152 to 160.
        /// </summary>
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
            /// <summary>
            /// Inlined as exactly three doubles, one insertion-point coordinate each; allocate
            /// three elements before marshaling.
            /// </summary>
            [Description("POS模式插入点坐标"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public double[] pos_position;       // POS模式插入点坐标
            [Description("最大加速度")]
            public double acc_max;                  // 最大加速度
            [Description("最小加速度")]
            public double acc_min;                  // 最小加速度
            /// <summary>
            /// ramp_time is a percentage from 0 to 10000, while dist_weight below is limited to 0
            /// to 100.
            /// </summary>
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
            /// <summary>
            /// Corners sharper than this angle are described as not receiving contour transition.
            /// </summary>
            [Description("轮廓过渡生效最大夹角")]
            public double angle_max;                // 轮廓过渡生效最大夹角
        }
}
