/*
 * Declares value types and enums that carry configuration and status for a motion controller:
 * license and usage counts, soft limits, switch, probe and stop inputs, PWM output, slave register
 * status, oscilloscope capture and trajectory blending modes. The structs hold only public fields,
 * and there are no methods. Every field and enum member carries a Description attribute with a
 * Chinese label, which reflection or a TypeDescriptor can read for display. Several structs reuse
 * SYTARIX_SwitchType or SYTARIX_TrigMode to choose how their other fields are read.
 */
using System;
using System.ComponentModel;

namespace PellaRo
{
    /// <summary>
    /// 系统授权信息
    /// </summary>
    public struct SYTARIX_SysConfig
    {
        /// <summary>
        /// The config_ fields are configured counts. The dog_ fields pair an authorized value
        /// (_num) with a used value (_used): axes, cams and coordinate systems are described as
        /// counts, while vision, PLC, HMI, comm and CAD are described as flags.
        /// </summary>
        [Description("配置的轴数量")]
        public UInt32 config_axis_num;
        [Description("数字输入组数量")]
        public UInt32 config_input_size;
        [Description("数字输出组数量")]
        public UInt32 config_output_size;
        [Description("硬件序列号")]
        public UInt32 dog_serial_number;
        [Description("轴授权数量")]
        public UInt32 dog_axis_num;
        [Description("轴使用数量")]
        public UInt32 dog_axis_used;
        [Description("凸轮授权数量")]
        public UInt32 dog_ecam_num;
        [Description("凸轮使用数量")]
        public UInt32 dog_ecam_used;
        [Description("视觉授权标记")]
        public UInt32 dog_vision_num;
        [Description("视觉使用标记")]
        public UInt32 dog_vision_used;
        [Description("PLC授权标记")]
        public UInt32 dog_plc_num;
        [Description("PLC使用标记")]
        public UInt32 dog_plc_used;
        [Description("可视化授权标记")]
        public UInt32 dog_hmi_num;
        [Description("可视化使用标记")]
        public UInt32 dog_hmi_used;
        [Description("实时通讯授权标记")]
        public UInt32 dog_comm_num;
        [Description("实时通讯使用标记")]
        public UInt32 dog_comm_used;
        [Description("CAD授权标记")]
        public UInt32 dog_cad_num;
        [Description("CAD使用标记")]
        public UInt32 dog_cad_used;
        [Description("坐标系授权数量")]
        public UInt32 dog_crd_num;
        [Description("坐标系使用数量")]
        public UInt32 dog_crd_used;
        [Description("ECAT从站授权")]
        public UInt32 dog_ecslave_num;
        [Description("ECAT从站使用标记")]
        public UInt32 dog_ecslave_used;
        [Description("NoTime授权")]
        public UInt32 dog_dotNetRT_num;
        [Description("NoTime使用标记")]
        public UInt32 dog_dotNetRT_used;
        /// <summary>
        /// The expiry date is kept as three separate integers for year, month and day, not as a
        /// DateTime, and dog_date_flag marks whether date management applies.
        /// </summary>
        [Description("硬件授权日期管理标记")]
        public UInt32 dog_date_flag;
        [Description("硬件授权到期时间:年")]
        public UInt32 dog_date_year;
        [Description("硬件授权到期时间:月")]
        public UInt32 dog_date_month;
        [Description("硬件授权到期时间:日")]
        public UInt32 dog_date_day;
        /// <summary>
        /// Per its description, zero means no license error and any other value is an error marker.
        /// </summary>
        [Description("授权错误标记，可在ProR中查看详细信息 0=无错误")]
        public UInt32 dog_err;
        /// <summary>
        /// The five axis_advance fields are marked deprecated. A struct's declared field order is
        /// its default sequential layout, so removing them would shift nodeb_ena and every later
        /// field.
        /// </summary>
        [Description("弃用")]
        public UInt32 axis_advance;
        [Description("弃用")]
        public UInt32 axis_advance_a;
        [Description("弃用")]
        public UInt32 axis_advance_b;
        [Description("弃用")]
        public UInt32 axis_advance_c;
        [Description("弃用")]
        public UInt32 axis_advance_d;
        /// <summary>
        /// Enable flags for masters B, C and D.
        /// </summary>
        [Description("主站B启用标记")]
        public UInt32 nodeb_ena;
        [Description("主站C启用标记")]
        public UInt32 nodec_ena;
        [Description("主站D启用标记")]
        public UInt32 noded_ena;
    }

