/*
 * Defines the status codes returned by the native motion-control runtime as an int-backed enum.
 * The values are grouped by hundreds: 0–19 cover system, connection and licensing, then the 100s
 * cover the bus and SDO, the 200s single axes, the 300s continuous and follow motion, the 400s the
 * coordinate system, the 500s compensation, 600 the compare queue and the 700s elements. Each
 * member carries a Description attribute with the message text to show the user, and reflection
 * can read it from the member's field.
 */
using System.ComponentModel;

namespace PellaRo
{
    /// <summary>
    /// The numbers must stay equal to the codes the native side returns. Casting any returned int
    /// to RetCode succeeds, but only a listed value gets a member name and a Description, so a
    /// lookup on an unlisted value such as 20 finds no attribute.
    /// </summary>
    public enum RetCode
    {
        [Description("正常")]
        RET_OK = 0,
        [Description("实时服务rta进程启动失败")]
        RET_LOAD = 1,
        [Description("未和ProR连接成功")]
        RET_SYS = 2,
        [Description("实时服务共享内存打开失败")]
        RET_RUNTIME = 3,
        [Description("和控制台连接失败，检查ProR是否已经打开")]
        RET_CONSOLE = 4,
        [Description("文件校验出错。文件可能损坏，重新安装ProCon")]
        RET_CRC = 5,
        [Description("网关超时")]
        RET_GW_TIMOUT = 6,
        [Description("多语言文件加载错误")]
        RET_TEXT = 7,
        [Description("授权权限不够，在ProR中可查看授权列表信息。")]
        RET_LIC = 8,
        [Description("字符串中存在中文字符。日志文件/实时程序文件中不能含有中文字符。")]
        RET_CHN = 9,
        [Description("实时系统没有启动")]
        RET_RTOS = 10,
        [Description("系统对齐错误，从安装目录更新库文件(.h .dll)到应用程序")]
        RET_SYS_ALIGN = 11,
        [Description("Runtime已经退出，请重新连接")]
        RET_EXIT = 12,
        [Description("主站节点未启用")]
        RET_NODE_ENA = 13,
        [Description("加载实时程序失败")]
        RET_NOTIME = 14,
        [Description("指定节点未运行")]
        RET_NODE_BCD = 15,
        [Description("输入参数非法")]
        RET_PARA = 16,
        [Description("不支持的功能")]
        RET_FUN = 17,
        [Description("内存分配失败")]
        RET_DYNC_MALLOC = 18,
        [Description("系统冷复位后需重启应用程序")]
        RET_COLD_ERR = 19,

        /// <summary>
        /// Bus codes start at 100, leaving a gap after 19, so the hundreds digit names the
        /// subsystem. For example, 103 falls in the bus/SDO group.
        /// </summary>
        [Description("总线未初始化完成，在ProR中查看总线日志及当前报警。")]
        RET_EBUS = 100,
        [Description("SDO列表溢出")]
        RET_SDO_OV = 101,
        [Description("SDO 站号非法")]
        RET_SDO_U = 102,
        [Description("SDO 对象字典不存在或者不可读写")]
        RET_SDO_OD = 103,

        /// <summary>
        /// The 200 range reports conditions of one axis: it is busy, not enabled, at a limit, has a
        /// bad index or is in the wrong mode. RET_CIA_CSP ties to the CSP value of
        /// SYTARIX_CIA402Mode.
        /// </summary>
        [Description("轴正在使用中")]
        RET_BUSY = 200,
        [Description("驱动器未使能")]
        RET_READY = 201,
        [Description("已经到硬限位")]
        RET_LIMIT_H = 202,
        [Description("已经到软限位")]
        RET_LIMIT_S = 203,
        [Description("轴序号不存在")]
        RET_AXIS_INDEX = 204,
        [Description("此功能需要轴开启高级模式")]
        RET_ADVANCE = 205,
        [Description("运动模式不匹配")]
        RET_MODE_MISMATCH = 206,
        [Description("此功能需要轴切换成CSP模式")]
        RET_CIA_CSP = 207,

        /// <summary>
        /// The 300 range covers the per-axis continuous buffer, follow/master modes and cam tables.
        /// RET_CAM_MPOS corresponds to masterPosition in SYTARIX_CamTable not increasing from one
        /// entry to the next.
        /// </summary>
        [Description("连续运动缓冲区内无数据")]
        RET_CONTI_DATA = 300,
        [Description("单轴连续运动缓冲区溢出")]
        RET_CONTI_OV = 301,
        [Description("主轴模式已启用，禁用此功能")]
        RET_FOLLOW_MASTER = 302,
        [Description("凸轮主轴位置要求单调增加")]
        RET_CAM_MPOS = 303,
        [Description("联动轴不在同一个主站内")]
        RET_NODE_UNI = 304,

        /// <summary>
        /// The 400 range covers coordinate-system state. The message for RET_CRD_FULL gives the
        /// buffer capacity as 4096 entries.
        /// </summary>
        [Description("坐标系已初始化")]
        RET_CRD_INIT = 400,
        [Description("坐标系未初始化")]
        RET_CRD_DEINIT = 401,
        [Description("坐标系轴序号重复")]
        RET_CRD_REPEAT = 402,
        [Description("坐标系运行中")]
        RET_CRD_ACTIVE = 403,
        [Description("坐标系缓冲区已满，缓冲区容量4096")]
        RET_CRD_FULL = 404,
        [Description("坐标系内的轴有报警")]
        RET_CRD_AXIS = 405,
        [Description("坐标系有报警")]
        RET_CRD_WARN = 406,
        [Description("坐标系内的轴处于单轴运行模式")]
        RET_CRD_SINGLE = 407,
        [Description("坐标系绑定的轴需要在CSP模式下")]
        RET_CRD_CSP = 408,
        [Description("坐标系外轴和内部轴重合")]
        RET_CRD_REPEAT2 = 409,

        /// <summary>
        /// The 500 range covers mechanical compensation: pitch and 2D compensation exclude each
        /// other, and an offset may be at most 20% of the spacing.
        /// </summary>
        [Description("在螺距补偿禁用状态下更新配置")]
        RET_PITCH_ENA = 500,
        [Description("螺距补偿和2D补偿不能同时启用")]
        RET_PITCH_REPEAT = 501,
        [Description("补偿值大于了间距的20%")]
        RET_PITCH_DATA = 502,
        [Description("禁止在伺服Ready下启用/禁用机械补偿")]
        RET_PITCH_DRV = 503,
        [Description("补偿功能已启用，禁用此功能YKM_MoveCircularRelative")]
        RET_COMPENSATION = 504,

        /// <summary>
        /// This matches SYTARIX_CompareStatus.hd_idel: the message says to write compare data only
        /// while that free count is above 0.
        /// </summary>
        [Description("位置比较器缓冲区队列已满，在空闲数量大于0时写入比较数据")]
        RET_QUENE_OV = 600,

        /// <summary>
        /// The 700 range reports element type, index or memory errors.
        /// </summary>
        [Description("元件类型错误")]
        RET_ELEM_TYPE = 700,
        [Description("元件序号错误")]
        RET_ELEM_INDEX = 701,
        [Description("元件内存错误")]
        RET_ELEM_MEM = 702,
    }
}
