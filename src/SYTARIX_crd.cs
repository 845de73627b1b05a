/*
 * Defines the fixed-layout records and enums that describe coordinate-system commands. They cover
 * moves paired with position-compare outputs, gated and polynomial moves, waits on an axis, a PDO
 * value or a digital input, delays, digital and PWM outputs, coordinate transforms, path
 * smoothing, gantry coupling and fixed-stop monitoring. Every struct uses sequential layout, so
 * field order here is the byte order on the unmanaged side and must not be rearranged. Enums are
 * int-sized and take four bytes like the uint fields. Several reserved fields pad a run of
 * four-byte fields to an eight-byte boundary. The Description attributes only carry captions
 * readable through reflection and do not affect marshaling.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;


namespace PellaRo
{
    /// <summary>
    /// Pairs an absolute move with a compare output. cmp_mode and axis_index fill bytes 0 to 8, so
    /// time_dist_rate sits on an eight-byte boundary. span, mark, cmp_src and res then fill bytes
    /// 16 to 32, and the nested move configuration starts at offset 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdMoveAbsoluteConfig
    {
        [Description("位置比较模式")]
        public SYTARIX_CrdCmpareMode cmp_mode;        //比较输出模式
        [Description("轴序号")]
        public uint axis_index;                   //独立轴ID
        /// <summary>
        /// How this value is read depends on cmp_mode: per its description it is milliseconds, a
        /// distance in user units, or a ratio.
        /// </summary>
        [Description("时间(毫秒单位)或者距离(用户单位)或者比率 与输出模式相关")]
        public double time_dist_rate;           //同运动配置
        [Description("参考线段数量")]
        public uint span;                               //同运动配置
        [Description("识别码")]
        public uint mark;         //mark
        [Description("规划位置或实际位置选择")]
        public SYTARIX_AxisCmpType cmp_src;       // 路径参考位置的轴指令类型
        /// <summary>
        /// Fills bytes 28 to 32, so the compare header before movabs is exactly 32 bytes.
        /// </summary>
        [Description("保留")]
        public uint res;
        [Description("运动配置")]
        public SYTARIX_MoveAbsoluteConfig movabs;
    };


    /// <summary>
    /// Header fields are identical in order and type to the absolute variant, bytes 0 to 32. Only
    /// the nested configuration in the last field differs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdMoveRelativeConfig
    {
        [Description("位置比较模式")]
        public SYTARIX_CrdCmpareMode cmp_mode;        //比较输出模式
        [Description("轴序号")]
        public uint axis_index;                   //独立轴ID
        [Description("时间(毫秒单位)或者距离(用户单位)或者比率 与输出模式相关")]
        public double time_dist_rate;           //同运动配置
        [Description("参考线段数量")]
        public uint span;                               //同运动配置
        [Description("识别码")]
        public uint mark;         //mark
        [Description("规划位置或实际位置选择")]
        public SYTARIX_AxisCmpType cmp_src;       // 路径参考位置的轴指令类型
        [Description("保留")]
        public uint res;
        [Description("运动配置")]
        public SYTARIX_MoveRelativeConfig movinc;
    };

    /// <summary>
    /// Total size is 448 bytes: 8 for axis_num and res1, 128 for axis_list, 256 for distance, 48
    /// for the six doubles, and 8 for mark and res2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdGateConfig
    {
        [Description("轴数量")]
        public uint axis_num;                     //需要跟随的轴数
        /// <summary>
        /// Pads axis_num to eight bytes; the two uint counts together keep the following arrays and
        /// doubles in the positions given above.
        /// </summary>
        [Description("保留")]
        public uint res1;                         //对齐用
        /// <summary>
        /// Marshaled inline as exactly 32 uints. A default-constructed struct leaves this null, so
        /// allocate 32 elements before passing the struct. axis_num gives how many axes take part,
        /// within these 32 slots.
        /// </summary>
        [Description("轴列表,坐标系内轴序号"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] axis_list;                  //轴号队列
        /// <summary>
        /// Has the same 32 slots as axis_list, inlined as 256 bytes of doubles in user units.
        /// </summary>
        [Description("运动距离"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public double[] distance;				        //运动距离unit
        /// <summary>
        /// Per the comments, start and stop distances apply to discrete-point motion, in user
        /// units.
        /// </summary>
        [Description("启动距离")]
        public double start_distance;                //离散点启动距离unit
        [Description("停止距离")]
        public double stop_distance;                 //离散点停止距离unit
        [Description("速度 unit/s")]
        public double velocity;                      //速度
        [Description("加速度  unit/s^2")]
        public double acceleration;                  //加速度
        [Description("减速度  unit/s^2")]
        public double deceleration;                  //减速度
        [Description("变加速度 unit / s^3")]
        public double jerk;                          //变加速度
        [Description("识别码")]
        public uint mark;                            //识别码
        [Description("保留")]
        public uint res2;                            //保留

    };

    /// <summary>
    /// Like the gate configuration but with one target position instead of per-axis distances. Size
    /// is 184 bytes: 8 header bytes, 128 for axis_list, 40 for five doubles and 8 for mark and
    /// res2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdPolyConfig
    {
        [Description("轴数量")]
        public uint axis_num;                     //需要跟随的轴数
        [Description("保留")]
        public uint res1;                         //对齐用
        /// <summary>
        /// Also a fixed 32-element inline array; it must be allocated at that length before
        /// marshaling.
        /// </summary>
        [Description("轴列表,坐标系内轴序号"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] axis_list;                  //轴号队列
        [Description("目标位置")]
        public double position;				   //运动目标位置，unit
        [Description("速度 unit/s")]
        public double velocity;                      //速度
        [Description("加速度  unit/s^2")]
        public double acceleration;                  //加速度
        [Description("减速度  unit/s^2")]
        public double deceleration;                  //减速度
        [Description("变加速度 unit / s^3")]
        public double jerk;                          //变加速度
        [Description("识别码")]
        public uint mark;                            //识别码
        [Description("保留")]
        public uint res2;                            //保留

    };

    /// <summary>
    /// Four four-byte fields fill bytes 0 to 16, so trig_value lands on an eight-byte boundary
    /// without a reserved field. Total size is 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdWaitAxisConfig
    {
        [Description("轴序号")]
        public uint axis_index;           //轴号
        [Description("等待信号")]
        public SYTARIX_AxisItemType item_type;       // 等待信号
        [Description("触发模式")]
        public SYTARIX_TrigMode trig_mode;     // 触发模式
        [Description("识别码")]
        public uint mark;                 //用于mark识别
        /// <summary>
        /// Compared against the signal chosen by item_type in the way trig_mode selects.
        /// </summary>
        [Description("触发值")]
        public double trig_value;        // 触发值
    };


    /// <summary>
    /// Seven four-byte fields and no doubles, 28 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdWaitPdoConfig
    {
        [Description("从站编号")]
        public uint uIndex;               //从站编号
        [Description("G编号")]
        public uint gIndex;               //G编号
        [Description("触发模式")]
        public SYTARIX_TrigMode trig_mode;     //触发模式
        [Description("数据类型")]
        public SYTARIX_DATA_TYPE data_type;      //数据类型
        /// <summary>
        /// Stored as a uint whatever data_type says; data_type gives the width and sign to read it
        /// with, for example SYTARIX_INT16 has the value 2.
        /// </summary>
        [Description("等待值")]
        public uint value;                //等待的值
        [Description("识别码")]
        public uint mark;                 //用于mark识别
        [Description("保留")]
        public uint res;
    };


    /// <summary>
    /// Size is 40 bytes: cmp_mode and slave_index fill 0 to 8, time_dist_rate fills 8 to 16, and
    /// the six four-byte fields after it fill 16 to 40.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdWritePdoConfig
    {
        [Description("比较模式")]
        public SYTARIX_CrdCmpareMode cmp_mode;        //比较输出模式
        [Description("从站编号")]
        public uint slave_index;                  //从站编号
        [Description("时间(毫秒单位)或者距离(用户单位)或者比率 与输出模式相关")]
        public double time_dist_rate;           //同运动配置
        [Description("g编号")]
        public uint g_index;               //G编号
        [Description("数据类型")]
        public SYTARIX_DATA_TYPE data_type;      //数据类型
        [Description("写入值")]
        public uint value;                //写入的值
        [Description("参考线段数量")]
        public uint span;                               //同运动配置
        [Description("识别码")]
        public uint mark;         //mark
        [Description("规划位置或实际位置选择")]
        public SYTARIX_AxisCmpType cmp_src;             // 路径参考位置的轴指令类型
    };

    /// <summary>
    /// Eight bytes, two uints. Because delay_us is a 32-bit microsecond count, the longest delay it
    /// can express is 4294967295 µs, about 4295 seconds or 71.6 minutes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdDelayConfig
    {
        [Description("延时时间 us单位")]
        public uint delay_us;      
        [Description("识别码")]
        public uint mark;          
    };




    /// <summary>
    /// Size is 80 bytes. Eight four-byte fields fill 0 to 32, time_dist_rate 32 to 40, and the
    /// second-point and count fields 40 to 56. The two ON/OFF doubles fill 56 to 72, and alter_unit
    /// plus res0 fill 72 to 80.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdDoConfig
    {
        [Description("位置比较模式")]
        public SYTARIX_CrdCmpareMode cmp_mode;        //比较输出模式
        /// <summary>
        /// Chooses among the single, alternate and pulse output modes of SYTARIX_CrdDoMode; the
        /// alternate-mode fields further down are described as applying only to the alternate mode.
        /// </summary>
        [Description("输出模式")]
        public SYTARIX_CrdDoMode out_mode;            //输出模式
        /// <summary>
        /// byte_index and bit_offset together address one digital output bit.
        /// </summary>
        [Description("数字输出字节编号")]
        public uint byte_index;                   //数字输出字节编号
        [Description("数字输出位偏移")]
        public uint bit_offset;                   //数字输出位偏移
        [Description("输出值 0=关 1=开")]
        public uint value;                 //输出值 0=关 1=开
        [Description("参考线段数量")]
        public uint span;                               //同运动配置
        [Description("识别码")]
        public uint mark;         //mark
        [Description("规划位置或实际位置选择")]
        public SYTARIX_AxisCmpType cmp_src;       // 路径参考位置的轴指令类型
        [Description("时间(毫秒)或者距离(用户单位)或者比率 与输出模式相关")]
        public double time_dist_rate;      //时间(毫秒)或者距离(用户单位)或者比率 与输出模式相关
        /// <summary>
        /// 0 ignores the second point; 1 makes byte_index2 and bit_offset2 name a second output
        /// bit.
        /// </summary>
        [Description("启用第二点输出")]
        public uint ena_out2;                     //0=禁用第二点；1=用第二点
        [Description("第二点输出字节编号")]
        public uint byte_index2;                  //第二点输出字节编号
        [Description("第二点输出输出位偏移")]
        public uint bit_offset2;                  //第二点输出输出位偏移
        /// <summary>
        /// For example, number 3, time_dist_on 10, time_dist_off 20 and alter_unit 1 describe, per
        /// these descriptions, three ON phases of 10 ms separated by 20 ms OFF phases.
        /// </summary>
        [Description("交替输出模式下的打开次数")]
        public uint number;                       //交替输出模式下的打开次数
        [Description("交替输出模式下输出为ON状态的距离或时间")]
        public double time_dist_on;        //交替输出模式下输出为ON状态的距离或时间
        [Description("交替输出模式下输出为OFF的距离或时间")]
        public double time_dist_off;      //交替输出模式下输出为OFF的距离或时间
        /// <summary>
        /// 0 reads time_dist_on and time_dist_off as distances in user units; 1 reads them as
        /// milliseconds.
        /// </summary>
        [Description("交替输出的单位 0=距离(用户单位) 1=时间(毫秒单位)")]
        public uint alter_unit;                 //交替输出的单位 0=距离(用户单位) 1=时间(毫秒单位)
        [Description("保留")]
        public uint res0;
    };


    /// <summary>
    /// Size is 80 bytes. Six four-byte fields fill 0 to 24, and five doubles fill 24 to 64. span,
    /// mark, cmp_src and res fill 64 to 80.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdPwmConfig
    {
        [Description("位置比较模式")]
        public SYTARIX_CrdCmpareMode cmp_mode;        //比较输出模式
        /// <summary>
        /// Per SYTARIX_CrdPwmMode, fixed mode outputs freq_value and duty_value as given. The duty
        /// and frequency modes adjust one of them, and freq_scale or duty_scale is described as the
        /// ratio to speed in those modes.
        /// </summary>
        [Description("跟随模式")]
        public SYTARIX_CrdPwmMode pwm_mode;          //pwm模式
        [Description("卡编号")]
        public uint cardIndex;                    //卡编号
        [Description("脉冲通道")]
        public uint channel;                      //脉冲通道
        [Description("速度滤波时间(ms)")]
        public uint filter_tim;                   //速度滤波时间(ms)
        [Description("输出值 0=关 1=开")]
        public uint value;                 //输出值 0=关 1=开
        [Description("时间(毫秒单位)或者距离(用户单位)或者比率 与输出模式相关")]
        public double time_dist_rate;     //时间(毫秒)或者距离(用户单位)或者比率 与输出模式相关
        [Description("频率")]
        public double freq_value;        //频率
        [Description("占空比")]
        public double duty_value;        //占空比
        [Description("跟随模式下频率和速度的比例")]
        public double freq_scale;        //跟随模式下频率和速度的比例
        [Description("跟随模式下占空比和速度的比例")]
        public double duty_scale;        //跟随模式下占空比和速度的比例
        [Description("参考线段数量")]
        public uint span;                               //同运动配置
        [Description("识别码")]
        public uint mark;         //mark
        [Description("规划位置或实际位置选择")]
        public SYTARIX_AxisCmpType cmp_src;       // 路径参考位置的轴指令类型
        [Description("保留")]
        public uint res;
    };


    /// <summary>
    /// Seven doubles, 56 bytes. Per its comment, using this mark transform needs origin setting on
    /// all axes first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdTransMarkConfig          //使用mark变换功能，需进行原点设定（所有轴）
    {
        [Description("旋转中心x(以图纸坐标为参考)")]
        public double rotate_x;                      //旋转中心在XY平面的坐标X(参考图纸坐标)
        [Description("旋转中心y(以图纸坐标为参考)")]
        public double rotate_y;                      //旋转中心在XY平面的坐标Y(参考图纸坐标)
        [Description("原点偏移x(以图纸坐标为参考)")]
        public double offset_x;                      //XY平面的坐标原点(相对于旋转中心)-X方向偏移(参考图纸坐标)
        [Description("原点偏移y(以图纸坐标为参考)")]
        public double offset_y;                      //XY平面的坐标原点(相对于旋转中心)-Y方向偏移(参考图纸坐标)
        [Description("X方向涨缩比例(以图纸坐标为参考)")]
        public double scale_x;                       //X轴图形涨缩比例(参考图纸坐标)
        [Description("Y方向涨缩比例(以图纸坐标为参考)")]
        public double scale_y;                       //Y轴图形涨缩比例(参考图纸坐标)
        /// <summary>
        /// Radians within -PI to PI; a 90° turn is PI/2, about 1.5708, and -90° is about -1.5708.
        /// </summary>
        [Description("旋转弧度(-PI~PI)")]
        public double angle;                         //旋转弧度(-PI~PI)
    };

    /// <summary>
    /// Four doubles, 32 bytes, giving a rotation centre and an initial feed point in the XY plane
    /// of the coordinate system's two axes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdTransXYRConfig      //使用XYR变换功能，(坐标系XY两轴)
    {
        [Description("旋转中心x")]
        public double rotate_x;                      //旋转中心在XY平面的坐标X
        [Description("旋转中心y")]
        public double rotate_y;                      //旋转中心在XY平面的坐标Y
        [Description("进给点x")]
        public double feed_x;                      //初始进给点X
        [Description("进给点y")]
        public double feed_y;                      //初始进给点Y
    };


    /// <summary>
    /// Six uints fill bytes 0 to 24, so the six doubles start on an eight-byte boundary; total size
    /// is 72 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdSHscConfig          //该类型支持多坐标系混合运动（G0/G1/G2/G3混合）
    {
        /// <summary>
        /// Per its comment, 0 smooths arcs linearly within path_dev_max, and 1 smooths them with
        /// B-splines.
        /// </summary>
        [Description("圆周运动轮廓。")]
        public uint cir_mode;                         //平滑参数：圆的平滑模式 0=线性(以[直线到直线过渡最大误差path_dev_max]作为误差限制平滑圆弧，且[直线到圆弧，圆弧到直线的过渡最大误差path_dev_max]) 1=B样条平滑
        /// <summary>
        /// Arcs under this angle, or under cir_min_radius, are described as being approximated by
        /// B-splines.
        /// </summary>
        [Description("最小圆角，小于指定角度，则使用样条曲线近似处理。")]
        public uint cir_min_angle;                     //平滑参数 圆弧轨迹小于该角度时 B样条平滑   
        /// <summary>
        /// The comment suggests values between 30 and 5 degrees, and says too small a value causes
        /// motion to pause.
        /// </summary>
        [Description("快速移动最大角度误差")]
        public uint track_dev_rapid;                    //平滑参数：G00（快速）移动时最大角度误差，建议设置30-5度， 过小会造成动作停顿
        [Description("变加速监控")]
        public uint check_jerk;                       //变加速度监控
        [Description("快速移动(G00)指令,是否自动取消平滑")]
        public uint auto_off_rapid;                   //G0 不平滑
        /// <summary>
        /// 0 forbids merging blocks; 1 allows it.
        /// </summary>
        [Description("是否合并块")]
        public uint merge;                            //平滑参数：0=不能合并块 1=允许合并块
        [Description("最大路径误差")]
        public double path_dev_max;                     //平滑参数：最大路径误差
        [Description("快速移动过渡最大误差，默认path_dev_max")]
        public double path_dev_rapid;                   //平滑参数：G00（快速）移动时最大的路径误差
        /// <summary>
        /// Corners sharper than this angle keep their original segment shape instead of being
        /// B-spline smoothed.
        /// </summary>
        [Description("平滑生效的最大夹角，大于指定值，则自动取消B样条平滑")]
        public double angle_max;                       //平滑参数：轮廓过渡生效最大夹角，大于该值自动取消B样条平滑（线段转折部分保持原样）
        [Description("最小半径，小于指定半径或小于path_dev，则使用样条曲线近似处理。")]
        public double cir_min_radius;                   //平滑参数圆弧轨迹小于该半径时 进行B样条平滑
        [Description("cir_mode=2时，长圆的最小长度。")]
        public double cir_long_length;                  //平滑参数，长圆条件
        [Description("最大角度误差")]
        public double track_dev_max;                    //平滑参数：线段轨迹拐角部分的最大角度误差
    };

    /// <summary>
    /// Values for SYTARIX_CrdDoConfig.out_mode; they are set explicitly, so reordering the members
    /// does not change them.
    /// </summary>
    public enum SYTARIX_CrdDoMode
    {
        [Description("单次输出")] SYTARIX_CRD_DO_SINGLE = 0x0,        //单次输出
        [Description("开关交替输出")] SYTARIX_CRD_DO_ALTERNATE = 0x1,     //开关交替输出
        [Description("单脉冲模式")] SYTARIX_CRD_DO_PULSE = 0x2,        //单脉冲模式
    };

    /// <summary>
    /// Values for SYTARIX_CrdPwmConfig.pwm_mode.
    /// </summary>
    public enum SYTARIX_CrdPwmMode
    {
        [Description("固定参数输出")] SYTARIX_CRD_PWM_FIX = 0x0,        //固定参数输出
        [Description("占空比自动调整")] SYTARIX_CRD_PWM_DUTY = 0x1,        //占空比自动调整
        [Description("频率自动调整")] SYTARIX_CRD_PWM_FREQ = 0x2,        //频率自动调整
    };

    /// <summary>
    /// Members have implicit values 0 to 5 in declaration order: INT8 0, UINT8 1, INT16 2, UINT16
    /// 3, INT32 4, UINT32 5. Inserting a member would renumber every later one.
    /// </summary>
    public enum SYTARIX_DATA_TYPE
    {
        [Description("8位有符号")] SYTARIX_INT8 = 0,
        [Description("8位无符号")] SYTARIX_UINT8,
        [Description("16位有符号")] SYTARIX_INT16,
        [Description("16无符号")] SYTARIX_UINT16,
        [Description("32位有符号")] SYTARIX_INT32,
        [Description("32位无符号")] SYTARIX_UINT32,
    };

    /// <summary>
    /// Ten four-byte fields, 40 bytes. axisNum is described as 2 or 3, naming how many of
    /// axisIndex0 to axisIndex2 are used; nothing here enforces that or the 256 to 4096 bufferDepth
    /// range.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_GroupConfig
    {
        [Description("旧功能")]
        public SYTARIX_GroupSystem System;

        [Description("轴数量 2或者3")]
        public uint axisNum;

        [Description("轴0序号")]
        public uint axisIndex0;       //轴0坐标系内轴号

        [Description("轴1序号")]
        public uint axisIndex1;       //轴1坐标系内轴号

        [Description("轴2序号")]
        public uint axisIndex2;       //轴2坐标系内轴号

        [Description("缓冲区深度 最小256，最大4096")]
        public uint bufferDepth;		// 缓存区深度

        [Description("保留")]
        public uint res1;                       // 保留

        [Description("保留")]
        public uint res2;                       // 保留

        [Description("保留")]
        public uint res3;                       // 保留

        [Description("保留")]
        public uint res4;                       // 保留
    }

    /// <summary>
    /// Unlike SYTARIX_GroupConfig, axes are listed by global index. The list has 32 slots, matching
    /// the described maximum of 32 axes. Size is 144 bytes: 8, then 128 for the array, then 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_GroupConfigEx
    {
        [Description("旧功能")]
        public SYTARIX_GroupSystem System;

        [Description("轴数量 2~32轴")]
        public uint axisNum;  

        /// <summary>
        /// Must be allocated with 32 elements before marshaling, since the array is inlined at that
        /// fixed length.
        /// </summary>
        [Description("轴序号列表,全局轴序号"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] axisList;        

        [Description("缓冲区深度 最小256，最大4096")]
        public uint bufferDepth;		// 缓存区深度

        [Description("保留")]
        public uint res;                        // 保留

    };

    /// <summary>
    /// Sixteen bytes: byte_index and bit_offset address one input bit, and trig_mode selects the
    /// trigger condition on it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdDigitalInputConfig
    {
        [Description("数字输入字节编号")]
        public uint byte_index;           //输入字节号
        [Description("数字输入位偏移")]
        public uint bit_offset;             //输入字节位
        [Description("触发模式")]
        public SYTARIX_TrigMode trig_mode;     //触发模式
        [Description("标记")]
        public uint mark;                 //标记
    };

    /// <summary>
    /// Eight bytes; only id is meaningful, res2 pads to an eight-byte size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdKinematicConfig
    {
        [Description("模型编码")]
        public uint id;                   //模型编码
        [Description("保留")]
        public uint res2;                 
    };

    /// <summary>
    /// Four uints fill bytes 0 to 16, then four doubles, 48 bytes in all; both axis numbers are
    /// indices within the coordinate system.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdGantryConfig
    {
        [Description("龙门模式")]
        public uint gantry_mode;          //龙门模式
        [Description("龙门组合编号")]
        public uint gantry_no;              //龙门组合编号
        [Description("从轴编号(坐标系内编号)")]
        public uint axis_slave_no;          //从轴编号(坐标系内编号)
        [Description("主轴编号(坐标系内编号)")]
        public uint axis_master_no;       //主轴编号(坐标系内编号)
        /// <summary>
        /// nominator over denominator forms the described master/slave ratio; for example 1 and 2
        /// express 1:2.
        /// </summary>
        [Description("主从轴比值分子")]
        public double nominator;        //主从轴比值分子
        [Description("主从轴比值分母")]
        public double denominator;        //主从轴比值分母
        [Description("误差上限1")]
        public double follow_error_max1;  //误差上限1
        [Description("误差上限2")]
        public double follow_error_max2;  //误差上限2
    };

    /// <summary>
    /// Two uints fill bytes 0 to 8, then five doubles, 48 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdFixStopOnConfig
    {
        [Description("轴号")]
        public uint nAxisNo;            //轴号
        [Description("位置滞后周期数")]
        public uint cycles;             //位置滞后周期数
        [Description("转矩限制N%(0%-100%)")]
        public double torque_limit;       //转矩限制N%(0%-100%)
        [Description("位置滞后限制")]
        public double pos_lag_limit;      //位置滞后限制
        [Description("停止公差")]
        public double monitor_window;     //停止公差
        /// <summary>
        /// start_time and end_time are percentages of the path time; per the descriptions, 10 and
        /// 90 would monitor from 10% to 90% of the path.
        /// </summary>
        [Description("监控启动时间N%(0%-100%)参考路径时间")]
        public double start_time;         //监控启动时间N%(0%-100%)参考路径时间
        [Description("监控停止时间N%(0%-100%)参考路径时间")]
        public double end_time;           //监控停止时间N%(0%-100%)参考路径时间
    };

    /// <summary>
    /// Holds only the axis number, matching nAxisNo in SYTARIX_CrdFixStopOnConfig.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYTARIX_CrdFixStopOffConfig
    {
        [Description("轴号")]
        public uint nAxisNo;
    };
    
    /// <summary>
    /// By description these items match SYTARIX_GroupStatus fields: Velocity2D, Velocity3D,
    /// Distance2D, Distance3D, movLine and VelocityFeed. The current line counts from 1, and the
    /// feed item needs the CNC licence.
    /// </summary>
    public enum SYTARIX_CrdItemType
    {
        [Description("XY合成速度")] SYTARIX_CRD_VEL_2D = 0,      // XY合成速度
        [Description("XYZ合成速度")] SYTARIX_CRD_VEL_3D = 1,      // XYZ合成速度
        [Description("XY已移动距离")] SYTARIX_CRD_Distance2D = 2,  // XY已移动距离
        [Description("XYZ已移动距离")] SYTARIX_CRD_Distance3D = 3, // XYZ已移动距离
        [Description("当前运动行 从1开始")] SYTARIX_CRD_CURLINE = 4,               //当前运动行 从1开始
        [Description("进给速度")] SYTARIX_CRD_FEED = 5,	              //进给倍率下的速度，为SYTARIX_CRD_VEL_2D/SYTARIX_CRD_VEL_3D的投影，须开启CNC功能授权。
    };

}