    /// <summary>
    /// 变量名称枚举
    /// </summary>
    public enum SYTARIX_SysItemType
    {
        /// <summary>
        /// This is the only member: motion cycle jitter, value 0.
        /// </summary>
        [Description("运动周期抖动")]
        SYTARIX_SYS_ITEM_MOTICK = 0, 
    }

    /// <summary>
    /// 触发类型
    /// </summary>
    public enum SYTARIX_TrigMode
    {
        /// <summary>
        /// Value 0 disables triggering, 1 and 2 act on edges, and 3 and 4 act on levels.
        /// SYTARIX_StopConfig.mode uses this enum.
        /// </summary>
        [Description("不启用")]
        SYTARIX_TRIGMODE_NONE = 0,        // 不触发 
        [Description("上升沿")]
        SYTARIX_TRIGMODE_UPEDGE = 1,      // 上升沿有效
        [Description("下降沿")]
        SYTARIX_TRIGMODE_DOWNEDGE = 2,    // 下降沿有效
        [Description("高电平")]
        SYTARIX_TRIGMODE_HGIHLEVEL = 3,   // 高电平有效
        [Description("低电平")]
        SYTARIX_TRIGMODE_LOWLEVEL = 4,
    }

    /// <summary>
    /// 软限位
    /// </summary>
    public struct SYTARIX_SoftLimitConfig
    {
        [Description("正限位位置")]
        public double positive;
        [Description("负限位位置")]
        public double negative;
        [Description("0=禁用 1=启用")]
        public UInt32 enable;
        /// <summary>
        /// With two doubles and two UInt32 fields the struct is 24 bytes, a multiple of the 8-byte
        /// double alignment. The enable field takes 0 to disable and 1 to enable.
        /// </summary>
        [Description("保留")]
        public UInt32 res;
    }

    /// <summary>
    /// 运动状态输入信号
    /// type指定输入类型，byteOffset表示60FD的bit偏移，0:NegativeLimit 1:PositiveLimit 2:HomeSwitch 3:EmergencyStop
    /// </summary>
    public struct SYTARIX_SwitchConfig
    {
        /// <summary>
        /// The type field decides how byteOffset and bitOffset are read. For a global DI input,
        /// byteOffset 2 and bitOffset 5 select bit 5 of DI byte 2, and bitOffset is ignored for the
        /// COE register type.
        /// </summary>
        [Description("输入类型")]
        public SYTARIX_SwitchType type;
        [Description("类型为YKM_Switch_COE_REG表示60FD的bit序号，类型为YKM_Switch_GLOBAL_DI表示DI字节编号")]
        public UInt32 byteOffset;
        [Description("类型为YKM_Switch_COE_REG时无效，类型为YKM_Switch_GLOBAL_DI表示DI位偏移(0~7)")]
        public UInt32 bitOffset;
        /// <summary>
        /// A value of 1 inverts the input's logic.
        /// </summary>
        [Description("1=逻辑取反")]
        public UInt32 inv;
    }

    /// <summary>
    /// PWM输出模块配置参数
    /// </summary>
    public struct SYTARIX_PwmConfig
    {
        /// <summary>
        /// With freq 1000 Hz the period is 1 ms, so a duty of 0.25 gives 0.25 ms of each period
        /// active.
        /// </summary>
        [Description("脉冲频率, 单位Hz")]
        public double freq;
        [Description("占空比, 0~1")]
        public double duty;
    }

    /// <summary>
    /// 从站寄存器状态
    /// </summary>
    public struct SYTARIX_SlaveStatus
    {
        /// <summary>
        /// Holds the 16-bit value of ESC register 0x130, and res1 pads the struct to 4 bytes.
        /// </summary>
        [Description("0x130寄存器")]
        public UInt16 escStatus;
        [Description("保留")]
        public UInt16 res1;
    }

    /// <summary>
    /// 安全停止输入信号
    /// 发生停机条件时触发
    /// </summary>
    public struct SYTARIX_StopConfig
    {
        /// <summary>
        /// The stop input is addressed by a global DI byte number plus a bit from 0 to 7, and mode
        /// picks the trigger condition. All four fields are 4 bytes wide, so res brings the size to
        /// 16.
        /// </summary>
        [Description("DI全局编号: 字节序号")]
        public UInt32 byteOffset;
        [Description("DI全局编号: 位偏移(0~7)")]
        public UInt32 bitOffset;
        [Description("触发模式")]
        public SYTARIX_TrigMode mode;
        [Description("对齐用")]
        public UInt32 res;
    }

