/*
 * Declares the enums and plain data structs used to pass motion-control settings and status. They
 * cover homing, single-axis absolute, relative, velocity and torque moves, linear, circular and
 * spiral interpolation, an oscilloscope-style data capture, and pitch-error and position-torque
 * compensation tables. Every struct except SYTARIX_HomeConfig sets StructLayout Sequential, and C#
 * structs default to that layout anyway, so fields sit in declaration order with natural
 * alignment. Reordering, inserting or retyping any field shifts every later offset. Fixed lists
 * use MarshalAs ByValArray with SizeConst 32, which places the array inline instead of as a
 * pointer. Each enum value and field carries a Chinese DescriptionAttribute, readable by
 * reflection, that gives units and meaning without affecting the stored numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace PellaRo
{
    /// <summary>
    /// Chooses the kinematic model of a coordinate system: 0 is Cartesian and 1 is a SCARA
    /// mechanism. The explicit numbers are what a cast to int yields, so renumbering a member
    /// changes the stored code.
    /// </summary>
    public enum SYTARIX_CoordSystem
    {
        [System.ComponentModel.Description("笛卡尔坐标系")]
        SYTARIX_COORDSYS_CAR = 0,

        [System.ComponentModel.Description("SCARA机构")]
        SYTARIX_COORDSYS_SCARA = 1,
    }

    /// <summary>
    /// Selects one of four master stations, A to D per the descriptions, numbered 0 to 3 in that
    /// order; any other integer cast to this type names no member.
    /// </summary>
    public enum SYTARIX_NODE
    {
        [System.ComponentModel.Description("主站A")]
        ECAT_A = 0,

        [System.ComponentModel.Description("主站B")]
        ECAT_B = 1,

        [System.ComponentModel.Description("主站C")]
        ECAT_C = 2,

        [System.ComponentModel.Description("主站D")]
        ECAT_D = 3,
    }

    /// <summary>
    /// Holds a single member: 0 means Chinese, so default(SYTARIX_LANGUAGE) already selects it.
    /// </summary>
    public enum SYTARIX_LANGUAGE
    {
        [System.ComponentModel.Description("中文")]
        LNG_CHN = 0,
    }

	/// <summary>
	/// Lists motion error codes, where 0 is the only success value. The numbering has gaps at 12,
	/// 15 to 18, 21 to 29, 35 to 39, 51 to 59 and 61 to 69. A raw code that falls in a gap still
	/// casts to this type, but Enum.IsDefined returns false and ToString gives the bare number, so
	/// code that turns a status integer into text must handle unnamed values.
	/// </summary>
	public enum SYTARIX_MC_ERRER
    {
        [System.ComponentModel.Description("无错误")]
        MC_ERRER_OK = 0,

        [System.ComponentModel.Description("通道不存在")]
        MC_ERRER_CH = 1,

        /// <summary>
        /// Codes 1 to 14 concern one axis: channel, power state, limits, following error,
        /// in-position, planner, velocity and drive faults, per the descriptions.
        /// </summary>
        [System.ComponentModel.Description("轴未上电")]
        MC_ERRER_READY = 2,

        [System.ComponentModel.Description("硬限位")]
        MC_ERRER_LIMIT_HADR = 3,

        [System.ComponentModel.Description("软限位")]
        MC_ERRER_LIMIT_SOFT = 4,

        [System.ComponentModel.Description("位置跟随误差过大")]
        MC_ERRER_FOLLOW = 5,

        /// <summary>
        /// Per its description, this is raised when planning has completed but the feedback
        /// position has not entered the target range within 3 seconds.
        /// </summary>
        [System.ComponentModel.Description("规划完成后，反馈位置在3秒内未到达指定范围内")]
        MC_ERRER_INP = 6,

        [System.ComponentModel.Description("规划器超时")]
        MC_PLANNER_1 = 7,

        [System.ComponentModel.Description("CSP给定速度异常")]
        MC_ERRER_VEL = 8,

        [System.ComponentModel.Description("驱动器发生报警")]
        MC_ERRER_DRVWARN = 9,

        [System.ComponentModel.Description("驱动器PP模式发生错误")]
        MC_ERRER_DRVPP = 10,

        /// <summary>
        /// The description refers to drive object 6041 bit 13 reading 1 during homing.
        /// </summary>
        [System.ComponentModel.Description("驱动器回零发生错误6041.13=1")]
        MC_ERRER_DRVHM = 11,

        [System.ComponentModel.Description("驱动器控制模式不匹配")]
        MC_ERRER_MODE = 13,

        [System.ComponentModel.Description("从轴已停止")]
        MC_ERRER_SLAVE_STOP = 14,

        /// <summary>
        /// Per the description, the axis stopped because the DI input configured through
        /// SYTARIX_SetStopConfig became active; code 20 covers a stop caused by system stop or warm
        /// reset instead.
        /// </summary>
        [System.ComponentModel.Description("轴停止:SYTARIX_SetStopConfig设置的DI输入有效")]
        MC_ERROR_DI = 19,

        [System.ComponentModel.Description("系统停止或热复位导致轴停止")]
        MC_ERROR_SYS = 20,

        /// <summary>
        /// Codes 30 to 34 belong to homing. 30, 31 and 32 mean the limit switch, home switch or
        /// probe was not found within the distance set by switchMove or probelMove in
        /// SYTARIX_HomeConfig.
        /// </summary>
        [System.ComponentModel.Description("回原点过程中，在指定距离内未找到限位开关")]
        MC_ERROR_HOME_LIMIT = 30,

        [System.ComponentModel.Description("回原点过程中，在指定距离内未找到原点开关")]
        MC_ERROR_HOME_HOME = 31,

        [System.ComponentModel.Description("回原点过程中，在指定距离内未找到探针")]
        MC_ERROR_HOME_PROBE = 32,

        /// <summary>
        /// Refers to SYTARIX_HOME_MODE values 35 and 37, which per this description may not be used
        /// while the axis sits on a limit.
        /// </summary>
        [System.ComponentModel.Description("35/37模式，不能在限位位置回零")]
        MC_ERROR_HOME_3537 = 33,

        [System.ComponentModel.Description("异常碰限位停止")]
        MC_ERROR_HOME_STOP1 = 34,

        /// <summary>
        /// Codes 40 to 50 belong to path and coordinate-system motion: circle parameters, axis
        /// alarms, axis index, axes already started externally, not in position, not enabled,
        /// invalid coordinate-system number and limit reached.
        /// </summary>
        [System.ComponentModel.Description("轨迹运动错误")]
        MC_ERRER_PATH = 40,

        [System.ComponentModel.Description("圆参数错误")]
        MC_ERRER_CIR = 41,

        [System.ComponentModel.Description("坐标系中的轴有报警")]
        MC_ERRER_CRD_AXIS = 42,

        [System.ComponentModel.Description("坐标系内轴序号错误")]
        MC_ERRER_CRD_AINDEX = 43,

        [System.ComponentModel.Description("坐标系中的轴已在外部启动")]
        MC_ERRER_CRD_ACTIVE1 = 44,

        [System.ComponentModel.Description("坐标系中的轴未到位")]
        MC_ERRER_CRD_INPOS = 45,

        [System.ComponentModel.Description("坐标系中的输出轴已经启动")]
        MC_ERRER_CRD_ACTIVE2 = 46,

        [System.ComponentModel.Description("坐标系中辅助XY输出多次启用")]
        MC_ERRER_CRD_REPEAT = 47,

        [System.ComponentModel.Description("坐标系中的轴未使能")]
        MC_ERRER_CRD_READY = 48,

        [System.ComponentModel.Description("坐标系编号无效")]
        MC_ERRER_CRD_INVALID = 49,

        [System.ComponentModel.Description("坐标系轴已到限位")]
        MC_ERRER_CRD_LIMIT = 50,

        /// <summary>
        /// Code 60 covers an unconfigured probe on a pulse axis. Code 70 is raised when the 2D
        /// compensation change, configured through SYTARIX_PitchError2DConfig, exceeds the maximum
        /// speed.
        /// </summary>
        [System.ComponentModel.Description("脉冲轴探针未配置")]
        MC_PLS_PROBE_CONFIG = 60,

        [System.ComponentModel.Description("二维补偿变化量超过了最高速度")]
        MC_PITCH2D_VEL = 70,

    }
    /// <summary>
    /// Selects the speed profile shape: 0 is S-shaped and 1 is trapezoidal, so a zeroed value picks
    /// the S curve.
    /// </summary>
    public enum SYTARIX_MotionCurveType
    {
        [System.ComponentModel.Description("S形")]
        SYTARIX_MOTION_CURVE_S7 = 0,

        [System.ComponentModel.Description("梯形")]
        SYTARIX_MOTION_CURVE_T7 = 1,
    }

    /// <summary>
    /// Homing methods. Per the description on SYTARIX_HomeConfig.mode they follow the CiA 402
    /// numbering. The values run from 1 to 37 with gaps at 15, 16, 31, 32 and 36, and there is no
    /// 0, so a default-initialised SYTARIX_HomeConfig carries mode 0, which names no member.
    /// </summary>
    public enum SYTARIX_HOME_MODE
    {
        /// <summary>
        /// Per the descriptions, modes 1 to 14 home on the first probe mark after leaving or
        /// reaching a limit or home-switch edge. Modes 17 to 30 home on the switch edge itself.
        /// </summary>
        [System.ComponentModel.Description("离开负限位后，第一个探针标记回原")]
        HOME_MODE_01 = 1,

        [System.ComponentModel.Description("离开正限位后，第一个探针标记回原")]
        HOME_MODE_02 = 2,

        [System.ComponentModel.Description("离开原点开关后，第一个探针标记回原(正向原点开关)")]
        HOME_MODE_03 = 3,

        [System.ComponentModel.Description("接触原点开关后，第一个探针标记回原(正向原点开关)")]
        HOME_MODE_04 = 4,

        [System.ComponentModel.Description("离开原点开关后，第一个探针标记回原(负向原点开关)")]
        HOME_MODE_05 = 5,

        [System.ComponentModel.Description("接触原点开关后，第一个探针标记回原(负向原点开关)")]
        HOME_MODE_06 = 6,

        /// <summary>
        /// Modes 7 to 14 also fix the initial travel direction: 7 to 10 start positive and 11 to 14
        /// start negative. They differ in which edge of the home switch is used and whether the
        /// axis leaves or reaches it.
        /// </summary>
        [System.ComponentModel.Description("离开原点开关的负边沿后，第一个探针标记回原，初始正向运动")]
        HOME_MODE_07 = 7,

        [System.ComponentModel.Description("接触原点开关的负边沿后，第一个探针标记回原，初始正向运动")]
        HOME_MODE_08 = 8,

        [System.ComponentModel.Description("接触原点开关的正边沿后，第一个探针标记回原，初始正向运动")]
        HOME_MODE_09 = 9,

        [System.ComponentModel.Description("离开原点开关的正边沿后，第一个探针标记回原，初始正向运动")]
        HOME_MODE_10 = 10,

        [System.ComponentModel.Description("离开原点开关的正边沿后，第一个探针标记回原，初始负向运动")]
        HOME_MODE_11 = 11,

        [System.ComponentModel.Description("接触原点开关的正边沿后，第一个探针标记回原，初始负向运动")]
        HOME_MODE_12 = 12,

        [System.ComponentModel.Description("接触原点开关的负边沿后，第一个探针标记回原，初始负向运动")]
        HOME_MODE_13 = 13,

        [System.ComponentModel.Description("离开原点开关的负边沿后，第一个探针标记回原，初始负向运动")]
        HOME_MODE_14 = 14,

        /// <summary>
        /// Modes 17 and 18 use the falling edge of the negative or positive limit switch with no
        /// probe search.
        /// </summary>
        [System.ComponentModel.Description("负限位下降沿")]
        HOME_MODE_17 = 17,

        [System.ComponentModel.Description("正限位下降沿")]
        HOME_MODE_18 = 18,

        [System.ComponentModel.Description("原点开关下降沿回原(正向原点开关)")]
        HOME_MODE_19 = 19,

        [System.ComponentModel.Description("原点开关上升沿回原(正向原点开关)")]
        HOME_MODE_20 = 20,

        [System.ComponentModel.Description("原点开关下降沿回原(负向原点开关)")]
        HOME_MODE_21 = 21,

        [System.ComponentModel.Description("原点开关上升沿回原(负向原点开关)")]
        HOME_MODE_22 = 22,

        /// <summary>
        /// Modes 23 to 26 start with positive motion and modes 27 to 30 start with negative motion,
        /// each picking one edge and direction of the home switch.
        /// </summary>
        [System.ComponentModel.Description("原点开关负边下降沿回原，初始正向运动")]
        HOME_MODE_23 = 23,

        [System.ComponentModel.Description("原点开关负边上升沿回原，初始正向运动")]
        HOME_MODE_24 = 24,

        [System.ComponentModel.Description("原点开关正边上升沿回原，初始正向运动")]
        HOME_MODE_25 = 25,

        [System.ComponentModel.Description("原点开关正边下降沿回原，初始正向运动")]
        HOME_MODE_26 = 26,

        [System.ComponentModel.Description("原点开关正边下降沿回原，初始负向运动")]
        HOME_MODE_27 = 27,

        [System.ComponentModel.Description("原点开关正边上升沿回原，初始负向运动")]
        HOME_MODE_28 = 28,

        [System.ComponentModel.Description("原点开关负边上升沿回原，初始负向运动")]
        HOME_MODE_29 = 29,

        [System.ComponentModel.Description("原点开关负边下降沿回原，初始负向运动")]
        HOME_MODE_30 = 30,

        /// <summary>
        /// Modes 33 and 34 search only for the probe, in the negative or positive direction
        /// respectively.
        /// </summary>
        [System.ComponentModel.Description("负向找探针")]
        HOME_MODE_33 = 33,

        [System.ComponentModel.Description("正向找探针")]
        HOME_MODE_34 = 34,

        /// <summary>
        /// Modes 35 and 37 share the same description, "current position is the origin", so looking
        /// a member up by its description text cannot tell them apart.
        /// </summary>
        [System.ComponentModel.Description("当前位置为原点")]
        HOME_MODE_35 = 35,

        [System.ComponentModel.Description("当前位置为原点")]
        HOME_MODE_37 = 37,
    }

    /// <summary>
    /// Homing parameters. There is no StructLayout attribute, but a C# struct is sequential by
    /// default. mode is an int-based enum of 4 bytes and res is a 4-byte uint, so the six doubles
    /// start at offset 8 and the struct is 56 bytes.
    /// </summary>
    [Serializable]
    public struct SYTARIX_HomeConfig
    {
        [System.ComponentModel.Description("回原点模式，参考CIA402规范")]
        public SYTARIX_HOME_MODE mode;

        [System.ComponentModel.Description("保留")]
        public uint res;
        /// <summary>
        /// Per the descriptions, velHigh is the search speed and velLow the creep speed, both used
        /// in one homing run.
        /// </summary>
        [System.ComponentModel.Description("搜索速度")]
        public double velHigh;
        [System.ComponentModel.Description("爬行速度")]
        public double velLow;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        /// <summary>
        /// Per the description, switchMove is the largest travel allowed while looking for a limit
        /// or home switch; running out gives MC_ERROR_HOME_LIMIT or MC_ERROR_HOME_HOME.
        /// </summary>
        [System.ComponentModel.Description("找限位/原点开关的最大移动量")]
        public double switchMove;
        /// <summary>
        /// Per the description, probelMove caps the travel while looking for the probe, and
        /// exceeding it corresponds to MC_ERROR_HOME_PROBE.
        /// </summary>
        [System.ComponentModel.Description("找探针的最大移动量")]
        public double probelMove;
        /// <summary>
        /// Per the description, offset is a distance moved after homing has completed.
        /// </summary>
        [System.ComponentModel.Description("回零完成后的移动距离")]
        public double offset;
    }

    /// <summary>
    /// Single-axis absolute move: five doubles, 40 bytes, with speed in unit/s, acceleration and
    /// deceleration in unit/s^2 and jerk in unit/s^3, per the descriptions.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_MoveAbsoluteConfig
    {
        [System.ComponentModel.Description("目标位置")]
        public double position;
        [System.ComponentModel.Description("速度 unit/s")]
        public double velocity;
        [System.ComponentModel.Description("加速度  unit/s^2")]
        public double acceleration;
        [System.ComponentModel.Description("减速度  unit/s^2")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度 unit / s^3")]
        public double jerk;
    }

    /// <summary>
    /// Absolute circular interpolation: an end point plus an auxiliary point whose use depends on
    /// auxMode, with pathChoice choosing direction. bufferMode, transMode and transPara control
    /// buffering and transition to the next move, per the descriptions. All three coordinates are
    /// SYTARIX_POINT3 values held inline by value.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveCircularAbsoluteConfig
    {
        [System.ComponentModel.Description("终点")]
        public SYTARIX_POINT3 endPoint;
        [System.ComponentModel.Description("方向选择")]
        public SYTARIX_CircularPathChoice pathChoice;
        [System.ComponentModel.Description("辅助点模式")]
        public SYTARIX_CircularAuxMode auxMode;
        [System.ComponentModel.Description("辅助点")]
        public SYTARIX_POINT3 auxPoint;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("缓冲模式")]
        public SYTARIX_BufferMode bufferMode;
        [System.ComponentModel.Description("过渡模式")]
        public SYTARIX_TransitionMode transMode;
        [System.ComponentModel.Description("过度参数")]
        public SYTARIX_POINT3 transPara;
        /// <summary>
        /// mark is an identification code carried with the move; res is a reserved field and keeps
        /// the same position in every circular variant.
        /// </summary>
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        [System.ComponentModel.Description("保留")]
        public uint res;
    }

    /// <summary>
    /// Same move as SYTARIX_MoveCircularAbsoluteConfig, prefixed by four uints: an axis count and
    /// three axis indices within the coordinate system. After them the remaining fields repeat the
    /// non-Ex form in the same order.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveCircularAbsoluteConfigEx
    {
        [System.ComponentModel.Description("轴数量")]
        public uint axis_num;
        [System.ComponentModel.Description("轴列表,坐标系内轴序号0")]
        public uint axisIndex0;
        [System.ComponentModel.Description("轴列表,坐标系内轴序号1")]
        public uint axisIndex1;
        [System.ComponentModel.Description("轴列表,坐标系内轴序号2")]
        public uint axisIndex2;
        [System.ComponentModel.Description("终点")]
        public SYTARIX_POINT3 endPoint;
        [System.ComponentModel.Description("方向选择")]
        public SYTARIX_CircularPathChoice pathChoice;
        [System.ComponentModel.Description("辅助点模式")]
        public SYTARIX_CircularAuxMode auxMode;
        [System.ComponentModel.Description("辅助点")]
        public SYTARIX_POINT3 auxPoint;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("缓冲模式")]
        public SYTARIX_BufferMode bufferMode;
        [System.ComponentModel.Description("过渡模式")]
        public SYTARIX_TransitionMode transMode;
        [System.ComponentModel.Description("过度参数")]
        public SYTARIX_POINT3 transPara;
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        [System.ComponentModel.Description("保留")]
        public uint res;
    }

    /// <summary>
    /// Relative form of the circular move: distance takes the place of endPoint, and all other
    /// fields match SYTARIX_MoveCircularAbsoluteConfig in order.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveCircularRelativeConfig
    {
        [System.ComponentModel.Description("相对距离")]
        public SYTARIX_POINT3 distance;
        [System.ComponentModel.Description("方向选择")]
        public SYTARIX_CircularPathChoice pathChoice;
        [System.ComponentModel.Description("辅助点模式")]
        public SYTARIX_CircularAuxMode auxMode;
        [System.ComponentModel.Description("辅助点")]
        public SYTARIX_POINT3 auxPoint;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("缓冲模式")]
        public SYTARIX_BufferMode bufferMode;
        [System.ComponentModel.Description("过渡模式")]
        public SYTARIX_TransitionMode transMode;
        [System.ComponentModel.Description("过度参数")]
        public SYTARIX_POINT3 transPara;
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        [System.ComponentModel.Description("保留")]
        public uint res;
    }

    /// <summary>
    /// Relative circular move with the same four-uint axis header as
    /// SYTARIX_MoveCircularAbsoluteConfigEx placed in front of the
    /// SYTARIX_MoveCircularRelativeConfig fields.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveCircularRelativeConfigEx
    {
        [System.ComponentModel.Description("轴数量")]
        public uint axis_num;
        [System.ComponentModel.Description("轴0序号")]
        public uint axisIndex0;
        [System.ComponentModel.Description("轴1序号")]
        public uint axisIndex1;
        [System.ComponentModel.Description("轴2序号")]
        public uint axisIndex2;
        [System.ComponentModel.Description("相对距离")]
        public SYTARIX_POINT3 distance;
        [System.ComponentModel.Description("方向选择")]
        public SYTARIX_CircularPathChoice pathChoice;
        [System.ComponentModel.Description("辅助点模式")]
        public SYTARIX_CircularAuxMode auxMode;
        [System.ComponentModel.Description("辅助点")]
        public SYTARIX_POINT3 auxPoint;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("缓冲模式")]
        public SYTARIX_BufferMode bufferMode;
        [System.ComponentModel.Description("过渡模式")]
        public SYTARIX_TransitionMode transMode;
        [System.ComponentModel.Description("过度参数")]
        public SYTARIX_POINT3 transPara;
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        [System.ComponentModel.Description("保留")]
        public uint res;
    }

    /// <summary>
    /// Absolute linear interpolation limited to the three components of a SYTARIX_POINT3. The Ex
    /// form below handles longer axis lists.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveLinearAbsoluteConfig
    {
        [System.ComponentModel.Description("位置")]
        public SYTARIX_POINT3 position;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度  unit/s^2")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("缓冲模式")]
        public SYTARIX_BufferMode bufferMode;
        [System.ComponentModel.Description("过渡模式")]
        public SYTARIX_TransitionMode transMode;
        [System.ComponentModel.Description("过度参数")]
        public SYTARIX_POINT3 transPara;
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        /// <summary>
        /// Described as alignment padding after the uint mark.
        /// </summary>
        [System.ComponentModel.Description("对齐用")]
        public uint res;
    }

    /// <summary>
    /// Linear absolute move over an axis list. axis_num gives the axis count, and the list and
    /// positions are fixed 32-slot inline arrays. A default-constructed instance has both arrays
    /// null, so they are normally allocated with 32 elements before the struct is marshaled.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveLinearAbsoluteConfigEx
    {
        [System.ComponentModel.Description("轴数量")]
        public uint axis_num;
        [System.ComponentModel.Description("保留")]
        public uint resa;
        /// <summary>
        /// 32 uints of 4 bytes inline, taking 128 bytes; because the size is fixed, later offsets
        /// do not depend on axis_num.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U4)]
        [System.ComponentModel.Description("轴列表,坐标系内轴序号")]
        public uint[] axis_list;
        /// <summary>
        /// 32 doubles, 256 bytes. With axis_num and resa filling the first 8 bytes and axis_list
        /// the next 128, position starts at offset 136, which is 8-aligned, and velocity starts at
        /// 136 + 256 = 392.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.R8)]
        [System.ComponentModel.Description("位置")]
        public double[] position;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("缓冲模式")]
        public SYTARIX_BufferMode bufferMode;
        [System.ComponentModel.Description("过渡模式")]
        public SYTARIX_TransitionMode transMode;
        [System.ComponentModel.Description("过度参数")]
        public SYTARIX_POINT3 transPara;
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        [System.ComponentModel.Description("对齐用")]
        public uint res;
    }

    /// <summary>
    /// Relative linear move in three components; the description on distance reads "position", but
    /// the value is the relative displacement named by the field.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveLinearRelativeConfig
    {
        [System.ComponentModel.Description("位置")]
        public SYTARIX_POINT3 distance;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("缓冲模式")]
        public SYTARIX_BufferMode bufferMode;
        [System.ComponentModel.Description("过渡模式")]
        public SYTARIX_TransitionMode transMode;
        [System.ComponentModel.Description("过度参数")]
        public SYTARIX_POINT3 transPara;
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        [System.ComponentModel.Description("对齐用")]
        public uint res;
    }

    /// <summary>
    /// Relative counterpart of SYTARIX_MoveLinearAbsoluteConfigEx with an identical layout: res
    /// here occupies the slot of resa, so distance again starts at offset 136 and velocity at 392.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveLinearRelativeConfigEx
    {
        [System.ComponentModel.Description("轴数量")]
        public uint axis_num;
        [System.ComponentModel.Description("对齐用")]
        public uint res;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U4)]
        [System.ComponentModel.Description("轴列表,坐标系内轴序号")]
        public uint[] axis_list;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.R8)]
        [System.ComponentModel.Description("位置")]
        public double[] distance;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("缓冲模式")]
        public SYTARIX_BufferMode bufferMode;
        [System.ComponentModel.Description("过渡模式")]
        public SYTARIX_TransitionMode transMode;
        [System.ComponentModel.Description("过度参数")]
        public SYTARIX_POINT3 transPara;
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        [System.ComponentModel.Description("对齐用")]
        public uint res11;
    }

    /// <summary>
    /// Single-axis relative move: same 40-byte, five-double layout as SYTARIX_MoveAbsoluteConfig,
    /// with a displacement in the first field.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveRelativeConfig
    {
        [System.ComponentModel.Description("相对位移量")]
        public double distance;
        [System.ComponentModel.Description("速度 unit/s")]
        public double velocity;
        [System.ComponentModel.Description("加速度  unit/s^2")]
        public double acceleration;
        [System.ComponentModel.Description("减速度  unit/s^2")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度 unit / s^3")]
        public double jerk;
    }

    /// <summary>
    /// Absolute spiral move. axis_num and res take 8 bytes and axis_list 128, so endPoint begins at
    /// offset 136. The geometry fields follow the circular move, and buffering and transition
    /// fields are absent.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveSpiralAbsoluteConfig
    {
        [System.ComponentModel.Description("轴数量")]
        public uint axis_num;
        [System.ComponentModel.Description("保留")]
        public uint res;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U4)]
        [System.ComponentModel.Description("轴列表,坐标系内轴序号")]
        public uint[] axis_list;
        [System.ComponentModel.Description("终点")]
        public SYTARIX_POINT3 endPoint;
        [System.ComponentModel.Description("方向选择")]
        public SYTARIX_CircularPathChoice pathChoice;
        [System.ComponentModel.Description("辅助点模式")]
        public SYTARIX_CircularAuxMode auxMode;
        [System.ComponentModel.Description("辅助点")]
        public SYTARIX_POINT3 auxPoint;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        /// <summary>
        /// Number of turns per the description; as a uint it cannot be negative.
        /// </summary>
        [System.ComponentModel.Description("圈数")]
        public uint circle;
    }

    /// <summary>
    /// Relative spiral move with the same header and axis list as SYTARIX_MoveSpiralAbsoluteConfig;
    /// it ends with mark and the padding field res1.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveSpiralRelativeConfig
    {
        [System.ComponentModel.Description("轴数量")]
        public uint axis_num;
        [System.ComponentModel.Description("保留")]
        public uint res0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U4)]
        [System.ComponentModel.Description("轴列表,坐标系内轴序号")]
        public uint[] axis_list;
        [System.ComponentModel.Description("相对距离")]
        public SYTARIX_POINT3 distance;
        [System.ComponentModel.Description("方向选择")]
        public SYTARIX_CircularPathChoice pathChoice;
        [System.ComponentModel.Description("辅助点模式")]
        public SYTARIX_CircularAuxMode auxMode;
        [System.ComponentModel.Description("辅助点")]
        public SYTARIX_POINT3 auxPoint;
        [System.ComponentModel.Description("速度")]
        public double velocity;
        [System.ComponentModel.Description("加速度")]
        public double acceleration;
        [System.ComponentModel.Description("减速度")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度")]
        public double jerk;
        [System.ComponentModel.Description("识别码")]
        public uint mark;
        [System.ComponentModel.Description("对齐用")]
        public uint res1;
    }

    /// <summary>
    /// Torque-mode move. Its units differ from the other moves: velocity is a speed limit in r/min
    /// and torque is in 0.1% steps, so a torque of 300 means 30.0%.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveTorqueConfig
    {
        [System.ComponentModel.Description("速度限制 单位：r/min")]
        public double velocity;
        [System.ComponentModel.Description("转矩值  单位：0.1%")]
        public double torque;
    }

    /// <summary>
    /// Velocity-mode move: a direction enum and a reserved uint come before four doubles using the
    /// same unit/s, unit/s^2 and unit/s^3 units as the position moves.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]

    public struct SYTARIX_MoveVelocityConfig
    {
        [System.ComponentModel.Description("运动方向")]
        public SYTARIX_DIRECTION direction;
        [System.ComponentModel.Description("保留")]
        public uint res;
        [System.ComponentModel.Description("速度 unit/s")]
        public double velocity;
        [System.ComponentModel.Description("加速度  unit/s^2")]
        public double acceleration;
        [System.ComponentModel.Description("减速度  unit/s^2")]
        public double deceleration;
        [System.ComponentModel.Description("变加速度 unit / s^3")]
        public double jerk;
    }

    /// <summary>
    /// Capture settings for an eight-channel sampler. Per the descriptions, depth is at most 10000
    /// points and interval counts sample units, where unit 0 is the motion cycle and 1 the PLC
    /// cycle. For example, interval 2 with unit 0 samples every second motion cycle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_OscConfig
    {
        [System.ComponentModel.Description("采集点数，最大10000点")]
        public uint depth;
        [System.ComponentModel.Description("采样周期，以采样单位为基准")]
        public uint interval;
        [System.ComponentModel.Description("采样单位 0=运动周期 1=PLC周期")]
        public uint unit;
        /// <summary>
        /// trig_ch ranges from 0 to 7, matching the eight item fields below; trig_val is the
        /// threshold compared under trig_mode.
        /// </summary>
        [System.ComponentModel.Description("触发通道 0~7")]
        public uint trig_ch;
        [System.ComponentModel.Description("触发阀值")]
        public double trig_val;
        [System.ComponentModel.Description("触发模式")]
        public SYTARIX_TrigOSCType trig_mode;
        /// <summary>
        /// trig_pos is a percentage from 0 to 100. Per its description, trig_once uses 0 for single
        /// trigger and 1 for repeated trigger.
        /// </summary>
        [System.ComponentModel.Description("触发位置 0~100%")]
        public uint trig_pos;
        [System.ComponentModel.Description("触发次数 0=单次触发 1=重复触发")]
        public uint trig_once;
        [System.ComponentModel.Description("保留")]
        public uint res0;
        /// <summary>
        /// Eight inline items rather than an array, so the channel count is fixed at 8 and any item
        /// whose enable is 0 is not sampled.
        /// </summary>
        [System.ComponentModel.Description("监控对象0")]
        public SYTARIX_OscItem item0;
        [System.ComponentModel.Description("监控对象1")]
        public SYTARIX_OscItem item1;
        [System.ComponentModel.Description("监控对象2")]
        public SYTARIX_OscItem item2;
        [System.ComponentModel.Description("监控对象3")]
        public SYTARIX_OscItem item3;
        [System.ComponentModel.Description("监控对象4")]
        public SYTARIX_OscItem item4;
        [System.ComponentModel.Description("监控对象5")]
        public SYTARIX_OscItem item5;
        [System.ComponentModel.Description("监控对象6")]
        public SYTARIX_OscItem item6;
        [System.ComponentModel.Description("监控对象7")]
        public SYTARIX_OscItem item7;
    }

    /// <summary>
    /// Selects which group of SYTARIX_OscItem fields describes the monitored value. Value 5 is
    /// reserved, and only 0 to 7 are named.
    /// </summary>
    public enum SYTARIX_OscItemType
    {
        [System.ComponentModel.Description("轴数据")]
        SYTARIX_OSCITEM_AXIS = 0,
        [System.ComponentModel.Description("对象字典，适用总线驱动器")]
        SYTARIX_OSCITEM_OD = 1,
        [System.ComponentModel.Description("UG寄存器，适用总线驱动器")]
        SYTARIX_OSCITEM_UG = 2,
        [System.ComponentModel.Description("数字输入")]
        SYTARIX_OSCITEM_DI = 3,
        [System.ComponentModel.Description("数字输出")]
        SYTARIX_OSCITEM_DO = 4,
        [System.ComponentModel.Description("保留")]
        SYTARIX_OSCITEM_ELEM = 5,
        [System.ComponentModel.Description("系统信息")]
        SYTARIX_OSCITEM_SYS = 6,
        [System.ComponentModel.Description("坐标系信息")]
        SYTARIX_OSCITEM_CRD = 7,
    }

    /// <summary>
    /// One sampler channel. It is a flat record in which, per the descriptions, only the fields
    /// tagged with the chosen type are used; the others are carried but ignored. enable is 0 for
    /// off and 1 for on.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_OscItem
    {
        [System.ComponentModel.Description("0:未启用 1:启用")]
        public uint enable;
        [System.ComponentModel.Description("监控对象类型")]
        public SYTARIX_OscItemType type;
        /// <summary>
        /// Used for SYTARIX_OSCITEM_AXIS: axis_info chooses which axis quantity and axis_index
        /// which axis.
        /// </summary>
        [System.ComponentModel.Description("轴数据选择 SYTARIX_OSCTIEM_AXIS模式使用")]
        public SYTARIX_AxisItemType axis_info;
        [System.ComponentModel.Description("轴序号 SYTARIX_OSCTIEM_AXIS模式使用")]
        public uint axis_index;
        /// <summary>
        /// Used for SYTARIX_OSCITEM_CRD: crd_info chooses the quantity and crd_index the coordinate
        /// system.
        /// </summary>
        [System.ComponentModel.Description("坐标系数据选择 SYTARIX_OSCITEM_CRD模式使用")]
        public SYTARIX_CrdItemType crd_info;
        [System.ComponentModel.Description("坐标系编号 SYTARIX_OSCITEM_CRD模式使用")]
        public uint crd_index;
        /// <summary>
        /// Used for SYTARIX_OSCITEM_OD: the slave station number plus main and sub index of a CoE
        /// object dictionary entry.
        /// </summary>
        [System.ComponentModel.Description("COE对象字典，站号 SYTARIX_OSCITEM_OD模式使用")]
        public uint slave_index;
        [System.ComponentModel.Description("COE对象字典，主索引 SYTARIX_OSCITEM_OD模式使用")]
        public uint main_index;
        [System.ComponentModel.Description("COE对象字典，子索引 SYTARIX_OSCITEM_OD模式使用")]
        public uint sub_index;
        /// <summary>
        /// Used for SYTARIX_OSCITEM_UG: u_index and g_index pick the register, and g_dword selects
        /// double-word access.
        /// </summary>
        [System.ComponentModel.Description("UG寄存器，U编号 SYTARIX_OSCITEM_UG模式使用")]
        public uint u_index;
        [System.ComponentModel.Description("UG寄存器，G编号 SYTARIX_OSCITEM_UG模式使用")]
        public uint g_index;
        [System.ComponentModel.Description("UG寄存器，双字模式 SYTARIX_OSCITEM_UG模式使用")]
        public uint g_dword;
        /// <summary>
        /// Used only with the reserved SYTARIX_OSCITEM_ELEM type.
        /// </summary>
        [System.ComponentModel.Description("元件类型 SYTARIX_OSCITEM_ELEM模式使用")]
        public uint elem_type;
        [System.ComponentModel.Description("元件编号 SYTARIX_OSCITEM_ELEM模式使用")]
        public uint elem_index;
        /// <summary>
        /// di_index_byte and di_index_bit give the byte number and bit offset of a digital input;
        /// the do_ fields below do the same for outputs.
        /// </summary>
        [System.ComponentModel.Description("DI字节编号/位偏移 SYTARIX_OSCITEM_DI模式使用")]
        public uint di_index_byte;
        [System.ComponentModel.Description("DI字节编号/位偏移 SYTARIX_OSCITEM_DI模式使用")]
        public uint di_index_bit;
        [System.ComponentModel.Description("DO字节编号/位偏移 SYTARIX_OSCITEM_DO模式使用")]
        public uint do_index_byte;
        [System.ComponentModel.Description("DO字节编号/位偏移 SYTARIX_OSCITEM_DO模式使用")]
        public uint do_index_bit;
        /// <summary>
        /// Used for SYTARIX_OSCITEM_SYS: sys_info picks the system quantity and nIndex the node.
        /// </summary>
        [System.ComponentModel.Description("系统信息 SYTARIX_OSCITEM_SYS模式使用")]
        public SYTARIX_SysItemType sys_info;
        [System.ComponentModel.Description("节点选择 SYTARIX_OSCITEM_SYS模式使用")]
        public uint nIndex;
    }

    /// <summary>
    /// Capture status: six uints, 24 bytes. trig_flag and finish are tested as zero or non-zero,
    /// not as specific values.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_OscStatus
    {
        [System.ComponentModel.Description("触发状态 0：未触发 非0：已经触发")]
        public uint trig_flag;
        /// <summary>
        /// trig_index is the trigger position and remain counts samples still to collect after
        /// triggering, per the descriptions.
        /// </summary>
        [System.ComponentModel.Description("触发位置")]
        public uint trig_index;
        [System.ComponentModel.Description("触发后的剩余采集次数")]
        public uint remain;
        [System.ComponentModel.Description("触发后数据采集状态 0：未完成  非0：已完成")]
        public uint finish;
        /// <summary>
        /// Ring buffer size counted in doubles, so 10000 means 80000 bytes.
        /// </summary>
        [System.ComponentModel.Description("采集环形缓冲区大小，double单位")]
        public uint buff_size;
        [System.ComponentModel.Description("保留")]
        public uint res;
    }

    /// <summary>
    /// Three doubles, 24 bytes, embedded by value in every move struct that uses it.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_POINT3
    {
        [System.ComponentModel.Description("X坐标")]
        public double x;
        [System.ComponentModel.Description("Y坐标")]
        public double y;
        [System.ComponentModel.Description("Z坐标")]
        public double z;
    }

    /// <summary>
    /// One-dimensional pitch error compensation: two uints fill 8 bytes, so the four doubles start
    /// at offset 8 and the struct is 40 bytes. catchUpVel and catchUpAcc are the speed and
    /// acceleration used for the adjustment.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_PitchError1DConfig
    {
        [System.ComponentModel.Description("补偿原点")]
        public UInt32 originIndex;       // 补偿原点
        [System.ComponentModel.Description("补偿数量")]
        public UInt32 count;             // 补偿数量
        [System.ComponentModel.Description("原始点的坐标位置")]
        public double originPosition;    // 原始点的坐标位置
        [System.ComponentModel.Description("节点间隔")]
        public double pitchInterval;     // 补偿节点间隔
        [System.ComponentModel.Description("调整速度")]
        public double catchUpVel;        // 补齿速度
        [System.ComponentModel.Description("调整加速度")]
        public double catchUpAcc;        // 补齿加速度
    }

    /// <summary>
    /// Two-dimensional pitch error compensation, where suffix 0 is the X direction and 1 the Y
    /// direction. Six uints take 24 bytes, then six doubles follow, for 72 bytes. The
    /// MC_PITCH2D_VEL error is reported when the change exceeds the maximum speed.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_PitchError2DConfig
    {
        [System.ComponentModel.Description("生成补偿数据轴序号X")]
        public UInt32 axisIndex0;
        [System.ComponentModel.Description("生成补偿数据轴序号Y")]
        public UInt32 axisIndex1;
        [System.ComponentModel.Description("X补偿原点")]
        public UInt32 originIndex0;       // X补偿原点
        [System.ComponentModel.Description("Y补偿原点")]
        public UInt32 originIndex1;       // Y补偿原点
        [System.ComponentModel.Description("X补偿数量")]
        public UInt32 count0;             // X补偿数量
        [System.ComponentModel.Description("Y补偿数量")]
        public UInt32 count1;             // Y补偿数量
        [System.ComponentModel.Description("原始点的坐标位置X")]
        public double originPosition0;    // 原始点的坐标位置
        [System.ComponentModel.Description("原始点的坐标位置Y")]
        public double originPosition1;    // 原始点的坐标位置
        [System.ComponentModel.Description("X方向节点间隔")]
        public double pitchInterval0;     // X方向补偿节点间隔
        [System.ComponentModel.Description("Y方向节点间隔")]
        public double pitchInterval1;     // Y方向补偿节点间隔
        [System.ComponentModel.Description("调整速度")]
        public double catchUpVel;        // 补齿速度
        [System.ComponentModel.Description("调整加速度")]
        public double catchUpAcc;        // 补齿加速度
    }

    /// <summary>
    /// Position-torque compensation table header: two uints, then the origin position and interval
    /// as doubles, 24 bytes in total.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_PositionTorqueConfig
    {
        [System.ComponentModel.Description("补偿原点")]
        public UInt32 originIndex;        // 补偿原点
        [System.ComponentModel.Description("补偿行数量")]
        public UInt32 count;              // 补偿行数量
        [System.ComponentModel.Description("原始点的坐标位置")]
        public double originPosition;     // 原始点的坐标位置
        [System.ComponentModel.Description("补偿间隔")]
        public double posInterval;       // 补偿间隔
    }
}
