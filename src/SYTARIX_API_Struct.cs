/*
 * Declares the enums and fixed-layout structs that pass settings and status to and from native
 * motion code through interop marshalling. Every struct is Sequential with Pack = 1, so no padding
 * is inserted. The field order and types alone fix the byte layout, and the "res" fields are
 * placed so that later doubles keep 8-byte offsets. Fields that act as flags use 0 for false and
 * any nonzero value for true, so test them with != 0. The Description attributes carry units and
 * meanings, such as microseconds, unit/s or 10 µs steps, that the field types alone do not show.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PellaRo
{
    /// <summary>
    /// This value is reported in SYTARIX_AxisStatus.phyType and tells whether the axis is virtual,
    /// a bus axis or a pulse axis.
    /// </summary>
    public enum AxisPhy
    {
        [Description("虚拟轴")]
        VIRTUAL = 0,
        [Description("总线轴")]
        ETHERCAT = 1,
        [Description("脉冲轴")]
        PULSE = 2,
    }

    /// <summary>
    /// The numbering jumps from 1 to 10, so arithmetic modes are 0–1 and composite modes are 10–11.
    /// SYTARIX_COMBINE_CIRCLE works in radians.
    /// </summary>
    public enum SYTARIX_CombineMode
    {
        [Description("加法")]
        SYTARIX_COMBINE_ADD = 0,
        [Description("减法")]
        SYTARIX_COMBINE_SUB = 1,
        [Description("合成距离")]
        SYTARIX_COMBINE_DIST = 10,
        [Description("合成圆,弧度单位")]
        SYTARIX_COMBINE_CIRCLE = 11,
    }

    /// <summary>
    /// Modes 2–6 need an extra value whose unit depends on the mode: milliseconds for 2 and 4, user
    /// units for 3 and 5, and a ratio from 0 to 1 for 6. For example, 0.5 with mode 6 fires once
    /// half of the next segment has run.
    /// </summary>
    public enum SYTARIX_CrdCmpareMode
    {
        [Description("到达后立即输出")]
        SYTARIX_CRD_START_IMMEDIATELY = 0,
        [Description("到达下一段终点后立即输出")]
        SYTARIX_CRD_END_IMMEDIATELY = 1,
        [Description("以下一段起点为参考延时指定时间输出(毫秒单位)")]
        SYTARIX_CRD_COMPLETED_TIME = 2,
        [Description("以下一段起点为参考移动指定距离输出(用户单位)")]
        SYTARIX_CRD_COMPLETED_DIST = 3,
        [Description("以下一段终点为参考提前指定时间输出(毫秒单位)")]
        SYTARIX_CRD_REMAINING_TIME = 4,
        [Description("以下一段终点为参考提前指定距离输出(用户单位)")]
        SYTARIX_CRD_REMAINING_DIST = 5,
        [Description("下一段已运行距离超过指定比率(0~1)后输出")]
        SYTARIX_CRD_COMPLETED_RATE = 6,
    }


    /// <summary>
    /// Sets how a new move joins the one already running. BUFFERED waits for the running move, and
    /// the four BLENDING values choose which speed to use across the transition: low, previous,
    /// next or high.
    /// </summary>
    public enum SYTARIX_BufferMode
    {
        [Description("无效")]
        SYTARIX_ABORTING = 0,
        [Description("缓冲")]
        SYTARIX_BUFFERED = 1,
        [Description("以低速平滑")]
        SYTARIX_BLENDING_LOW = 2,
        [Description("以前段速平滑")]
        SYTARIX_BLENDING_PREV = 3,
        [Description("以后段速平滑")]
        SYTARIX_BLENDING_NEXT = 4,
        [Description("以高速平滑")]
        SYTARIX_BLENDING_HIGH = 5,
    }

    public enum SYTARIX_CircularAuxMode
    {
        [Description("指定圆上一点")]
        SYTARIX_CIRCULAR_BORDER = 0,
        [Description("指定圆心")]
        SYTARIX_CIRCULAR_CENTER = 1,
    }

    public enum SYTARIX_CircularPathChoice
    {
        [Description("顺时针")]
        SYTARIX_CIRCULAR_CLOCKWISE = 0,
        [Description("逆时针")]
        SYTARIX_CIRCULAR_COUNTERCLOCKWISE = 1,
        [Description("辅助点指定")]
        SYTARIX_CIRCULAR_DEFINED_BY_AUX_POINT = 2,
    }

    /// <summary>
    /// These values are the CiA 402 modes-of-operation codes (PP = 1, PV = 3, torque = 4, homing =
    /// 6, CSP = 8), so they can't be renumbered. Several RetCode values require CSP.
    /// </summary>
    public enum SYTARIX_CIA402Mode
    {
        [Description("轮廓位置模式(PP)")]
        SYTARIX_CIA402_MODE_PP = 1,
        [Description("轮廓速度模式(PV)")]
        SYTARIX_CIA402_MODE_PV = 3,
        [Description("转矩模式(TQ)")]
        SYTARIX_CIA402_MODE_TQ = 4,
        [Description("回原模式(HM)")]
        SYTARIX_CIA402_MODE_HM = 6,
        [Description("周期位置模式(CSP)")]
        SYTARIX_CIA402_MODE_CSP = 8,
    }

    /// <summary>
    /// NONE is 0, so a zero-initialized SYTARIX_CompareConfig has no mode set.
    /// </summary>
    public enum SYTARIX_COMPARE_MODE
    {
        [Description("未设置")]
        COMPARE_MODE_NONE = 0,
        [Description("固定位置")]
        COMPARE_MODE_FIX = 1, 
        [Description("线性模式")]
        COMPARE_MODE_LINE = 2, 
        [Description("先进先出")]
        COMPARE_MODE_FIFO = 3,
    }

    public enum SYTARIX_ContourMode
    {
        [Description("轮廓角偏差")]
        SYTARIX_Contour_DEV = 0,
        [Description("拐角距离")]
        SYTARIX_Contour_DIST = 1,
        [Description("动态轮廓优化")]
        SYTARIX_Contour_DIST_SOFT = 2,
        [Description("进给主轴动态轮廓优化")]
        SYTARIX_Contour_DIST_MASTER = 3,
        [Description("带中间点轮廓线")]
        SYTARIX_Contour_POS = 4,
        [Description("完整轮廓动态优化")]
        SYTARIX_Contour_PTP = 5,
    }

    /// <summary>
    /// POLY is the curve type that uses the velRate and accRate columns of SYTARIX_CamTable.
    /// </summary>
    public enum SYTARIX_CamCurve
    {
        [Description("多项式")]
        SYTARIX_FOLLOW_POLY = 0,
        [Description("样条")]
        SYTARIX_FOLLOW_SPLINE = 1,
    }

    /// <summary>
    /// Selects a quantity to sample per axis. Items 0–5 are velocities, positions and torques; 6–19
    /// are on/off signals such as limits and in-position flags; 20 is the compensation amount; and
    /// 21 is the following error.
    /// </summary>
    public enum SYTARIX_AxisItemType
    {
        [Description("规划速度")]
        SYTARIX_SAMPLE_CMD_VEL = 0,
        [Description("实际速度")]
        SYTARIX_SAMPLE_ACT_VEL = 1,
        [Description("规划位置")]
        SYTARIX_SAMPLE_CMD_POS = 2,
        [Description("实际位置")]
        SYTARIX_SAMPLE_ACT_POS = 3,
        [Description("给定转矩")]
        SYTARIX_SAMPLE_CMD_TQ = 4,
        [Description("实际转矩")]
        SYTARIX_SAMPLE_ACT_TQ = 5,
        [Description("Active信号")]
        SYTARIX_SAMPLE_ACTIVE = 6,
        [Description("Done信号")]
        SYTARIX_SAMPLE_DONE = 7,
        [Description("硬件原点开关")]
        SYTARIX_SAMPLE_HOME = 8,
        [Description("硬件正限位")]
        SYTARIX_SAMPLE_HD_POSITIVE = 9,
        [Description("硬件负限位")]
        SYTARIX_SAMPLE_HD_NEGATIVE = 10,
        [Description("软件正限位")]
        SYTARIX_SAMPLE_SOFT_POSITIVE = 11,
        [Description("软件负限位")]
        SYTARIX_SAMPLE_SOFT_NEGATIVE = 12,
        [Description("驱动器Ready")]
        SYTARIX_SAMPLE_POWER_ON = 13,
        [Description("反馈到位1")]
        SYTARIX_SAMPLE_INPOS1 = 14,
        [Description("反馈到位2")]
        SYTARIX_SAMPLE_INPOS2 = 15,
        [Description("反馈到位3")]
        SYTARIX_SAMPLE_INPOS3 = 16,
        [Description("反馈到位4")]
        SYTARIX_SAMPLE_INPOS4 = 17,
        [Description("反馈到位5")]
        SYTARIX_SAMPLE_INPOS5 = 18,
        [Description("反馈到位6")]
        SYTARIX_SAMPLE_INPOS6 = 19,
        [Description("机械补偿量")]
        SYTARIX_SAMPLE_PITCH = 20,
        [Description("位置跟随误差")]
        SYTARIX_SAMPLE_POS_LAG = 21,
    }

    public enum SYTARIX_AxisFollowType
    {
        [Description("规划位置")]
        SYTARIX_FOLLOW_CMD_POS = 0,
        [Description("实际位置")]
        SYTARIX_FOLLOW_ACT_POS = 1,
    }

    public enum SYTARIX_AxisGroupType
    {
        [Description("进给速度")]
        SYTARIX_FOLLOW_CRD_FEED = 0,
    }

    public enum SYTARIX_AxisCmpType
    {
        [Description("规划位置")]
        SYTARIX_CMP_CMD_POS = 0,
        [Description("实际位置")]
        SYTARIX_CMP_ACT_POS = 1,
    }



    //Runtime信息
    //总线信息
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_BusInfo
    {
        /// <summary>
        /// The layout is 20 four-byte fields followed by the 8-byte cpu_ticks, so cpu_ticks sits at
        /// offset 80 and the struct is 88 bytes. Adding or reordering fields shifts every later
        /// offset.
        /// </summary>
        [Description("0:正在初始化 1:完全运行中")]
        public uint    running;   
        [Description("最小负载率(us)")]
        public int    min_payload; 
        [Description("最大负载率(us)")]
        public int    max_payload;  
        [Description("当前负载率(us)")]
        public int    cur_payload;  
        [Description("最小DC偏移(us)")]
        public int    min_shift;  
        [Description("最大DC偏移(us)")]
        public int    max_shift;  
        [Description("当前DC偏移(us)")]
        public int    cur_shift;  
        [Description("配置的从站数量，包含未启用站点也移除站点")]
        public uint    config_num;   
        [Description("配置中未移除的从站数量")]
        public uint    enable_num;   
        [Description("实际检测到的从站数量")]
        public uint    active_num;   
        [Description("总线初始化流程状态")]
        public uint    ecat_reset_phase;   
        [Description("调试用1")]
        public uint    debug1;
        [Description("授权错误状态")]
        public uint    dog_status; 
        [Description("调试用2")]
        public uint    debug2;
        [Description("PLC复位流程状态")]
        public uint    plc_reset_phase;
        [Description("调试用3")]
        public uint    debug3;
        [Description("帧丢失计数")]
        public uint    lost_frames; 
        [Description("WKC丢失帧计数")]
        public uint    lost_wkc;  
        [Description("节点激活标记 0:未激活 其它:已激活")]
        public uint node_active;
        [Description("同步周期，单位us")]
        public uint    dc_cycle; 
        /// <summary>
        /// To convert a tick difference to microseconds, divide by this value. For example, 6000
        /// ticks at 3000 ticks/µs is 2 µs.
        /// </summary>
        [Description("每us中CPU的Tick数量")]
        public ulong     cpu_ticks;
    }   // SYTARIX_BusInfo


    //轴轮廓参数
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_AxisProfile
    {
        /// <summary>
        /// With no padding, res0 has to stay between curve_type and start_velocity to keep the
        /// seventeen doubles at the offsets the native side reads.
        /// </summary>
        [Description("加速曲线选择")]
        public SYTARIX_MotionCurveType curve_type;
        [Description("保留")]
        public uint res0;
        [Description("启动速度unit/s")]
        public double start_velocity;
        [Description("停止速度unit/s")]
        public double stop_velocity;
        [Description("最高速度unit/s")]
        public double max_velocity;
        [Description("最大加速度 unit/s^2")]
        public double max_acceleration;
        [Description("最大变加速度 unit/s^3")]
        public double max_jerk;
        [Description("急停时的减速度unit/s^2，如碰硬限位")]
        public double stop_dec_emg;
        [Description("缓停时的减速度unit/s^2，如软限位，stop指令")]
        public double stop_dec_smooth;
        [Description("停止时的变加速度unit/s^3")]
        public double stop_dec_jerk;
        /// <summary>
        /// For inp and follow, 0 turns the check off, so a zeroed profile has no in-position window
        /// and no following-error limit.
        /// </summary>
        [Description("位置到位范围, 单位unit, 0=不启用")]
        public double inp;
        [Description("最大跟随误差, 单位unit， 0=不启用")]
        public double follow;
        /// <summary>
        /// tq_inp counts in 0.1% steps, so a value of 50 is a 5% window.
        /// </summary>
        [Description("转矩到位范围 单位0.1%")]
        public double tq_inp;
        /// <summary>
        /// The six feedback in-position ranges drive the fbInp1–fbInp6 flags in SYTARIX_AxisStatus
        /// and the INPOS1–6 sample items.
        /// </summary>
        [Description("反馈位置到位范围1, 单位unit")]
        public double inp1_fb;
        [Description("反馈位置到位范围2, 单位unit")]
        public double inp2_fb;
        [Description("反馈位置到位范围3, 单位unit")]
        public double inp3_fb;
        [Description("反馈位置到位范围4, 单位unit")]
        public double inp4_fb;
        [Description("反馈位置到位范围5, 单位unit")]
        public double inp5_fb;
        [Description("反馈位置到位范围6, 单位unit")]
        public double inp6_fb;
    }    // SYTARIX_AxisProfile


    //轴状态
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_AxisStatus
    {
        /// <summary>
        /// Each uint flag here is 0 for inactive and nonzero for active, so compare with != 0,
        /// since "true" may be any nonzero value.
        /// </summary>
        [Description("原点信号状态  0：信号无效  非0：信号有效")]
        public uint HomeSwitch;
        [Description("硬件正限位状态 0：信号无效  非0：信号有效")]
        public uint LimitSwitchPos;
        [Description("硬件负限位状态 0：信号无效  非0：信号有效")]
        public uint LimitSwitchNeg;
        [Description("正软限位到位状态 0：信号无效  非0：信号有效")]
        public uint LimitSoftPos;
        [Description("负软限位到位状态 0：信号无效  非0：信号有效")]
        public uint LimitSoftNeg;           
        [Description("驱动器状态 0：未使能  非0：已使能")]
        public uint PowerOn;
        [Description("回零状态  0：未完成  非0：已完成")]
        public uint IsHomed;
        [Description("速度模式,到达设定速度(未实现)")]
        public uint InVelocity;
        [Description("弃用")]
        public uint IsGroup;
        [Description("轴运动状态 0=未运动  非0:运动中")]
        public uint Active;
        [Description("指令完成状态  0：未完成  非0：已完成")]
        public uint Done;
        [Description("轴报警状态 0：无报警  非0：有报警")]
        public uint Warnning;
        [Description("运动轴错误代码")]
        public SYTARIX_MC_ERRER AxisWarnID;
        [Description("规划器错误代码")]
        public uint PlannerErrorID;
        /// <summary>
        /// Holds the drive's CiA 402 error code object 0x603F, as reported by the servo.
        /// </summary>
        [Description("驱动器报警代码， 等于603F寄存器内容")]
        public uint ServoErrorID;
        [Description("旧功能")]
        public uint Advance;
        [Description("当前机械补偿量 螺距补偿/二维补偿给定")]
        public double pitchValue;

        //新功能 
        [Description("总线节点")]
        public SYTARIX_NODE masterNode;
        /// <summary>
        /// The fields from masterNode on come after the older block. All fields must stay in this
        /// order, because the native side writes them by position.
        /// </summary>
        [Description("跟随模式的主轴  0：否 非0：是")]
        public uint followMaster;
        [Description("反馈位置1比较到位 0：未到位 非0：已到位")]
        public uint fbInp1;
        [Description("反馈位置2比较到位 0：未到位 非0：已到位")]
        public uint fbInp2;
        [Description("反馈位置3比较到位 0：未到位 非0：已到位")]
        public uint fbInp3;
        [Description("反馈位置4比较到位 0：未到位 非0：已到位")]
        public uint fbInp4;
        [Description("反馈位置5比较到位 0：未到位 非0：已到位")]
        public uint fbInp5;
        [Description("反馈位置6比较到位 0：未到位 非0：已到位")]
        public uint fbInp6;
        [Description("规划周期数量")]
        public uint cmdLoop;
        [Description("运行周期数量")]
        public uint actLoop;
        [Description("算法耗时(us)")]
        public double payload;
        [Description("锁存的Busy值")]
        public uint lockBusy;
        /// <summary>
        /// contiIdel counts free slots in the per-axis continuous buffer. Pushing more when it is 0
        /// matches RET_CONTI_OV.
        /// </summary>
        [Description("连续运动缓冲区空闲数量")]
        public uint contiIdel;
        [Description("连续运动当前行号")]
        public uint contiCurrent;
        /// <summary>
        /// phyMain and phySub are read together with this type.
        /// </summary>
        [Description("轴类型")]
        public AxisPhy phyType;
        [Description("轴主编号")]
        public uint phyMain;
        [Description("轴子编号")]
        public uint phySub;
        [Description("位置跟随误差")]
        public double position_lag;
    }

    //高速模块轴状态
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_AxisStausPCI
    {
        /// <summary>
        /// Describes one pulse-output axis. pls_pin and dir_pin are port indices, and the last
        /// eight fields report input and drive signals as 0/nonzero.
        /// </summary>
        [Description("脉冲口序号")]
        public uint pls_pin;
        [Description("方向口序号")]
        public uint dir_pin;
        /// <summary>
        /// In mode 0 the two pins carry pulse and direction; in mode 1 they carry separate forward
        /// and reverse pulses.
        /// </summary>
        [Description("脉冲模式  0=脉冲+方向  1=正反脉冲")]
        public uint mode;
        /// <summary>
        /// duty is a percentage from 1 to 100, so 50 means equal high and low time.
        /// </summary>
        [Description("占空比 1~100")]
        public uint duty;
        [Description("负限位状态  0：无效 非0：有效")]
        public uint switchLimitN;
        [Description("正限位状态  0：无效 非0：有效")]
        public uint switchLimitP;
        [Description("原点状态  0：无效 非0：有效")]
        public uint switchHome;
        [Description("驱动状态  0：未准备好 非0：已准备好")]
        public uint servoReady;
        [Description("驱动报警 0：无报警 非0：有报警")]
        public uint servoWarn;
        [Description("驱动到位状态  0：未到位 非0：已到位")]
        public uint servoInp;
        [Description("驱动使能状态  0：未使能 非0：已使能")]
        public uint servoEnable;
        [Description("驱动报警清除信号状态 0：无效 非0：有效")]
        public uint servoReset;
    }

    //位置锁存器配置
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CaptureConfig
    {
        /// <summary>
        /// The struct is two uints, 8 bytes in total. source_type picks encoder (0) or pulse
        /// generator (1), and edge picks rising (0) or falling (1).
        /// </summary>
        [Description("锁存源选择 0=编码器，1=脉冲发生器")]
        public uint source_type;
        [Description("沿选择 0上升沿 1：下降沿")]
        public uint edge;
    }

    //位置比较器配置
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CompareConfig
    {
        [Description("比较模式")]
        public SYTARIX_COMPARE_MODE mode;
        [Description("启用二维模式，模块0/2支持;  xmen不支持2D")]
        public uint enable_2d;
        /// <summary>
        /// keep_time counts in 10 µs steps, so 100 holds the output for 1 ms.
        /// </summary>
        [Description("输出持续时间 10us单位")]
        public uint keep_time;
        /// <summary>
        /// In linear mode, number = 0 means no limit. Both spacings are signed ints, and spacing2
        /// applies only when enable_2d is set.
        /// </summary>
        [Description("比较数量:0=无限多 线性模式用")]
        public uint number;
        [Description("X方向间距，线性模式用")]
        public int spacing1;
        [Description("Y方向间距，线性模式用")]
        public int spacing2;
        /// <summary>
        /// Each ena_bit gates one of the four outputs. 0 blocks that output, and 1 lets compare
        /// hits drive it.
        /// </summary>
        [Description("输出0控制 0=禁止输出 1=允许输出")]
        public uint ena_bit0;
        [Description("输出1控制 0=禁止输出 1=允许输出")]
        public uint ena_bit1;
        [Description("输出2控制 0=禁止输出 1=允许输出")]
        public uint ena_bit2;
        [Description("输出3控制 0=禁止输出 1=允许输出")]
        public uint ena_bit3;
    }

    // 比较数据
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CompareItemData
    {
        /// <summary>
        /// Each entry is 8 uints, 32 bytes, and res keeps the four out_bit fields at offset 16.
        /// value2 and threshold matter only in 2D mode.
        /// </summary>
        [Description("比较值1")]
        public int value1;
        [Description("比较值2， 二维模式有效")]
        public int value2;
        [Description("比较值门限(脉冲距离), 二维模式有效")]
        public uint threshold;
        [Description("对齐用")]
        public uint res;
        [Description("输出值0, Xmen无效 Tseries有效")]
        public uint out_bit0;
        [Description("输出值1, Xmen无效 Tseries有效")]
        public uint out_bit1;
        [Description("输出值2, Xmen无效 Tseries有效")]
        public uint out_bit2;
        [Description("输出值3, Xmen无效 Tseries有效")]
        public uint out_bit3;
    }

    /// <summary>
    /// A 24-byte snapshot of the compare queue. hd_idel is the free hardware slot count; the
    /// RET_QUENE_OV message says to add entries only while it is above 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CompareStatus
    {
        [Description("数据队列头位置")]
        public uint que_head;
        [Description("数据队列尾位置")]
        public uint que_tail;
        [Description("硬件缓冲区空闲数量")]
        public uint hd_idel;
        [Description("硬件缓冲区待比较数量")]
        public uint hd_active;
        [Description("已经完成的比较数量")]
        public uint hd_finish;
        [Description("保留")]
        public uint res;
    }

    //板卡配置
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CardConfigPCI
    {
        /// <summary>
        /// Ten uints, 40 bytes. The input and output counts are in bits, so dinput_num = 16 means
        /// 16 single digital inputs. res pads the struct to an even field count.
        /// </summary>
        [Description("0:T serial")]
        public uint type;
        [Description("硬件版本")]
        public uint hardware_ver;
        [Description("固件版本")]
        public uint firmware_ver;
        [Description("数字输入数量,bit单位")]
        public uint dinput_num;
        [Description("数字输出数量,bit单位")]
        public uint doutput_num;
        [Description("轴数量")]
        public uint axis_num;
        [Description("编码器数量")]
        public uint encode_num;       
        [Description("位置比较器数量")]
        public uint compare_num;      
        [Description("位置锁存器数量")]
        public uint capture_num;       
        [Description("保留")]
        public uint res;
    }

    //轴反向间隙补偿配置
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_BacklashConfig
    {
        /// <summary>
        /// offsetDirection selects positive (0) or negative (1) compensation. res keeps the four
        /// doubles at offset 8.
        /// </summary>
        [Description("0:应用正向的反向间隙补偿; 1:应用负向的反向间隙补偿")]
        public int offsetDirection;
        [Description("保留")]
        public uint res;
        [Description("最大可以设置的反向间隙补偿量")]
        public double backlashHigh;
        [Description("最小可以设置的反向间隙补偿量")]
        public double backlashLow;
        /// <summary>
        /// The distance fields pair with the backlash fields: distanceHigh goes with backlashHigh
        /// and distanceLow with backlashLow.
        /// </summary>
        [Description("反向时应用反向间隙最大补偿量时的距离")]
        public double distanceHigh;
        [Description("反向时应用反向间隙最小补偿量时的距离")]
        public double distanceLow;
    }


    // 凸轮表条目
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CamTable
    {
        /// <summary>
        /// Each entry is four doubles, 32 bytes. Across a table, masterPosition must rise
        /// monotonically, or RET_CAM_MPOS results.
        /// </summary>
        [Description("主轴位置")]
        public double masterPosition;
        [Description("从轴位置")]
        public double slavePosition;
        /// <summary>
        /// velRate and accRate are used only when the curve is SYTARIX_FOLLOW_POLY; spline tables
        /// may leave them 0.
        /// </summary>
        [Description("速度比例：多项式模式用")]
        public double velRate;
        [Description("加速度比例：多项式模式用")]
        public double accRate;
    }

    //凸轮配置
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CamInConfig
    {
        [Description("曲线类型")]
        public SYTARIX_CamCurve curve;
        [Description("主轴序号")]
        public uint axisMaster;
        [Description("0=单次运行 1=周期运行")]
        public uint periodic;
        /// <summary>
        /// Both absolute flags are fixed at 0 for relative mode. res after them brings the
        /// following doubles to offset 24.
        /// </summary>
        [Description("保留，固定写0=相对模式")]
        public uint masterAbsolute;
        [Description("保留，固定写0=相对模式")]
        public uint slaveAbsolute;
        [Description("保留")]
        public uint res;
        /// <summary>
        /// masterScaling and slaveScaling scale the table's master and slave positions. The offsets
        /// after them are reserved and default to 0.
        /// </summary>
        [Description("主轴缩放系数")]
        public double masterScaling;
        [Description("从轴缩放系数")]
        public double slaveScaling;
        [Description("保留，默认写0")]
        public double masterOffset;
        [Description("保留，默认写0")]
        public double slaveOffset;
        [Description("启动距离")]
        public double startDistance;
    }

    
    //Cnc通道配置
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CncProfile
    {
        /// <summary>
        /// The struct is 4 bytes of enable plus 32 UInt32 flags, 132 bytes in total.
        /// </summary>
        [Description("启用CNC通道")]
        public uint enable;
        /// <summary>
        /// With ByValArray and SizeConst = 32, close_loop is null in a default struct. Allocate it
        /// with exactly 32 elements before marshalling so it fills the fixed 128-byte block.
        /// </summary>
        [Description("开启闭环控制")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public UInt32[] close_loop;
    };

    //CNC缓冲区错误详细信息
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CrdIndexErrInfo
    {
        /// <summary>
        /// As a ByValArray of U1 with SizeConst 4, the field maps to 4 inline bytes. Create the
        /// array with 4 elements before passing the struct to native code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]                                                  
        public byte[] AxisWarnInfo;             //轴A/B/C/D错误信息
    };

    //B样条参数
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CrdBSplineConfig
    {
        /// <summary>
        /// 32 bytes: two uints followed by three inline doubles. Allocate vector with 3 elements;
        /// its values are the user-given tangent.
        /// </summary>
        [Description("起始过渡切向")]
        public uint start_trans_type;
        [Description("终止过渡切向")]
        public uint   end_trans_type;
        [Description("用户指定切向")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[]   vector;
    }

    //A样条光顺参数
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CrdASplineConfig
    {
        /// <summary>
        /// The layout matches SYTARIX_CrdBSplineConfig byte for byte, but the two types stay
        /// distinct so each spline setting keeps its own type. Allocate vector with 3 elements.
        /// </summary>
        [Description("起始过渡切向")]
        public uint start_trans_type;
        [Description("终止过渡切向")]
        public uint   end_trans_type;
        [Description("用户指定切向")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[]   vector;
    }

    //NC程序平滑参数
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CrdBHscConfig
    {
        /// <summary>
        /// Five flags plus res make 24 bytes, which puts path_dev_max at offset 24 so the four
        /// doubles stay 8-byte aligned.
        /// </summary>
        [Description("是否合并块")]
        public uint   merge;
        /// <summary>
        /// Each auto_off flag, when nonzero, cancels B-spline smoothing when its condition is met:
        /// the path or angle deviation limit below is exceeded, a rapid move is reached or an exact
        /// stop is reached.
        /// </summary>
        [Description("路径偏差超过path_dev_max,是否自动取消B样条平滑")]
        public uint   auto_off_path;
        [Description("角度偏差超过track_dev_max,是否自动取消B样条平滑")]
        public uint   auto_off_track;
        [Description("遇到快速移动(G00)指令,是否自动取消B样条平滑")]
        public uint   auto_off_rapid;
        [Description("遇到精确停止(G60/G360)指令，是否自动取消B样条平滑")]
        public uint   auto_off_exactStop; 
        [Description("保留")]
        public uint   res;
        [Description("最大路径误差")]
        public double path_dev_max;
        [Description("最大角度误差")]
        public double track_dev_max;
        /// <summary>
        /// path_len_max and angle_max are upper limits. A block longer than path_len_max, or a
        /// corner wider than angle_max, has smoothing cancelled.
        /// </summary>
        [Description("B样条平滑生效的最大路径长度，大于指定值，则自动取消B样条平滑")]
        public double path_len_max;
        [Description("B样条平滑生效的最大夹角。大于指定值，则自动取消B样条平滑")]
        public double angle_max;
    }

    //CNC帧缓冲区状态
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CrdStatus
    {
        /// <summary>
        /// Six uints, 24 bytes. res only pads the struct to an even field count.
        /// </summary>
        [Description("已完成指令数")]
        public uint   done;

        [Description("运行中/空闲")]
        public uint   active;

        /// <summary>
        /// pre_idel is the free count and pre_active the used count of the preprocessing buffer. A
        /// full buffer matches RET_CRD_FULL.
        /// </summary>
        [Description("预处理缓冲区空闲数量")]
        public uint   pre_idel;

        [Description("预处理缓冲区繁忙数量")]
        public uint   pre_active;

        [Description("已经完成的比较数量")]
        public uint   cmp_finish;

        [Description("保留对齐")]
        public uint   res;
    }


    //compare_add 额外参数
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SYTARIX_CrdCmpareTimeExeral
    {
        /// <summary>
        /// remainingTime is an extra parameter for compare add. res pads the struct to 8 bytes.
        /// </summary>
        [Description("剩余时间")]
        public uint   remainingTime;
        [Description("保留")]
        public uint   res;
    }

}