    /// <summary>
    /// 输入信号类型
    /// </summary>
    public enum SYTARIX_SwitchType
    {
        /// <summary>
        /// This enum is shared by SYTARIX_SwitchConfig and SYTARIX_ProbeConfig. The COE value is
        /// only for bus axes and the local value is only for local pulse cards.
        /// </summary>
        [Description("未设置")]
        SYTARIX_Switch_NONE = 0,      // 未设置
        [Description("COE对象字典(总线轴专用)")]
        SYTARIX_Switch_COE_REG = 1,   // COE对象字典(总线轴专用)
        [Description("全局IO编号")]
        SYTARIX_Switch_GLOBAL_DIO = 2,// 全局IO编号
        [Description("本地IO编号(本地脉冲卡专用)")]
        SYTARIX_Switch_LOCAL_DIO = 3, // 本地IO编号(本地脉冲卡专用)
    }

    /// <summary>
    /// 探针信号配置
    /// </summary>
    public struct SYTARIX_ProbeConfig
    {
        /// <summary>
        /// For the COE register type, byteOffset picks 0 for Z phase, 1 for ext1 or 2 for ext2. The
        /// edge field uses 0 for rising and 1 for falling, and it does not apply to Z phase.
        /// </summary>
        [Description("输入类型")]
        public SYTARIX_SwitchType type;
        [Description("类型为YKM_Switch_COE_REG时：0=z相  1=ext1  2=ext2，类型为YKM_Switch_GLOBAL_DI表示DI字节编号")]
        public UInt32 byteOffset;
        [Description("类型为YKM_Switch_COE_REG时无效 类型为YKM_Switch_GLOBAL_DI表示DI位偏移(0~7)")]
        public UInt32 bitOffset;
        [Description("0=上升沿 1=下降沿; 对Z相无效")]
        public UInt32 edge;
    }

    /// <summary>
    /// 示波器配置参数
    /// </summary>
    public struct SYTARIX_TrackConfig
    {
        /// <summary>
        /// The depth field allows at most 10000 sample points, captured across eight fixed monitor
        /// slots, item0 to item7.
        /// </summary>
        [Description("采集点数，最大10000点")]
        public UInt32 depth;
        [Description("保留")]
        public UInt32 res0;
        [Description("监控对象0")]
        public SYTARIX_OscItem item0;
        [Description("监控对象1")]
        public SYTARIX_OscItem item1;
        [Description("监控对象2")]
        public SYTARIX_OscItem item2;
        [Description("监控对象3")]
        public SYTARIX_OscItem item3;
        [Description("监控对象4")]
        public SYTARIX_OscItem item4;
        [Description("监控对象5")]
        public SYTARIX_OscItem item5;
        [Description("监控对象6")]
        public SYTARIX_OscItem item6;
        [Description("监控对象7")]
        public SYTARIX_OscItem item7;
    }

    /// <summary>
    /// 混合轨迹模式
    /// </summary>
    public enum SYTARIX_TransitionMode
    {
        /// <summary>
        /// Values 1 and 2 are marked deprecated. Values 3 to 5 bound the blend by corner distance,
        /// maximum corner deviation or maximum path deviation.
        /// </summary>
        [Description("无约束")]
        SYTARIX_TRANS_NONE = 0,
        [Description("弃用 启动速度约束")]
        SYTARIX_START_VELOCITY = 1,
        [Description("弃用 固定速度约束")]
        SYTARIX_CONSTANT_VELOCITY = 2,
        [Description("拐角误差")]
        SYTARIX_CORNER_DISTANCE = 3,
        [Description("最大拐角误差")]
        SYTARIX_MAX_CORNER_DEVIATION = 4,
        [Description("最大路径偏移")]
        SYTARIX_MAX_PATH_DEVIATION = 5,
    }

    /// <summary>
    /// 示波器触发类型
    /// </summary>
    public enum SYTARIX_TrigOSCType
    {
        /// <summary>
        /// The numbering differs from SYTARIX_TrigMode, where rising edge is 1 but here it is 2, so
        /// values are not interchangeable between the two enums. Value 6 fires on either edge.
        /// </summary>
        [Description("自由运行")]
        SYTARIX_OSC_FREE = 0,    // 不指定触发
        [Description("手动触发")]
        SYTARIX_OSC_MANUAL = 1,  // 手动触发
        [Description("上升沿")]
        SYTARIX_OSC_UPEDGE = 2,
        [Description("下降沿")]
        SYTARIX_OSC_DOWNEDGE = 3,
        [Description("高电平")]
        SYTARIX_OSC_HIGHLEVEL = 4,
        [Description("低电平")]
        SYTARIX_OSC_LOWLEVEL = 5,
        [Description("沿变化")]
        SYTARIX_OSC_UPDOWN = 6,
    }
}
