/*
 * Runs one dispensing group as a set of step sequences that advance each time Work is called. Each
 * instance takes its GroupIndex from the count of the static Dis list plus StartNum. Most settings
 * and status live in YK_Controler.DisBase.Bit_Base[GroupIndex], which the wrapper properties read
 * and write. Init and the InitPlatform, InitUV and InitCJ overloads must run before Work, because
 * they build the BoolClass and DoubleClass links that every later step reads. Work then recomputes
 * dot tables in CenPos and handles commands in Man, which also starts the sub-sequences; it drives
 * cylinders and vacuum, then runs dPT_S or sPT_S and finally DJ_S. Each sequence keeps its
 * progress as step bits in a Bit16_Base, and Tim slots come from the shared
 * Data.PLC.InternalTimAddr counter, which each routine moves on by the number of slots it used.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using PLC.Data.Main.BaseStructure;
using PLC.Data.Mem;
using PLC.Data.MyException;
using PellaRo;

namespace PLC.SYTARIX
{
    public unsafe partial class DispensingEx
    {
        /// <summary>
        /// The constructor reads Dis.Count to pick the next GroupIndex, so instances have to be
        /// added to this list in the order they are built. If a second instance is constructed
        /// before the first one is added, both get the same GroupIndex and share one Bit_Base
        /// entry, one Groups entry and one set of alarm indexes.
        /// </summary>
        public static List<DispensingEx> Dis = new List<DispensingEx>();
        /// <summary>
        /// Index into YK_Controler.DisBase.Bit_Base and YK_Controler.Groups, and, cast to byte, the
        /// alarm slot passed to Data.PLC.Alm. Because every wrapper property goes through it, it
        /// has to stay fixed once the constructor has set it.
        /// </summary>
        public uint GroupIndex;
        /// <summary>
        /// Offset added to Dis.Count when the constructor derives GroupIndex. Example: with
        /// StartNum = 2 and one instance already in Dis, the next instance gets index 3.
        /// </summary>
        public static int StartNum;//起始编号
        /// <summary>
        /// Stored through the Mode property in Bit_Base; none of the methods shown here branch on
        /// it.
        /// </summary>
        public enum TableMode { XY = 0, XYZ = 1, XYZC_Needle = 2, XYZC_Platform = 3, XXZ = 4, XYZBC = 5, XYZABC = 6 };//运动模式
        public YK_Axis AxisX;
        public YK_Axis AxisY;
        public YK_Axis AxisZ;
        public YK_Axis AxisC;
        public YK_Axis AxisA;//A面擦胶运动轴
        public YK_Axis AxisB;//B面擦胶运动轴
        public double Altimetry;//测高值
        /// <summary>
        /// Z轴等待X and Z轴点胶X are inputs at AddrWX + 0 and + 0.01. Man moves AxisZ to dot 0 or dot 10
        /// on them and reports arrival on the matching Y links at the same offsets.
        /// </summary>
        public BoolClass Z轴等待X;//预留
        public BoolClass Z轴等待Y;//预留
        public BoolClass Z轴点胶X;//预留
        public BoolClass Z轴点胶Y;//预留
        /// <summary>
        /// Created only by the cylinder overload of InitCJ. Cylinder() reads it only when
        /// IsCJCylinder is set, so the other overload can leave it null.
        /// </summary>
        public BoolClass 擦胶气缸Sensor;
        public BoolClass 擦胶气缸X;
        public BoolClass 擦胶气缸Y;
        /// <summary>
        /// 擦胶电机Y and 喷液Y are created by either InitCJ overload. Man writes both on every call, so
        /// an InitCJ overload must run before Work.
        /// </summary>
        public BoolClass 擦胶电机X;
        public BoolClass 擦胶电机Y;
        public BoolClass 擦胶位置X;
        public BoolClass 擦胶位置Y;
        public BoolClass 排胶位置X;
        public BoolClass 排胶位置Y;
        public BoolClass 喷液X;
        public BoolClass 喷液Y;
        public BoolClass 擦胶X;
        public BoolClass 胶阀X;
        /// <summary>
        /// Unlike the other Y links, its address comes from the controller output chosen by
        /// ValveYNo, 200 past that output's own address. Man copies the valve state here.
        /// </summary>
        public BoolClass 胶阀Y;
        public BoolClass 路径测试X;
        /// <summary>
        /// When this holds two axes and IsDoubleY is set, the double-Y branches of Work, CenPos and
        /// Man use them. When it is empty and IsDoubleY is clear, the single AxisY is used. Any
        /// other combination skips the Y dot tables and the manual moves.
        /// </summary>
        public List<YK_Axis> AxisYx = new List<YK_Axis>();//两个Y轴电机
        public List<YK_Axis> AxisExt = new List<YK_Axis>();//两个X轴电机
        public List<object> Valve = new List<object>();//胶阀对象（需要将两个Y轴当前运行胶阀一并输出时，需先将需要的胶阀对象添加进来）
        public List<YK_Y> YOut = new List<YK_Y>();//Y输出（需要将两个Y轴当前运行胶阀一并输出时，需先将需要的胶阀对象添加进来）
        public List<YK_X> XIn = new List<YK_X>();//X开关
        /// <summary>
        /// Built with two entries. CenPos refills entry 1 from L基准相对 and the Z difference on every
        /// call. Man reads the entry picked by Go_MoveOffsetSelect when it builds the dot-15
        /// target.
        /// </summary>
        public XnYnZnPosition MoveOffset = new XnYnZnPosition(2);//移动偏移位置
        /// <summary>
        /// The first index is the Y platform and the second is the panel. In Man, [0][0] and [0][1]
        /// drive dots 1 and 2 and [1][0] and [1][1] drive dots 3 and 4. The inner arrays are
        /// allocated in Init, so touching an element before Init throws.
        /// </summary>
        public BoolClass[][] 基准X = new BoolClass[2][];
        public BoolClass[][] 基准Y = new BoolClass[2][];        
        /// <summary>
        /// Index 0 and 1 pair with dots 5 and 6 in Man. In double-Y mode those dots move along
        /// whichever Y axis AxisY_Num selects.
        /// </summary>
        public BoolClass[] 检测X = new BoolClass[2];
        public BoolClass[] 检测Y = new BoolClass[2];
        /// <summary>
        /// Filled only by the cylinder overloads of InitUVA and InitUVB. They are read only when
        /// IsUV and IsUVCylinder are both set.
        /// </summary>
        public BoolClass[] 固化升降Sensor1 = new BoolClass[2];
        public BoolClass[] 固化升降Sensor2 = new BoolClass[2];
        public BoolClass[] 固化升降X = new BoolClass[2];
        public BoolClass[] 固化升降Y = new BoolClass[2];
        public BoolClass[] 固化位置X = new BoolClass[2];
        public BoolClass[] 固化位置Y = new BoolClass[2];
        public BoolClass[] UVX = new BoolClass[2];
        public BoolClass[] UVY = new BoolClass[2];
        public BoolClass[] 取料位置X = new BoolClass[2];
        public BoolClass[] 取料位置Y = new BoolClass[2];
        public BoolClass[] 放料位置X = new BoolClass[2];
        public BoolClass[] 放料位置Y = new BoolClass[2];
        /// <summary>
        /// Filled by the lifting overloads of InitPlatformA and InitPlatformB. Cylinder() reads
        /// them when IsPlatformCylinder is set.
        /// </summary>
        public BoolClass[] 平台升降Sensor1 = new BoolClass[2];
        public BoolClass[] 平台升降Sensor2 = new BoolClass[2];
        public BoolClass[] 平台升降X = new BoolClass[2];
        public BoolClass[] 平台升降Y = new BoolClass[2];
        /// <summary>
        /// These are indexed [platform][vacuum hole]. Init allocates the inner arrays and fills
        /// 平台真空X from AddrWX. InitPlatformA and InitPlatformB fill the sensor and output links for
        /// the holes they are given.
        /// </summary>
        public BoolClass[][] 平台真空Sensor = new BoolClass[2][];
        public BoolClass[][] 平台真空X = new BoolClass[2][];
        public BoolClass[][] 平台真空Y = new BoolClass[2][];
        /// <summary>
        /// Both links are written by Vacuum from the same panel valve. 平台真空Y gets the valve state
        /// as is, at the output address plus 200. 平台真空Y_Out gets it only when 空跑模式 is off, at the
        /// output address itself.
        /// </summary>
        public BoolClass[][] 平台真空Y_Out = new BoolClass[2][];
        public BoolClass[] 平台真空破坏Y = new BoolClass[2];
        public BoolClass[] FOF检测X = new BoolClass[2];
        public BoolClass[] FOF检测Y = new BoolClass[2];
        public BoolClass[] 校准X = new BoolClass[2];
        public BoolClass[] 校准Y = new BoolClass[2];
        /// <summary>
        /// Half of this spacing is subtracted for panel 0 and added for panel 1 around the
        /// reference X. CenPos writes it back to 0 when IsDoublePanle is clear, which overwrites
        /// the stored register value.
        /// </summary>
        public DoubleClass L间距;
        /// <summary>
        /// Loaded as AxisZ dot 0, the position every sequence returns Z to before moving X or Y.
        /// Man also allows Y moves to the pick, place and UV dots only while AxisZ.Position is not
        /// above this dot.
        /// </summary>
        public DoubleClass LZ等待位置;
        public DoubleClass LZ检测位置;
        public DoubleClass LZ点胶位置;
        /// <summary>
        /// Reference position per Y platform. Index 0 serves AxisYx[0] or the single AxisY, and
        /// index 1 serves AxisYx[1].
        /// </summary>
        public DoubleClass[] L基准X = new DoubleClass[2];
        public DoubleClass[] L基准Y = new DoubleClass[2];
        public DoubleClass[] L基准Z = new DoubleClass[2];
        /// <summary>
        /// Offset added to the reference by JZ before it opens the valve. At the end of a
        /// calibration JZ subtracts the vision result from the X and Y entries, so these values
        /// drift with each run.
        /// </summary>
        public DoubleClass[] L基准相对X = new DoubleClass[2];
        public DoubleClass[] L基准相对Y = new DoubleClass[2];
        public DoubleClass[] L基准相对Z = new DoubleClass[2];
        public DoubleClass[] L取料位置 = new DoubleClass[2];
        public DoubleClass[] L放料位置 = new DoubleClass[2];
        public DoubleClass[] L固化位置 = new DoubleClass[2];
        /// <summary>
        /// Bits at AddrHR + 0 to + 0.03, created in Init. 单元启用HR gates the automatic dispensing,
        /// wipe counting and the cloth motor.
        /// </summary>
        public BoolClass 单元启用HR;
        public BoolClass 出胶有效HR;//出胶有效会影响部分Y输出，当出胶PC不启用时使用
        public BoolClass 固化启用HR;
        public BoolClass FOF启用HR;
        /// <summary>
        /// Per-side flag behind UVY. Man sets it through Control or clears it when Tim slot +4 or
        /// +5 runs out. The platform sequences set it to 固化启用HR and wait for it to clear.
        /// </summary>
        public bool[] UV_ON = new bool[2];
        /// <summary>
        /// Given by InitInterlock. Man reads Cylinder[0] of both entries on every call, so both
        /// units and both 上料Axis entries must be supplied before Work.
        /// </summary>
        public UnitObject[] 上料 = new UnitObject[2];
        /// <summary>
        /// Set by InitPlatformA for index 0 and InitPlatformB for index 1. Vacuum uses index 0 on
        /// every call, and index 1 when IsDoubleY is set.
        /// </summary>
        public UnitObject[] 平台 = new UnitObject[2];
        public YK_Axis[] 上料Axis = new YK_Axis[2];
        /// <summary>
        /// Dot numbers passed to 上料Axis.DotFlag. Man checks this dot for platform A and the next
        /// dot up for platform B.
        /// </summary>
        public int[] 上料AxisNum = new int[2];
        public Cylinder[] UVCylinder = new Cylinder[2];
        public DoubleClass D点胶压力;
        public DoubleClass D灌胶压力;
        public DoubleClass D固化时间;

        public DoubleClass L擦胶X;
        public DoubleClass L擦胶Z;
        public DoubleClass L排胶X;
        public DoubleClass L排胶Z;

        public DoubleClass D擦胶次数;
        public DoubleClass D擦胶距离;
        public DoubleClass D擦胶间隔;
        public DoubleClass D卷带计数;
        public DoubleClass D卷带距离;
        public DoubleClass D提醒距离;
        public DoubleClass D排胶时间;
        public DoubleClass D校准吐胶;
        public DoubleClass D喷液时间;
        public DoubleClass D喷液间隔;
        public DoubleClass U间隔;
        public DoubleClass L无尘布Show;
        public DoubleClass L点胶压力Show;
        public DoubleClass D点胶计数Show;
        public DoubleClass D点胶计时Show;
        public DoubleClass D平台计时Show;
        public DoubleClass D计时合计Show;
        /// <summary>
        /// Raised and cleared from several places: Control in Man, the valve steps of Jet_CJ,
        /// Needle_CJ and JZ, and the drop of Run in DJ and DJ_S. Man turns it into the valve output
        /// only while the valve is not Busy or driven by Y_EX.
        /// </summary>
        public bool 点胶_ON;
        public bool 喷液_ON;
        /// <summary>
        /// Set in Man through Control, by Jet_CJ when 卷带计数 rolls over, and by Needle_CJ at its last
        /// step. Man clears it when Tim slot +3 runs out, and Jet_CJ clears it once the encoder
        /// travel is reached.
        /// </summary>
        public bool 擦胶电机;
        public Cylinder 擦胶气缸;
        /// <summary>
        /// When set, Vacuum copies panel 0's Valve and ValveEx onto panel 1 of the same platform
        /// after panel 1's own Ex call. Panel 1 then follows panel 0.
        /// </summary>
        public bool DoubleToOne;
        /// <summary>
        /// Passed by ref as Run to DJ. It is set by the path test in Man or by DJ_S step 4, and DJ
        /// clears it when it finishes. While it is set, Man refuses every manual move.
        /// </summary>
        public bool 点胶运行;
        /// <summary>
        /// Passed by ref as Run to Jet_CJ or Needle_CJ, which clear it when done. JZ sets it before
        /// its XY move and waits for it to drop, so each calibration first runs a full pass of that
        /// routine.
        /// </summary>
        public bool 擦胶运行;
        /// <summary>
        /// In Needle_CJ it holds step 3 until a panel is in 视觉匹配中 and Auto or 擦胶X is on. DJ_S can
        /// trade it for 擦胶保持 when its interval slot runs out.
        /// </summary>
        public bool 擦胶暂停;
        /// <summary>
        /// Read by Jet_CJ when Z reaches dot 0. If set, the routine goes to steps 6–9 and clears it
        /// at step 8, then returns to step 0 and goes on to wiping.
        /// </summary>
        public bool 擦胶吐胶;
        /// <summary>
        /// Completed-platform counter in DJ_S, compared with D擦胶次数 to decide when to start a wipe.
        /// </summary>
        public int 擦胶计数;
        public bool 擦胶保持;
        /// <summary>
        /// Step bits of Jet_CJ or Needle_CJ; only one of the two runs, depending on IsJetValve. A
        /// FixedElementField of 0 is treated as idle, so the next call with Run set starts at step
        /// 0.
        /// </summary>
        public Data.Main.BaseStructure.Bit16_Base 擦胶流程;
        public Data.Main.BaseStructure.Bit16_Base 点胶流程;
        /// <summary>
        /// Backing field of PanleAB. It is kept on the instance, unlike most state, which lives in
        /// Bit_Base.
        /// </summary>
        private int MyPanleAB;
        /// <summary>
        /// Stroke counter of Jet_CJ, reset at each start and compared with D擦胶次数 after each return
        /// stroke.
        /// </summary>
        public int 计数;
        public int 卷带计数;
        /// <summary>
        /// Snapshot of ClothEncReal taken when Jet_CJ starts the motor. The motor stops once
        /// ClothEncReal exceeds it by D卷带距离. Example: EncTemp = 100 and D卷带距离 = 20 stop it as soon
        /// as ClothEncReal passes 120.
        /// </summary>
        public double EncTemp;
        public double ClothEncReal;
        /// <summary>
        /// DJ restarts it at the start of each dispensing run and shows its elapsed milliseconds in
        /// D点胶计时Show.
        /// </summary>
        public Data.StopWatch St = new Data.StopWatch();
        public bool[] 校准运行 = new bool[2];
        /// <summary>
        /// Per-platform permission set by the platform sequence at step 6 once Y is at dot 9. DJ_S
        /// step 4 waits for it and clears it after a completed run. While it is set, every branch
        /// of the platform's step 1 is blocked.
        /// </summary>
        public bool[] 点胶许可 = new bool[2];
        public Data.Main.BaseStructure.Bit16_Base[] 校准流程 = new Data.Main.BaseStructure.Bit16_Base[2];
        public Data.Main.BaseStructure.Bit16_Base[] 平台自动流程 = new Data.Main.BaseStructure.Bit16_Base[2];
        public Data.Main.BaseStructure.Bit16_Base 点胶自动流程;
        #region 外部接口
        /// <summary>
        /// Every wrapper below reads and writes the Bit_Base entry at GroupIndex, so several
        /// objects with the same index would see one shared state.
        /// </summary>
        public TableMode Mode { get => YK_Controler.DisBase.Bit_Base[GroupIndex].Mode; set { YK_Controler.DisBase.Bit_Base[GroupIndex].Mode = value; } }//运动模式
        /// <summary>
        /// Run refuses new work while this is true, and DJ steps 2 and 3 wait for it to go false
        /// before reading ALM_Code.
        /// </summary>
        public bool Busy { get => YK_Controler.DisBase.Bit_Base[GroupIndex].Status == TaskStatus.Running || YK_Controler.DisBase.Bit_Base[GroupIndex].Busy; }
        public bool VisionSimulation { get => YK_Controler.DisBase.Bit_Base[GroupIndex].VisionSimulation; }
        public bool AoiSimulation { get => YK_Controler.DisBase.Bit_Base[GroupIndex].AoiSimulation; }
        /// <summary>
        /// The setter writes only on a change. UseNum sets it to true whenever it accepts a new
        /// value, and the constructor sets it once at creation.
        /// </summary>
        public bool UpDate { get => YK_Controler.DisBase.Bit_Base[GroupIndex].UpDate; set { if (UpDate != value) YK_Controler.DisBase.Bit_Base[GroupIndex].UpDate = value; } }//使用后复位
        /// <summary>
        /// Accepts only values below SubNo that differ from the current one, and then raises
        /// UpDate. Example: with SubNo = 4, the values 0–3 are accepted and 4 or more are ignored
        /// without an error.
        /// </summary>
        public byte UseNum { get => YK_Controler.DisBase.Bit_Base[GroupIndex].UseNum; set { if (value < SubNo && UseNum != value) { YK_Controler.DisBase.Bit_Base[GroupIndex].UseNum = value; UpDate = true; } } }//正在点胶产品号（点胶起止搬运变更产品号！设置时无变化链接关系处理）
        /// <summary>
        /// Zero is ignored, which keeps SubNo at least 1 once set and leaves UseNum at least one
        /// valid value.
        /// </summary>
        public byte SubNo { get => YK_Controler.DisBase.Bit_Base[GroupIndex].SubNo; set { if (value > 0)  YK_Controler.DisBase.Bit_Base[GroupIndex].SubNo = value; } }
        public XYZCPosition OriginPos { get => YK_Controler.DisBase.Bit_Base[GroupIndex].OriginPos; set { YK_Controler.DisBase.Bit_Base[GroupIndex].OriginPos = value; } }
        public CCDPosition CCD_Pos { get => YK_Controler.DisBase.Bit_Base[GroupIndex].CCD_Pos; set { YK_Controler.DisBase.Bit_Base[GroupIndex].CCD_Pos = value; } }
        public SYTARIX_GroupStatus GroupStatus { get => YK_Controler.DisBase.Bit_Base[GroupIndex].GroupStatus; }
        /// <summary>
        /// Only 0 and 1 are stored; any other value leaves the previous index. It selects the
        /// entries of AxisYx, 平台, 点胶许可 and the L基准 set used by CenPos, DJ and DJ_S.
        /// </summary>
        public int AxisY_Num { get => YK_Controler.DisBase.Bit_Base[GroupIndex].AxisY_Num; set { if (YK_Controler.DisBase.Bit_Base[GroupIndex].AxisY_Num != value && value >= 0 && value <= 1) YK_Controler.DisBase.Bit_Base[GroupIndex].AxisY_Num = value; } }
        public int ProgramNum { get => YK_Controler.DisBase.Bit_Base[GroupIndex].ProgramNum; set => YK_Controler.DisBase.Bit_Base[GroupIndex].ProgramNum = value; }
        public int CameraNum { get => YK_Controler.DisBase.Bit_Base[GroupIndex].CameraNum; set => YK_Controler.DisBase.Bit_Base[GroupIndex].CameraNum = value; }
        /// <summary>
        /// WaitPos_Z and DisPos_Z write only on a change. CenPos sets both from LZ点胶位置, and
        /// DisPos_Z is added into the Z dot table.
        /// </summary>
        public double WaitPos_Z { get => YK_Controler.DisBase.Bit_Base[GroupIndex].WaitPos_Z; set { if (YK_Controler.DisBase.Bit_Base[GroupIndex].WaitPos_Z != value) YK_Controler.DisBase.Bit_Base[GroupIndex].WaitPos_Z = value; } }
        public double DisPos_Z { get => YK_Controler.DisBase.Bit_Base[GroupIndex].DisPos_Z; set { if (YK_Controler.DisBase.Bit_Base[GroupIndex].DisPos_Z != value) YK_Controler.DisBase.Bit_Base[GroupIndex].DisPos_Z = value; } }
        /// <summary>
        /// The setters below write straight through to Bit_Base; only ALM_Code and ArcReverse skip
        /// the write when the value is unchanged.
        /// </summary>
        public XYPosition Altimetry_offset { get => YK_Controler.DisBase.Bit_Base[GroupIndex].Altimetry_offset; set { YK_Controler.DisBase.Bit_Base[GroupIndex].Altimetry_offset = value; } }//测高偏移位置
        /// <summary>
        /// DJ sets this to 正常 before each Run call, then reads it once Busy drops to pick the
        /// alarm.
        /// </summary>
        public DJ_ALM ALM_Code { get => YK_Controler.DisBase.Bit_Base[GroupIndex].ALM_Code; set { if (YK_Controler.DisBase.Bit_Base[GroupIndex].ALM_Code != value) YK_Controler.DisBase.Bit_Base[GroupIndex].ALM_Code = value; } }
        public bool ArcReverse { get => YK_Controler.DisBase.Bit_Base[GroupIndex].ArcReverse; set { if (YK_Controler.DisBase.Bit_Base[GroupIndex].ArcReverse != value) YK_Controler.DisBase.Bit_Base[GroupIndex].ArcReverse = value; } }
        public XYZPosition StartPos { get => YK_Controler.DisBase.Bit_Base[GroupIndex].StartPos; set { YK_Controler.DisBase.Bit_Base[GroupIndex].StartPos = value; } }//起止位置
        public double PlatformWidth { get => YK_Controler.DisBase.Bit_Base[GroupIndex].PlatformWidth; set { if (YK_Controler.DisBase.Bit_Base[GroupIndex].PlatformWidth != value) YK_Controler.DisBase.Bit_Base[GroupIndex].PlatformWidth = value; } }

        /// <summary>
        /// Same 0/1 guard as AxisY_Num, but stored locally. CenPos uses it to choose the
        /// half-spacing sign. DJ_S and the path test in Man set it before a run.
        /// </summary>
        public int PanleAB { get => MyPanleAB; set { if (MyPanleAB != value && value >= 0 && value <= 1)  MyPanleAB = value; } }//当前在运行的那片面板

        /// <summary>
        /// Man uses it as the trigger for the step-by-step move and as the input of the dot-15
        /// Dot_Run. Changes are written only when the value differs.
        /// </summary>
        public bool Go { get => YK_Controler.DisBase.Bit_Base[GroupIndex].Go; set { if (YK_Controler.DisBase.Bit_Base[GroupIndex].Go != value) YK_Controler.DisBase.Bit_Base[GroupIndex].Go = value; } }//流程走动
        /// <summary>
        /// Accepted only in 0–999 and only when changed. Man uses it to index MoveOffset.
        /// </summary>
        public int Go_MoveOffsetSelect { get => YK_Controler.DisBase.Bit_Base[GroupIndex].Go_MoveOffsetSelect; set { if (value >= 0 && value < 1000 && YK_Controler.DisBase.Bit_Base[GroupIndex].Go_MoveOffsetSelect != value) YK_Controler.DisBase.Bit_Base[GroupIndex].Go_MoveOffsetSelect = value; } }//流程走动，偏移量索引
        /// <summary>
        /// Same 0–999 guard; Man ignores Go while this is 0.
        /// </summary>
        public int GoCount { get => YK_Controler.DisBase.Bit_Base[GroupIndex].GoCount; set { if (value >= 0 && value < 1000 && YK_Controler.DisBase.Bit_Base[GroupIndex].GoCount != value) YK_Controler.DisBase.Bit_Base[GroupIndex].GoCount = value; } }//流程走动，指令数量
        /// <summary>
        /// Passed to Go_X, Go_Y and Go_Z to fetch the coordinates of the selected instruction.
        /// </summary>
        public int Go_Num { get => YK_Controler.DisBase.Bit_Base[GroupIndex].GoNum; set { if (YK_Controler.DisBase.Bit_Base[GroupIndex].GoNum != value) YK_Controler.DisBase.Bit_Base[GroupIndex].GoNum = value; } }//流程走动
        /// <summary>
        /// The stored value is an int; values outside DJ_Type reach Man's switch as unnamed members
        /// and match no case.
        /// </summary>
        public DJ_Type Go_Type { get => (DJ_Type)YK_Controler.DisBase.Bit_Base[GroupIndex].GoType; set { if (YK_Controler.DisBase.Bit_Base[GroupIndex].GoType != (int)value) YK_Controler.DisBase.Bit_Base[GroupIndex].GoType = (int)value; } }
        /// <summary>
        /// The values match the input offsets used in Init, scaled by 0.01. Example: 校准B = 35
        /// corresponds to AddrWX + 0.35. Init writes those offsets as literals, so a change here
        /// has to be made there by hand as well.
        /// </summary>
        public enum X_Addr
        {
            Z轴等待 = 0,
            Z轴点胶 = 1,
            基准A1 = 2,
            基准A2 = 3,
            基准B1 = 4,
            基准B2 = 5,
            检测1 = 6,
            检测2 = 7,
            擦胶气缸 = 8,
            擦胶电机 = 9,
            擦胶位置 = 10,
            排胶位置 = 11,
            喷液 = 12,
            擦胶 = 13,
            胶阀 = 14,
            路径测试 = 15,
            固化A升降 = 16,
            固化A位置 = 17,
            UVA = 18,
            取料A位置 = 19,
            放料A位置 = 20,
            平台A升降 = 21,
            平台A真空1 = 22,
            平台A真空2 = 23,
            固化B升降 = 24,
            固化B位置 = 25,
            UVB = 26,
            取料B位置 = 27,
            放料B位置 = 28,
            平台B升降 = 29,
            平台B真空1 = 30,
            平台B真空2 = 31,
            FOF检测1 = 32,
            FOF检测2 = 33,
            校准A = 34,
            校准B = 35,
        }
        /// <summary>
        /// Same 0.01 scaling against AddrHR, again written as literals in Init.
        /// </summary>
        public enum HR_Addr
        {
            单元启用 = 0,
            出胶有效 = 1,
            固化启用 = 2,
            FOF启用 = 3,
        }
        /// <summary>
        /// Offsets added to AddrDT for each DoubleClass, two apart per value, with some numbers
        /// left unassigned. Example: AddrDT = 1000 makes L基准BX read register 1010. The sum is cast
        /// to ushort in Init, so AddrDT plus 98 must stay within that range.
        /// </summary>
        public enum DT_Addr
        {
            L基准AX = 0,
            L基准AY = 2,
            L基准AZ = 4,

            L取料位置A = 6,
            L放料位置A = 8,
            L基准BX = 10,
            L基准BY = 12,
            L基准BZ = 14,

            L取料位置B = 16,
            L放料位置B = 18,
            L基准A相对X = 20,
            L基准A相对Y = 22,
            L基准A相对Z = 24,
            L固化位置A = 26,

            L基准B相对X = 30,
            L基准B相对Y = 32,
            L基准B相对Z = 34,

            L固化位置B = 36,
            LZ等待位置 = 40,
            LZ检测位置 = 42,//非手动数据
            LZ点胶位置 = 44,

            D点胶压力 = 46,
            D灌胶压力 =48,
            D固化时间 = 50,

            L擦胶X = 52, 
            L擦胶Z = 54,
            L排胶X = 56,
            L排胶Z = 58,
            D擦胶次数 = 60,

            D擦胶距离 = 62,
            D擦胶间隔 = 64,
            D卷带计数 = 66,
            D卷带距离 = 68,
            D提醒距离 = 70,
            D排胶时间 = 72,
            D校准吐胶 = 74,
            D喷液时间 = 76,
            D喷液间隔 = 78,
            U间隔 = 80,
            L间距 = 82,
            L无尘布Show = 88,
            L点胶压力Show = 90,//非手动数据
            D点胶计数Show = 92,
            D点胶计时Show = 94,
            D平台计时Show = 96,
            D计时合计Show = 98,
        }
        public enum CmpareMode
        {
            [Description("到达后立即输出")]
            StartImmediately = 0,
            [Description("到达下一段终点后立即输出")]
            EndImmediately = 1,
            [Description("以下一段起点为参考延时指定时间输出(毫秒单位)")]
            CompletedTime = 2,
            [Description("以下一段起点为参考移动指定距离输出(用户单位)")]
            CompletedDist = 3,
            [Description("以下一段终点为参考提前指定时间输出(毫秒单位)")]
            RemainingTime = 4,
            [Description("以下一段终点为参考提前指定距离输出(用户单位)")]
            RemainingDist = 5,
            [Description("下一段已运行距离超过指定比率(0~1)后输出")]
            CompletedRate = 6,
            [Description("以下一段起点为参考移动指定距离交替输出(用户单位)")]
            CompletedDistAlternate = 7,
        }
        /// <summary>
        /// DJ maps each non-正常 code to its own vision alarm and marks the panel 报警 before going on
        /// to step 3.
        /// </summary>
        public enum DJ_ALM
        {
            正常 = 0,
            角度偏差超范围 = 1,
            检测点距离超范围 = 2,
            两个检测点重合 = 3,
            检测失败 = 4,
            测高失败 = 5,
            指令执行错误 = 6,
            外部程序失败 = 7,
            无权限 = 8,
        }
        /// <summary>
        /// Man groups these into types that build a dot-15 target from Go_X, Go_Y and Go_Z, and
        /// types that leave the target unchanged.
        /// </summary>
        public enum DJ_Type
        {
            Move = -2,
            无 = -1,
            初始化 = 0,
            移动选择 = 1,
            移动 = 2,
            起始点 = 3,
            结束点 = 4,
            直线 = 5,
            多段线 = 6,
            组合直线 = 7,
            点涂 = 8,
            延时 = 9,
            驱动 = 10,
            输出 = 11,
            输入等待 = 12,
            轴状态等待 = 13,
            三点圆弧 = 14,
            圆心圆弧 = 15,
            曲线 = 16,
            轴运行 = 17,
            轴停止 = 18,
            定位拍照 = 19,
            定位计算 = 20,
            视觉检测 = 21,
            测高 = 22,
            动作 = 23,
            阵列 = 24,
            阵列结束 = 25,
            跳转 = 26,
            暂停 = 27,
            计数 = 28,
            判断 = 29,
            子程序 = 30,
            子程序结束 = 31,
            调用子程序 = 32,
            程序结束 = 33,
        }
        #endregion
        #region 信号和数据链接初始化
        /// <summary>
        /// The setter of UpDate writes into Bit_Base at the new index. Bit_Base must therefore
        /// already hold an entry for Dis.Count + StartNum when an instance is created.
        /// </summary>
        public DispensingEx()
        {
            GroupIndex = (uint)(Dis.Count + StartNum);
            UpDate = true;
        }
        /// <summary>
        /// 取得点胶数据链接关系
        /// </summary>
        /// <param name="AddrWX">X输入基地址</param>
        /// <param name="AddrHR">开关地址</param>
        /// <param name="AddrDT">数据寄存器地址</param>
        /// <param name="IsDoubleY">单/双Y平台</param>
        /// <param name="ValveYNo">点胶阀YNo</param>
        public void Init(int AddrWX, int AddrHR, int AddrDT, int AddrWS, bool IsDoubleY, bool IsDoublePanle, bool IsPlatformCylinder, bool IsUV, bool IsFOF,bool IsJetValve, bool IsCJPause, int ValveYNo,double PlatformWidth)
        {
            // The addresses are stored into Bit_Base first because the BoolClass links below read
            // AddrWX and ValveYNo back from there. Moving those links above the stores would build
            // them from stale values.
            YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX = AddrWX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].AddrHR = AddrHR;
            YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT = AddrDT;
            YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWS = AddrWS;
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsDoubleY = IsDoubleY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsDoublePanle = IsDoublePanle;
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsPlatformCylinder = IsPlatformCylinder;
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsUV = IsUV;
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsFOF = IsFOF;
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsJetValve = IsJetValve;
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsCJPause = IsCJPause;
            YK_Controler.DisBase.Bit_Base[GroupIndex].ValveYNo = ValveYNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].PlatformWidth = PlatformWidth;
            // Allocates the inner rows of the jagged arrays. InitPlatformA and InitPlatformB write
            // into these rows, so calling them before Init throws.
            for (var i = 0; i < 2; i++)
            {
                基准X[i] = new BoolClass[2];
                基准Y[i] = new BoolClass[2];
                平台真空X[i] = new BoolClass[2];
                平台真空Y[i] = new BoolClass[2];
                平台真空Y_Out[i] = new BoolClass[2];
                平台真空Sensor[i] = new BoolClass[2];
            }
            // Inputs and outputs are created in pairs at the same offset, one in WXBase and one in
            // WYBase. Each offset equals the X_Addr value times 0.01.
            Z轴等待X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0);
            Z轴等待Y = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0);
            Z轴点胶X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.01);
            Z轴点胶Y = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.01);
            基准X[0][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.02);
            基准Y[0][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.02);
            基准X[0][1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.03);
            基准Y[0][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.03);
            基准X[1][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.04);
            基准Y[1][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.04);
            基准X[1][1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.05);
            基准Y[1][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.05);
            检测X[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.06);
            检测Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.06);
            检测X[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.07);
            检测Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.07);
            // Some inputs get no matching output here. Their outputs come from InitCJ, InitUV or
            // the valve's controller output instead.
            擦胶气缸X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.08);
            擦胶电机X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.09);
            擦胶位置X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.10);
            擦胶位置Y = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.10);
            排胶位置X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.11);
            排胶位置Y = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.11);
            喷液X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.12);
            擦胶X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.13);
            胶阀X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.14);
            // ValveYNo must be a valid index into YK_Controler.Card.ControlerY, both here and in
            // Man, which reads that output on every call.
            胶阀Y = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].ValveYNo].Addr.Addr + 200);
            路径测试X = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.15);
            // Offsets 16–23 hold the A-side platform inputs and 24–31 the B side. Vacuum outputs
            // and lifting outputs are not created here; the InitPlatform and InitUV overloads
            // supply them.
            固化升降X[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.16);
            固化位置X[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.17);
            固化位置Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.17);
            UVX[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.18);
            取料位置X[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.19);
            取料位置Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.19);
            放料位置X[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.20);
            放料位置Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.20);
            平台升降X[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.21);
            平台真空X[0][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.22);
            平台真空X[0][1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.23);
            固化升降X[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.24);
            固化位置X[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.25);
            固化位置Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.25);
            UVX[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.26);
            取料位置X[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.27);
            取料位置Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.27);
            放料位置X[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.28);
            放料位置Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.28);
            平台升降X[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.29);
            平台真空X[1][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.30);
            平台真空X[1][1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.31);
            FOF检测X[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.32);
            FOF检测Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.32);
            FOF检测X[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.33);
            FOF检测Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.33);
            校准X[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.34);
            校准Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.34);
            校准X[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.35);
            校准Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.35);
            // Four enable bits at AddrHR + 0, + 0.01, + 0.02 and + 0.03, in the order of HR_Addr.
            单元启用HR = new BoolClass(Data.PLC.WHRBase, AddrHR + 0);
            出胶有效HR = new BoolClass(Data.PLC.WHRBase, AddrHR + 0.01);
            固化启用HR = new BoolClass(Data.PLC.WHRBase, AddrHR + 0.02);
            FOF启用HR = new BoolClass(Data.PLC.WHRBase, AddrHR + 0.03);

            // Each value reads its register at AddrDT plus its DT_Addr offset. The position values
            // use Float3位 and the timing and count values mostly use Float2位.
            L基准X[0] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准AX), 3);
            L基准Y[0] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准AY), 3);
            L基准Z[0] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准AZ), 3);
            L间距 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L间距), 3);
            L基准X[1] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准BX), 3);
            L基准Y[1] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准BY), 3);
            L基准Z[1] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准BZ), 3);
            L基准相对X[0] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准A相对X), 3);
            L基准相对Y[0] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准A相对Y), 3);
            L基准相对Z[0] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准A相对Z), 3);
            L基准相对X[1] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准B相对X), 3);
            L基准相对Y[1] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准B相对Y), 3);
            L基准相对Z[1] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L基准B相对Z), 3);
            L取料位置[0] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L取料位置A), 3);
            L放料位置[0] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L放料位置A), 3);
            L固化位置[0] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L固化位置A), 3);
            L取料位置[1] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L取料位置B), 3);
            L放料位置[1] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L放料位置B), 3);
            L固化位置[1] = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L固化位置B), 3);
            LZ等待位置 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.LZ等待位置), 3);
            LZ检测位置 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.LZ检测位置), 3);//非手动数据
            LZ点胶位置 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.LZ点胶位置), 3);

            // D点胶压力 and D灌胶压力 are not read by any method shown here.
            D点胶压力 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D点胶压力), 3);
            D灌胶压力 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D灌胶压力), 3);
            D固化时间 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D固化时间), 0);

            L擦胶X = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L擦胶X), 3);
            L擦胶Z = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L擦胶Z), 3);
            L排胶X = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L排胶X), 3);
            L排胶Z = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L排胶Z), 3);

            D擦胶次数 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D擦胶次数), 0);
            D擦胶距离 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D擦胶距离), 3);
            D擦胶间隔 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D擦胶间隔), 3);
            D卷带计数 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D卷带计数), 0);
            D卷带距离 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D卷带距离), 0);
            D提醒距离 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D提醒距离), 0);
            D排胶时间 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D排胶时间), 0);
            D校准吐胶 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D校准吐胶), 0);
            D喷液时间 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D喷液时间), 0);
            D喷液间隔 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D喷液间隔), 0);
            // The only value read as UShort rather than a float type.
            U间隔 = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.UShort, (ushort)(AddrDT + (int)DT_Addr.U间隔), 0);
            L无尘布Show = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.L无尘布Show), 0);
            L点胶压力Show = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float3位, (ushort)(AddrDT + (int)DT_Addr.L点胶压力Show), 3);//非手动数据
            D点胶计数Show = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D点胶计数Show), 0);
            D点胶计时Show = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D点胶计时Show), 3);
            D平台计时Show = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D平台计时Show), 3);
            D计时合计Show = new DoubleClass(Data.PLC.DTBase, Data.PLC.DT_Type.Float2位, (ushort)(AddrDT + (int)DT_Addr.D计时合计Show), 3);
        }
        /// <summary>
        /// 平台输送机、输送轴链接初始化
        /// </summary>
        public void InitInterlock(UnitObject TransportUnit1, UnitObject TransportUnit2, YK_Axis TransportAxis1, YK_Axis TransportAxis2, int Axis1DotFlag, int Axis2DotFlag)
        {
            // Index 0 and 1 feed the interlocks in Man, dPT_S, sPT_S and JZ. The dot flags are the
            // axis dot numbers checked there.
            上料[0] = TransportUnit1;
            上料[1] = TransportUnit2;
            上料Axis[0] = TransportAxis1;
            上料Axis[1] = TransportAxis2;
            上料AxisNum[0] = Axis1DotFlag;
            上料AxisNum[1] = Axis2DotFlag;
        }
        /// <summary>
        /// A面平台初始化（真空孔1，破坏孔,不含四层真空控制）
        /// </summary>
        /// <param name="VacuumA1AddrX">A平台负压孔X地址</param>
        /// <param name="VacuumDestroyAAddrY">A平台破坏孔Y地址（自动流程中）</param>
        /// <param name="Platform">A平台对象</param>
        public void InitPlatformA(double VacuumA1AddrX, int VacuumA1YNo, double VacuumDestroyAAddrY, UnitObject Platform)
        {
            // Single-hole form. It leaves 平台真空Sensor[0][1], 平台真空Y[0][1] and 平台真空Y_Out[0][1] unset,
            // and Vacuum reads these when IsDoublePanle is set, so double-panel setups need a
            // two-hole overload.
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1AddrX = VacuumA1AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo = VacuumA1YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyAAddrY = VacuumDestroyAAddrY;
            平台[0] = Platform;
            平台真空Sensor[0][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1AddrX);
            平台真空Y[0][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo].Addr.Addr + 200);
            平台真空Y_Out[0][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo].Addr.Addr);
            平台真空破坏Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyAAddrY);
        }
        /// <summary>
        /// A面平台初始化（真空孔1和2，破坏孔）
        /// </summary>
        /// <param name="VacuumA1AddrX">A平台负压孔1X地址</param>
        /// <param name="VacuumA2AddrX">A平台负压孔2X地址</param>
        /// <param name="VacuumDestroyAAddrY">A平台破坏孔Y地址</param>
        /// <param name="Platform">A平台对象</param>
        public void InitPlatformA(double VacuumA1AddrX, int VacuumA1YNo, double VacuumA2AddrX, int VacuumA2YNo, double VacuumDestroyAAddrY, UnitObject Platform)
        {
            // Two-hole form. Each hole gets a sensor input, a 平台真空Y link at its controller output
            // plus 200, and a Y_Out link at the output itself. The break output is shared by both
            // holes.
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1AddrX = VacuumA1AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo = VacuumA1YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2AddrX = VacuumA2AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2YNo = VacuumA2YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyAAddrY = VacuumDestroyAAddrY;
            平台[0] = Platform;
            平台真空Sensor[0][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1AddrX);
            平台真空Y[0][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo].Addr.Addr + 200);
            平台真空Y_Out[0][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo].Addr.Addr);
            平台真空Sensor[0][1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2AddrX);
            平台真空Y[0][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2YNo].Addr.Addr + 200);
            平台真空Y_Out[0][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2YNo].Addr.Addr);
            平台真空破坏Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyAAddrY);
        }
        /// <summary>
        /// A面平台初始化（真空孔1，破坏孔，升降①，升降②，升降Y）
        /// </summary>
        /// <param name="LiftingSensor1AAddrX">A平台升降①X地址</param>
        /// <param name="LiftingSensor2AAddrX">A平台升降②X地址</param>
        /// <param name="LiftingAAddrY">A平台升降Y地址</param>
        public void InitPlatformA(double VacuumA1AddrX, int VacuumA1YNo, double VacuumDestroyAAddrY, double LiftingSensor1AAddrX, double LiftingSensor2AAddrX, double LiftingAAddrY, UnitObject Platform)
        {
            // Adds the lifting sensors and output on top of the single-hole links. Cylinder()
            // reads these when IsPlatformCylinder is set.
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1AddrX = VacuumA1AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo = VacuumA1YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyAAddrY = VacuumDestroyAAddrY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor1AAddrX = LiftingSensor1AAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor2AAddrX = LiftingSensor2AAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingAAddrY = LiftingAAddrY;
            平台[0] = Platform;
            平台真空Sensor[0][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1AddrX);
            平台真空Y[0][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo].Addr.Addr + 200);
            平台真空Y_Out[0][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo].Addr.Addr);
            平台真空破坏Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyAAddrY);
            平台升降Sensor1[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor1AAddrX);
            平台升降Sensor2[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor2AAddrX);
            平台升降Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingAAddrY);
        }
        /// <summary>
        /// A面平台初始化（真空孔1和2，破坏孔，升降①，升降②，升降Y）
        /// </summary>
        /// <param name="VacuumA1AddrX">A平台负压孔1X地址</param>
        /// <param name="VacuumA2AddrX">A平台负压孔2X地址</param>
        /// <param name="VacuumDestroyAAddrY">A平台破坏孔Y地址</param>
        /// <param name="LiftingSensor1AAddrX">A平台升降①X地址</param>
        /// <param name="LiftingSensor2AAddrX">A平台升降②X地址</param>
        /// <param name="LiftingAAddrY">A平台升降Y地址</param>
        /// <param name="Platform">A平台对象</param>
        public void InitPlatformA(double VacuumA1AddrX, int VacuumA1YNo, double VacuumA2AddrX, int VacuumA2YNo, double VacuumDestroyAAddrY, double LiftingSensor1AAddrX, double LiftingSensor2AAddrX, double LiftingAAddrY, UnitObject Platform)
        {
            // Two holes plus lifting. The links are built from the values just stored in Bit_Base,
            // so the stores must come first.
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1AddrX = VacuumA1AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo = VacuumA1YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2AddrX = VacuumA2AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2YNo = VacuumA2YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyAAddrY = VacuumDestroyAAddrY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor1AAddrX = LiftingSensor1AAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor2AAddrX = LiftingSensor2AAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingAAddrY = LiftingAAddrY;
            平台[0] = Platform;
            平台真空Sensor[0][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1AddrX);
            平台真空Y[0][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo].Addr.Addr + 200);
            平台真空Y_Out[0][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo].Addr.Addr);
            平台真空Sensor[0][1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2AddrX);
            平台真空Y[0][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2YNo].Addr.Addr + 200);
            平台真空Y_Out[0][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2YNo].Addr.Addr);
            平台真空破坏Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyAAddrY);
            平台升降Sensor1[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor1AAddrX);
            平台升降Sensor2[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor2AAddrX);
            平台升降Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingAAddrY);
        }
        /// <summary>
        /// B面平台初始化（真空孔1，破坏孔,不含四层真空控制）
        /// </summary>
        /// <param name="VacuumB1AddrX">B平台负压孔X地址</param>
        /// <param name="VacuumDestroyBAddrY">B平台破坏孔Y地址（自动流程中）</param>
        /// <param name="Platform">B平台对象</param>
        public void InitPlatformB(double VacuumB1AddrX, int VacuumB1YNo, double VacuumDestroyBAddrY, UnitObject Platform)
        {
            // B-side forms write index 1 of 平台 and the link arrays. Vacuum and the platform
            // sequences touch these only when IsDoubleY is set.
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1AddrX = VacuumB1AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo = VacuumB1YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyBAddrY = VacuumDestroyBAddrY;
            平台[1] = Platform;
            平台真空Sensor[1][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1AddrX);
            平台真空Y[1][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo].Addr.Addr + 200);
            平台真空Y_Out[1][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo].Addr.Addr);
            平台真空破坏Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyBAddrY);
        }
        /// <summary>
        /// B面平台初始化（真空孔1和2，破坏孔）
        /// </summary>
        /// <param name="VacuumB1AddrX">B平台负压孔1X地址</param>
        /// <param name="VacuumB2AddrX">B平台负压孔2X地址</param>
        /// <param name="VacuumDestroyBAddrY">B平台破坏孔Y地址</param>
        /// <param name="Platform">B平台对象</param>
        public void InitPlatformB(double VacuumB1AddrX, int VacuumB1YNo, double VacuumB2AddrX, int VacuumB2YNo, double VacuumDestroyBAddrY, UnitObject Platform)
        {
            // Two-hole B form, mirroring the A version at index 1.
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1AddrX = VacuumB1AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo = VacuumB1YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2AddrX = VacuumB2AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2YNo = VacuumB2YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyBAddrY = VacuumDestroyBAddrY;
            平台[1] = Platform;
            平台真空Sensor[1][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1AddrX);
            平台真空Y[1][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo].Addr.Addr + 200);
            平台真空Y_Out[1][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo].Addr.Addr);
            平台真空Sensor[1][1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2AddrX);
            平台真空Y[1][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2YNo].Addr.Addr + 200);
            平台真空Y_Out[1][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2YNo].Addr.Addr);
            平台真空破坏Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyBAddrY);
        }
        /// <summary>
        /// B面平台初始化（真空孔1，破坏孔，升降①，升降②，升降Y）
        /// </summary>
        /// <param name="LiftingSensor1BAddrX">B平台升降①X地址</param>
        /// <param name="LiftingSensor2BAddrX">B平台升降②X地址</param>
        /// <param name="LiftingBAddrY">B平台升降Y地址</param>
        public void InitPlatformB(double VacuumB1AddrX, int VacuumB1YNo, double VacuumDestroyBAddrY, double LiftingSensor1BAddrX, double LiftingSensor2BAddrX, double LiftingBAddrY, UnitObject Platform)
        {
            // B form with lifting links, needed when IsPlatformCylinder and IsDoubleY are both
            // set.
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1AddrX = VacuumB1AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo = VacuumB1YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyBAddrY = VacuumDestroyBAddrY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor1BAddrX = LiftingSensor1BAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor2BAddrX = LiftingSensor2BAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingBAddrY = LiftingBAddrY;
            平台[1] = Platform;
            平台真空Sensor[1][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1AddrX);
            平台真空Y[1][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo].Addr.Addr + 200);
            平台真空Y_Out[1][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo].Addr.Addr);
            平台真空破坏Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyBAddrY);
            平台升降Sensor1[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor1BAddrX);
            平台升降Sensor2[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor2BAddrX);
            平台升降Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingBAddrY);
        }
        /// <summary>
        /// B面平台初始化（真空孔1和2，破坏孔，升降①，升降②，升降Y）
        /// </summary>
        /// <param name="VacuumB1AddrX">B平台负压孔1X地址</param>
        /// <param name="VacuumB2AddrX">B平台负压孔2X地址</param>
        /// <param name="VacuumDestroyBAddrY">B平台破坏孔Y地址</param>
        /// <param name="LiftingSensor1BAddrX">B平台升降①X地址</param>
        /// <param name="LiftingSensor2BAddrX">B平台升降②X地址</param>
        /// <param name="LiftingBAddrY">B平台升降Y地址</param>
        /// <param name="Platform">B平台对象</param>
        public void InitPlatformB(double VacuumB1AddrX, int VacuumB1YNo, double VacuumB2AddrX, int VacuumB2YNo, double VacuumDestroyBAddrY, double LiftingSensor1BAddrX, double LiftingSensor2BAddrX, double LiftingBAddrY, UnitObject Platform)
        {
            // Two holes plus lifting on side B.
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1AddrX = VacuumB1AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo = VacuumB1YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2AddrX = VacuumB2AddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2YNo = VacuumB2YNo;
            YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyBAddrY = VacuumDestroyBAddrY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor1BAddrX = LiftingSensor1BAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor2BAddrX = LiftingSensor2BAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingBAddrY = LiftingBAddrY;
            平台[1] = Platform;
            平台真空Sensor[1][0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1AddrX);
            平台真空Y[1][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo].Addr.Addr + 200);
            平台真空Y_Out[1][0] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo].Addr.Addr);
            平台真空Sensor[1][1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2AddrX);
            平台真空Y[1][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2YNo].Addr.Addr + 200);
            平台真空Y_Out[1][1] = new BoolClass(Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2YNo].Addr.Addr);
            平台真空破坏Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumDestroyBAddrY);
            平台升降Sensor1[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor1BAddrX);
            平台升降Sensor2[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingSensor2BAddrX);
            平台升降Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].LiftingBAddrY);
        }
        /// <summary>
        /// A面UV初始化（无气缸和气缸）
        /// </summary>
        /// <param name="UVA_AddrY">A点胶时UV的Y地址</param>
        public void InitUVA(double UVA_AddrY)
        {
            // IsUVCylinder is one flag for both sides, so the last InitUVA or InitUVB call decides
            // whether Cylinder() and the platform sequences use UV cylinders.
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsUVCylinder = false;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVA_AddrY = UVA_AddrY;
            UVY[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVA_AddrY);
        }

        public void InitUVB(double UVB_AddrY)
        {
            // Only UVY[1] is created; the UV cylinder links for side B stay unset in this form.
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsUVCylinder = false;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVB_AddrY = UVB_AddrY;
            UVY[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVB_AddrY);
        }
        /// <summary>
        /// A面UV初始化(有气缸)
        /// </summary>
        /// <param name="UVLiftingSensor1AAddrX">A平台UV升降①X地址</param>
        /// <param name="UVLiftingSensor2AAddrX">A平台UV升降②X地址</param>
        /// <param name="UVLiftingAAddrY">A平台UV升降Y地址</param>
        /// <param name="UVA_AddrY">A点胶UVY地址</param>
        public void InitUVA(double UVLiftingSensor1AAddrX, double UVLiftingSensor2AAddrX, double UVLiftingAAddrY, double UVA_AddrY, Cylinder UVACylinder)
        {
            // Sets IsUVCylinder and builds the lifting sensors and output for side A. The given
            // Cylinder object is driven by Cylinder() and the platform sequences.
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsUVCylinder = true;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingSensor1AAddrX = UVLiftingSensor1AAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingSensor2AAddrX = UVLiftingSensor2AAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingAAddrY = UVLiftingAAddrY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVA_AddrY = UVA_AddrY;
            UVCylinder[0] = UVACylinder;
            固化升降Sensor1[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingSensor1AAddrX);
            固化升降Sensor2[0] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingSensor2AAddrX);
            固化升降Y[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingAAddrY);
            UVY[0] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVA_AddrY);
        }
        /// <summary>
        /// B面UV初始化(有气缸)
        /// </summary>
        /// <param name="UVLiftingSensor1BAddrX">B平台UV升降①X地址</param>
        /// <param name="UVLiftingSensor2BAddrX">B平台UV升降②X地址</param>
        /// <param name="UVLiftingBAddrY">B平台UV升降Y地址</param>
        public void InitUVB(double UVLiftingSensor1BAddrX, double UVLiftingSensor2BAddrX, double UVLiftingBAddrY, double UVB_AddrY, Cylinder UVBCylinder)
        {
            // Side-B counterpart; together with InitUVA it must be given when IsDoubleY and a UV
            // cylinder are both used.
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsUVCylinder = true;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingSensor1BAddrX = UVLiftingSensor1BAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingSensor2BAddrX = UVLiftingSensor2BAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingBAddrY = UVLiftingBAddrY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].UVB_AddrY = UVB_AddrY;
            UVCylinder[1] = UVBCylinder;
            固化升降Sensor1[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingSensor1BAddrX);
            固化升降Sensor2[1] = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingSensor2BAddrX);
            固化升降Y[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVLiftingBAddrY);
            UVY[1] = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].UVB_AddrY);

        }
        /// <summary>
        /// 擦胶初始化
        /// </summary>
        /// <param name="CjMotorAddrY">擦胶电机Y地址</param>
        /// <param name="CjJettingAddrY">擦胶喷液Y地址</param>
        public void InitCJ(double CjMotorAddrY, double CjJettingAddrY)
        {
            // Clears IsCJCylinder, so Jet_CJ, Needle_CJ and Cylinder() skip every cylinder step.
            // 擦胶气缸 and its links stay unset.
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsCJCylinder = false;
            YK_Controler.DisBase.Bit_Base[GroupIndex].CjMotorAddrY = CjMotorAddrY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].CjJettingAddrY = CjJettingAddrY;
            擦胶电机Y = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].CjMotorAddrY);
            喷液Y = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].CjJettingAddrY);
        }
        /// <summary>
        /// 擦胶初始化
        /// </summary>
        /// <param name="CjCylinderSensor1AAddrX">擦胶气缸X地址</param>
        /// <param name="CjCylinderAddrY">擦胶气缸Y地址</param>
        /// <param name="CjMotorAddrY">擦胶电机Y地址</param>
        /// <param name="CjJettingAddrY">擦胶喷液Y地址</param>
        /// <param name="CJCylinder">擦胶气缸对象</param>
        public void InitCJ(double CjCylinderSensor1AAddrX, double CjCylinderAddrY, double CjMotorAddrY, double CjJettingAddrY, Cylinder CJCylinder)
        {
            // Sets IsCJCylinder. Cylinder() will drive 擦胶气缸 from 擦胶气缸X and its single sensor, and
            // the wipe routines wait on its On and Off states.
            YK_Controler.DisBase.Bit_Base[GroupIndex].IsCJCylinder = true;
            YK_Controler.DisBase.Bit_Base[GroupIndex].CjCylinderSensorAAddrX = CjCylinderSensor1AAddrX;
            YK_Controler.DisBase.Bit_Base[GroupIndex].CjCylinderAddrY = CjCylinderAddrY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].CjMotorAddrY = CjMotorAddrY;
            YK_Controler.DisBase.Bit_Base[GroupIndex].CjJettingAddrY = CjJettingAddrY;
            擦胶气缸 = CJCylinder;
            擦胶气缸Sensor = new BoolClass(Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].CjCylinderSensorAAddrX);
            擦胶气缸Y = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].CjCylinderAddrY);
            擦胶电机Y = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].CjMotorAddrY);
            喷液Y = new BoolClass(Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].CjJettingAddrY);
        }
        #endregion
        #region 点胶使用
        /// <summary>
        /// 点胶机启动（）
        /// </summary>
        /// <param name="CCD_Pos">CCD数据库号</param>
        /// <param name="ValveEN">出胶有效，与开关“出胶有效”相同</param>
        /// <param name="OnlyVision">视觉检测模式</param>
        public bool Run(CCDPosition CCD_Pos, bool ValveEN, bool OnlyVision = false, bool VisionMan = true)
        {
            // Accepts a request only when nothing is running and RunEn is still clear. It writes
            // the parameters first and RunEn last, so whatever picks up RunEn sees complete data.
            // On false nothing is written, and DJ simply calls again on the next pass.
            if (!Busy && !YK_Controler.DisBase.Bit_Base[GroupIndex].RunEn)
            {
                YK_Controler.DisBase.Bit_Base[GroupIndex].CCD_Pos = CCD_Pos;
                YK_Controler.DisBase.Bit_Base[GroupIndex].ValveEN = ValveEN;
                YK_Controler.DisBase.Bit_Base[GroupIndex].OnlyVision = OnlyVision;
                YK_Controler.DisBase.Bit_Base[GroupIndex].VisionMan = VisionMan;
                YK_Controler.DisBase.Bit_Base[GroupIndex].RunEn = true;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 点胶机常规运行
        /// </summary>
        public void Work()
        {
            // CenPos runs first so that every dot table is current before Man and the sequences
            // move to it. Man must run before the sequences in the pass, as it takes the first Tim
            // slots and advances InternalTimAddr.
            CenPos();
            Man();
            Cylinder();
            Vacuum();

            /***平台***/
            //A/B对象不能是null
            if (AxisYx.Count == 2 && IsDoubleY)
            {
                if (IsDoublePanle)
                {
                    // Each Y platform gets its own sequence index and axis. EmgTime.Out combined
                    // with 回零完成 is passed as EN, Wait as Wait, and AutoStart as Run, so dropping
                    // AutoStart clears that platform's step bits on the next call.
                    dPT_S(0, AxisYx[0], YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], Data.PLC.Wait[ProgramNum], Data.PLC.AutoStart[ProgramNum]);
                    dPT_S(1, AxisYx[1], YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], Data.PLC.Wait[ProgramNum], Data.PLC.AutoStart[ProgramNum]);
                }
                else
                {
                    sPT_S(0, AxisYx[0], YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], Data.PLC.Wait[ProgramNum], Data.PLC.AutoStart[ProgramNum]);
                    sPT_S(1, AxisYx[1], YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], Data.PLC.Wait[ProgramNum], Data.PLC.AutoStart[ProgramNum]);
                }
            }
            else
            {
                // Any setup other than two AxisYx with IsDoubleY runs platform 0 on the single
                // AxisY.
                if (IsDoublePanle)
                    dPT_S(0, AxisY, YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], Data.PLC.Wait[ProgramNum], Data.PLC.AutoStart[ProgramNum]);
                else
                    sPT_S(0, AxisY, YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], Data.PLC.Wait[ProgramNum], Data.PLC.AutoStart[ProgramNum]);
            }

            /***点胶机***/
            DJ_S(AxisX, AxisZ, YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], Data.PLC.Wait[ProgramNum], Data.PLC.AutoStart[ProgramNum]);
        }
        /// <summary>
        /// 点/裁flag对应点位或裁切起止点换算
        /// </summary>
        private void CenPos()
        {
            // Works on a local copy and writes it back through OriginPos, so the Bit_Base entry
            // gets the new values in one assignment.
            var OriPos = OriginPos;
            // AxisY_Num selects which reference set becomes the origin, and PanleAB selects the
            // side of the spacing. Example: L基准X[0] = 100 and L间距 = 40 put panel 0 at X = 80 and
            // panel 1 at X = 120.
            switch (AxisY_Num)
            {
                case 0:
                    if (IsDoublePanle)
                    {
                        switch (PanleAB)
                        {
                            case 0:
                                OriPos.X = L基准X[0].Value - L间距.Value / 2;
                                OriPos.Y = L基准Y[0].Value;
                                OriPos.Z = L基准Z[0].Value;
                                break;
                            case 1:
                                OriPos.X = L基准X[0].Value + L间距.Value / 2;
                                OriPos.Y = L基准Y[0].Value;
                                OriPos.Z = L基准Z[0].Value;
                                break;
                        }
                    }
                    else
                    {
                        OriPos.X = L基准X[0].Value;
                        OriPos.Y = L基准Y[0].Value;
                        OriPos.Z = L基准Z[0].Value;
                    }
                    OriginPos = OriPos;
                    MoveOffset.X[1] = L基准相对X[0].Value;
                    MoveOffset.Y[1] = L基准相对Y[0].Value;
                    // Z offset is the dispense height above the wait height plus the relative Z.
                    // Example: LZ点胶位置 = 15, LZ等待位置 = 5 and L基准相对Z[0] = 0.2 give 10.2.
                    MoveOffset.Z[1] = (LZ点胶位置.Value - LZ等待位置.Value) + L基准相对Z[0].Value;//点Z对Z坐标作偏移
                    break;
                case 1:
                    if (IsDoublePanle)
                    {
                        switch (PanleAB)
                        {
                            case 0:
                                OriPos.X = L基准X[1].Value - L间距.Value / 2;
                                OriPos.Y = L基准Y[1].Value;
                                OriPos.Z = L基准Z[1].Value;
                                break;
                            case 1:
                                OriPos.X = L基准X[1].Value + L间距.Value / 2;
                                OriPos.Y = L基准Y[1].Value;
                                OriPos.Z = L基准Z[1].Value;
                                break;
                        }
                    }
                    else
                    {
                        OriPos.X = L基准X[1].Value;
                        OriPos.Y = L基准Y[1].Value;
                        OriPos.Z = L基准Z[1].Value;
                    }
                    OriginPos = OriPos;
                    MoveOffset.X[1] = L基准相对X[1].Value;
                    MoveOffset.Y[1] = L基准相对Y[1].Value;
                    MoveOffset.Z[1] = (LZ点胶位置.Value - LZ等待位置.Value) + L基准相对Z[1].Value;//点Z对Z坐标作偏移
                    break;
            }
            // Both Z values come from LZ点胶位置, so DisPos_Z feeds that height into the Z dot table
            // below.
            WaitPos_Z = LZ点胶位置.Value;
            DisPos_Z = LZ点胶位置.Value;
            // With L间距 forced to 0, X dots 1 and 2, and 3 and 4, fall on the same position.
            if (!IsDoublePanle)
                L间距.Value = 0;
            // The X dot table holds: 1 and 2 for A's panels, 3 and 4 for B's (double-Y only), 5–8
            // for marks, 10 for the start point, 13 for the wipe position and 14 for the purge
            // position.
            AxisX.DotPosition[1] = (L基准X[0].Value - L间距.Value / 2);
            AxisX.DotPosition[2] = (L基准X[0].Value + L间距.Value / 2);
            if (IsDoubleY)
            {
                AxisX.DotPosition[3] = (L基准X[1].Value - L间距.Value / 2);
                AxisX.DotPosition[4] = (L基准X[1].Value + L间距.Value / 2);
            }
            // The mark dots are the shared Data.Panle.Mark offsets added to the origin just
            // computed, so they follow the selected platform and panel.
            AxisX.DotPosition[5] = (OriginPos.X + Data.Panle.Mark[0].X);
            AxisX.DotPosition[6] = (OriginPos.X + Data.Panle.Mark[1].X);
            AxisX.DotPosition[7] = (OriginPos.X + Data.Panle.Mark[2].X);
            AxisX.DotPosition[8] = (OriginPos.X + Data.Panle.Mark[3].X);
            AxisX.DotPosition[10] = OriginPos.X + StartPos.X;//起止0
            AxisX.DotPosition[13] = L擦胶X.Value;
            AxisX.DotPosition[14] = L排胶X.Value;
            // The Y dot table: 1 and 2 at A's reference, 5–8 for marks, 9 for the start point, 10
            // for UV, 11 for pick and 12 for place.
            if (AxisYx.Count == 0 && !IsDoubleY)//单Y
            {
                AxisY.DotPosition[1] = L基准Y[0].Value;
                AxisY.DotPosition[2] = L基准Y[0].Value;
                AxisY.DotPosition[5] = (L基准Y[0].Value + Data.Panle.Mark[0].Y);
                AxisY.DotPosition[6] = (L基准Y[0].Value + Data.Panle.Mark[1].Y);
                AxisY.DotPosition[7] = (L基准Y[0].Value + Data.Panle.Mark[2].Y);
                AxisY.DotPosition[8] = (L基准Y[0].Value + Data.Panle.Mark[3].Y);
                AxisY.DotPosition[9] = L基准Y[0].Value + StartPos.Y;//起止-1
                AxisY.DotPosition[10] = L固化位置[0].Value;//固化0
                AxisY.DotPosition[11] = L取料位置[0].Value;//搬运-1
                AxisY.DotPosition[12] = L放料位置[0].Value;//搬运-1
            }
            else if (AxisYx.Count == 2 && IsDoubleY)
            {
                AxisYx[0].DotPosition[1] = L基准Y[0].Value;
                AxisYx[0].DotPosition[2] = L基准Y[0].Value;
                AxisYx[0].DotPosition[5] = (L基准Y[0].Value + Data.Panle.Mark[0].Y);
                AxisYx[0].DotPosition[6] = (L基准Y[0].Value + Data.Panle.Mark[1].Y);
                AxisYx[0].DotPosition[7] = (L基准Y[0].Value + Data.Panle.Mark[2].Y);
                AxisYx[0].DotPosition[8] = (L基准Y[0].Value + Data.Panle.Mark[3].Y);
                AxisYx[0].DotPosition[9] = L基准Y[0].Value + StartPos.Y;//起止-1
                AxisYx[0].DotPosition[10] = L固化位置[0].Value;//固化0
                AxisYx[0].DotPosition[11] = L取料位置[0].Value;//搬运-1
                AxisYx[0].DotPosition[12] = L放料位置[0].Value;//搬运-1
                // AxisYx[1] uses dots 3 and 4 for its reference, matching the B-side Dot_Run calls
                // in Man.
                AxisYx[1].DotPosition[3] = L基准Y[1].Value;
                AxisYx[1].DotPosition[4] = L基准Y[1].Value;
                AxisYx[1].DotPosition[5] = (L基准Y[1].Value + Data.Panle.Mark[0].Y);
                AxisYx[1].DotPosition[6] = (L基准Y[1].Value + Data.Panle.Mark[1].Y);
                AxisYx[1].DotPosition[7] = (L基准Y[1].Value + Data.Panle.Mark[2].Y);
                AxisYx[1].DotPosition[8] = (L基准Y[1].Value + Data.Panle.Mark[3].Y);
                AxisYx[1].DotPosition[9] = L基准Y[1].Value + StartPos.Y;//起止-1
                AxisYx[1].DotPosition[10] = L固化位置[1].Value;//固化0
                AxisYx[1].DotPosition[11] = L取料位置[1].Value;//搬运-1
                AxisYx[1].DotPosition[12] = L放料位置[1].Value;//搬运-1
            }
            // Z dot 0 is the wait height. Dots 5–8 add DisPos_Z and the mark Z. Dot 10 also adds
            // MoveOffset.Z[1] and StartPos.Z. Example: OriginPos.Z = 2, DisPos_Z = 15,
            // MoveOffset.Z[1] = 10.2 and StartPos.Z = 0 put dot 10 at 27.2.
            AxisZ.DotPosition[0] = LZ等待位置.Value;
            AxisZ.DotPosition[1] = L基准Z[0].Value;
            AxisZ.DotPosition[2] = L基准Z[0].Value;
            if (IsDoubleY)
            {
                AxisZ.DotPosition[3] = L基准Z[1].Value;
                AxisZ.DotPosition[4] = L基准Z[1].Value;
            }
            AxisZ.DotPosition[5] = (OriginPos.Z + DisPos_Z + Data.Panle.Mark[0].Z);
            AxisZ.DotPosition[6] = (OriginPos.Z + DisPos_Z + Data.Panle.Mark[1].Z);
            AxisZ.DotPosition[7] = (OriginPos.Z + DisPos_Z + Data.Panle.Mark[2].Z);
            AxisZ.DotPosition[8] = (OriginPos.Z + DisPos_Z + Data.Panle.Mark[3].Z);
            AxisZ.DotPosition[10] = OriginPos.Z + DisPos_Z + MoveOffset.Z[1] + StartPos.Z;//起止Z
            AxisZ.DotPosition[13] = L擦胶Z.Value;
            AxisZ.DotPosition[14] = L排胶Z.Value;
        }
        /// <summary>
        /// 点胶机手动操作
        /// </summary>
        private void Man()
        {
            // Tim_Internal stays set while this method uses slots InternalTimAddr + 0 to + 5. The
            // slots are +0 and +1 for spray, +2 for the paused spray, +3 for the motor, and +4 and
            // +5 for UV.
            Data.PLC.Tim_Internal = true;

            /***点胶机***/
            Data.PLC.Control(Data.PLC.DF(胶阀X.Value), Data.PLC.Manual[ProgramNum], ref 点胶_ON);
            // While the valve is Busy or its output has Y_EX set, 胶阀Y mirrors the controller's
            // Out. Otherwise this code writes the output register itself from 点胶_ON and 出胶有效HR, so
            // with 出胶有效HR off the valve output stays off.
            if (Busy || YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].ValveYNo].Y_EX)
                胶阀Y.Value = YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].ValveYNo].Out;
            else
            {
                Data.PLC.Y[YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].ValveYNo].Addr.Addr] = 点胶_ON && 出胶有效HR.Value;
                胶阀Y.Value = Data.PLC.Y[YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].ValveYNo].Addr.Addr];
            }
            // Both the command and the output require 出胶有效HR, so clearing that bit drops 喷液Y at
            // once, even with 喷液_ON still set.
            Data.PLC.Control(Data.PLC.DF(喷液X.Value) && 出胶有效HR.Value, Data.PLC.Manual[ProgramNum], ref 喷液_ON);
            喷液Y.Value = 喷液_ON && 出胶有效HR.Value;
            // Slot +0 clears 喷液_ON once its D喷液时间 run ends. Slot +1 counts while the flag is off
            // and sets it again after D喷液间隔. With the interval above 0 and 出胶有效HR on, the flag
            // keeps alternating.
            Data.PLC.T[Data.PLC.InternalTimAddr + 0].Tim(喷液_ON, (uint)D喷液时间.Value, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            if (Data.PLC.T[Data.PLC.InternalTimAddr + 0].Out) 喷液_ON = false;
            Data.PLC.T[Data.PLC.InternalTimAddr + 1].Tim(D喷液间隔.Value > 0 && 出胶有效HR.Value && !喷液_ON, (uint)D喷液间隔.Value, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            if (Data.PLC.T[Data.PLC.InternalTimAddr + 1].Out) 喷液_ON = true;
            // Slot +2 sets 喷液_ON again while a wipe is paused, in Auto or Manual, with the unit
            // and output enabled. It requires 空跑模式 off and both spray times above 0.
            Data.PLC.T[Data.PLC.InternalTimAddr + 2].Tim((Data.PLC.Auto[ProgramNum] || Data.PLC.Manual[ProgramNum]) && (擦胶暂停 && !喷液_ON && 单元启用HR.Value && 出胶有效HR.Value && !Data.PLC.空跑模式.Value && D喷液时间.Value > 0 && D喷液间隔.Value > 0), (uint)D喷液间隔.Value, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            if (Data.PLC.T[Data.PLC.InternalTimAddr + 2].Out) 喷液_ON = true;
            // The motor command also needs 出胶有效HR.
            Data.PLC.Control(Data.PLC.DF(擦胶电机X.Value) && 出胶有效HR.Value, Data.PLC.Manual[ProgramNum], ref 擦胶电机);
            擦胶电机Y.Value = 擦胶电机 && 出胶有效HR.Value;
            // Slot +3 runs with preset 300 for as long as the motor flag stays on. When it runs
            // out, the flag is cleared and the motor alarm for this group is raised unless 空跑模式 is
            // set.
            Data.PLC.T[Data.PLC.InternalTimAddr + 3].Tim(擦胶电机, 300, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);//0.3S限位超时
            if (Data.PLC.T[Data.PLC.InternalTimAddr + 3].Out) { 擦胶电机 = false; Data.PLC.Alm[Data.Main.AlmControler.AlmType.擦胶电机限位超时, (byte)GroupIndex] = !Data.PLC.空跑模式.Value; }
            /***UV***/
            if (IsUV)
            {
                // Side A's UV output follows UV_ON[0] only while 固化启用HR is on. Slot +4 clears the
                // flag after D固化时间, which is what the platform sequences wait for at step 9.
                Data.PLC.Control(Data.PLC.DF(UVX[0].Value) && 固化启用HR.Value, Data.PLC.Manual[ProgramNum], ref UV_ON[0]);
                UVY[0].Value = UV_ON[0] && 固化启用HR.Value;
                Data.PLC.T[Data.PLC.InternalTimAddr + 4].Tim(UV_ON[0], (uint)D固化时间.Value, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
                if (Data.PLC.T[Data.PLC.InternalTimAddr + 4].Out) UV_ON[0] = false;
                if (IsDoubleY)
                {
                    Data.PLC.Control(Data.PLC.DF(UVX[1].Value) && 固化启用HR.Value, Data.PLC.Manual[ProgramNum], ref UV_ON[1]);
                    UVY[1].Value = UV_ON[1] && 固化启用HR.Value;
                    Data.PLC.T[Data.PLC.InternalTimAddr + 5].Tim(UV_ON[1], (uint)D固化时间.Value, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
                    if (Data.PLC.T[Data.PLC.InternalTimAddr + 5].Out) UV_ON[1] = false;
                }
            }

            // The base moves on by 6 whatever the configuration, so later routines find their
            // slots at the same offsets with or without UV.
            Data.PLC.Tim_Internal = false;
            Data.PLC.InternalTimAddr = Data.PLC.InternalTimAddr + 6;

            // A true entry lets the platform move. Each 上料 cylinder must be Off or its axis away
            // from the checked dot, and the door must be closed. In single-Y mode entry 1 is
            // simply true.
            bool[] 互锁标志 = new bool[2];
            if (IsDoubleY)
            {
                互锁标志[0] = ((上料[0].Cylinder[0].Off || !上料Axis[0].DotFlag(上料AxisNum[0], PlatformWidth)) &&
                              (上料[1].Cylinder[0].Off || !上料Axis[1].DotFlag(上料AxisNum[1], PlatformWidth)) &&
                              Data.PLC.DoorClose[ProgramNum]);
                互锁标志[1] = ((上料[0].Cylinder[0].Off || !上料Axis[0].DotFlag(上料AxisNum[0] + 1, PlatformWidth)) &&
                              (上料[1].Cylinder[0].Off || !上料Axis[1].DotFlag(上料AxisNum[1] + 1, PlatformWidth)) &&
                              Data.PLC.DoorClose[ProgramNum]);
            }
            else
            {
                互锁标志[0] = ((上料[0].Cylinder[0].Off || !上料Axis[0].DotFlag(上料AxisNum[0], PlatformWidth)) &&
                              (上料[1].Cylinder[0].Off || !上料Axis[1].DotFlag(上料AxisNum[1], PlatformWidth)) &&
                              Data.PLC.DoorClose[ProgramNum]);
                互锁标志[1] = true;
            }

            // In each Dot_Run call an X input triggers a move to a dot number. The matching Y
            // output reports arrival only when all three axes flag that dot. Every call also
            // requires Manual and homing, no running sequence, and the platform's interlock.
            if (AxisYx.Count == 0 && !IsDoubleY) /***单Y***/
            {
                /*治具测试*/
                YK_Controler.Dot_Run(AxisX, AxisY, AxisZ, 0, true, 1, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0], 基准X[0][0].Value, YK_Controler.Groups[GroupIndex]);
                // Arrival is read from the axes' dot flags, not from the move command, so the
                // output also turns on when the axes reach the dot by other means.
                基准Y[0][0].Value = AxisX.DotFlag(1) && AxisY.DotFlag(1) && AxisZ.DotFlag(1);//基准1到位

                if (IsDoublePanle)
                {
                    YK_Controler.Dot_Run(AxisX, AxisY, AxisZ, 0, true, 2, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0], 基准X[0][1].Value, YK_Controler.Groups[GroupIndex]);
                    基准Y[0][1].Value = AxisX.DotFlag(2) && AxisY.DotFlag(2) && AxisZ.DotFlag(2);//基准2到位
                }

                YK_Controler.Dot_Run(AxisX, AxisY, AxisZ, 0, true, 5, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0], 检测X[0].Value, YK_Controler.Groups[GroupIndex]);
                检测Y[0].Value = AxisX.DotFlag(5) && AxisY.DotFlag(5) && AxisZ.DotFlag(5);//检测到位
                YK_Controler.Dot_Run(AxisX, AxisY, AxisZ, 0, true, 6, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0], 检测X[1].Value, YK_Controler.Groups[GroupIndex]);
                检测Y[1].Value = AxisX.DotFlag(6) && AxisY.DotFlag(6) && AxisZ.DotFlag(6);//检测到位
                if (IsFOF)
                {
                    YK_Controler.Dot_Run(AxisX, AxisY, AxisZ, 0, true, 7, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0], FOF检测X[0].Value, YK_Controler.Groups[GroupIndex]);
                    FOF检测Y[0].Value = AxisX.DotFlag(7) && AxisY.DotFlag(7) && AxisZ.DotFlag(7);//FOF检测到位
                    YK_Controler.Dot_Run(AxisX, AxisY, AxisZ, 0, true, 8, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0], FOF检测X[1].Value, YK_Controler.Groups[GroupIndex]);
                    FOF检测Y[1].Value = AxisX.DotFlag(8) && AxisY.DotFlag(8) && AxisZ.DotFlag(8);//FOF检测到位
                }

                // Pick and place moves use Y alone. They are allowed only while AxisZ.Position is
                // not above the wait dot, which keeps Z clear while the platform travels.
                YK_Controler.Dot_PRun(AxisY, 11, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0] && (AxisZ.Position <= AxisZ.DotPosition[0]), 取料位置X[0].Value, false);//生产位置
                取料位置Y[0].Value = AxisY.DotFlag(11);
                YK_Controler.Dot_PRun(AxisY, 12, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0] && (AxisZ.Position <= AxisZ.DotPosition[0]), 放料位置X[0].Value, false);//生产位置
                放料位置Y[0].Value = AxisY.DotFlag(12);


                // Without platform axes, UV is a Y move to dot 10. With them, the first platform
                // axis is moved instead.
                if (IsUV)
                {
                    if (平台[0].Axiss == null)
                    {
                        YK_Controler.Dot_PRun(AxisY, 10, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0] && (AxisZ.Position <= AxisZ.DotPosition[0]), 固化位置X[0].Value, false);
                        固化位置Y[0].Value = AxisY.DotFlag(10);
                    }
                    else
                    {
                        // The target toggles: an axis already at dot 1 is sent to dot 0, and any
                        // other position to dot 1. Each command flips the axis, and 固化位置Y reports
                        // dot 1 only. This branch skips the interlock and Z checks.
                        ushort Num = YK_Controler.Card.Axis[平台[0].Axiss[0]].DotFlag(1) ? (ushort)0 : (ushort)1;
                        YK_Controler.Dot_PRun(YK_Controler.Card.Axis[平台[0].Axiss[0]], Num, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1], 固化位置X[0].Value, false);
                        固化位置Y[0].Value = YK_Controler.Card.Axis[平台[0].Axiss[0]].DotFlag(1);
                    }
                }
            }
            else if (AxisYx.Count == 2 && IsDoubleY)//双Y
            {
                /*治具测试*/
                YK_Controler.Dot_Run(AxisX, AxisYx[0], AxisZ, 0, true, 1, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0], 基准X[0][0].Value, YK_Controler.Groups[GroupIndex]);
                // In double-Y mode AxisYx[0] serves dots 1 and 2 under 互锁标志[0], and AxisYx[1]
                // serves dots 3 and 4 under 互锁标志[1].
                基准Y[0][0].Value = AxisX.DotFlag(1) && AxisYx[0].DotFlag(1) && AxisZ.DotFlag(1);//基准1到位
                if (IsDoublePanle)
                {
                    YK_Controler.Dot_Run(AxisX, AxisYx[0], AxisZ, 0, true, 2, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0], 基准X[0][1].Value, YK_Controler.Groups[GroupIndex]);
                    基准Y[0][1].Value = AxisX.DotFlag(2) && AxisYx[0].DotFlag(2) && AxisZ.DotFlag(2);//基准2到位
                }
                YK_Controler.Dot_Run(AxisX, AxisYx[1], AxisZ, 0, true, 3, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[1], 基准X[1][0].Value, YK_Controler.Groups[GroupIndex]);
                基准Y[1][0].Value = AxisX.DotFlag(3) && AxisYx[1].DotFlag(3) && AxisZ.DotFlag(3);//基准3到位
                if (IsDoublePanle)
                {
                    YK_Controler.Dot_Run(AxisX, AxisYx[1], AxisZ, 0, true, 4, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[1], 基准X[1][1].Value, YK_Controler.Groups[GroupIndex]);
                    基准Y[1][1].Value = AxisX.DotFlag(4) && AxisYx[1].DotFlag(4) && AxisZ.DotFlag(4);//基准4到位
                }
                // The detection and FOF dots use the Y axis and interlock selected by AxisY_Num,
                // so they follow whichever platform was last selected.
                YK_Controler.Dot_Run(AxisX, AxisYx[AxisY_Num], AxisZ, 0, true, 5, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[AxisY_Num], 检测X[0].Value, YK_Controler.Groups[GroupIndex]);
                检测Y[0].Value = AxisX.DotFlag(5) && AxisYx[AxisY_Num].DotFlag(5) && AxisZ.DotFlag(5);//检测到位
                YK_Controler.Dot_Run(AxisX, AxisYx[AxisY_Num], AxisZ, 0, true, 6, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[AxisY_Num], 检测X[1].Value, YK_Controler.Groups[GroupIndex]);
                检测Y[1].Value = AxisX.DotFlag(6) && AxisYx[AxisY_Num].DotFlag(6) && AxisZ.DotFlag(6);//检测到位
                if (IsFOF)
                {
                    YK_Controler.Dot_Run(AxisX, AxisYx[AxisY_Num], AxisZ, 0, true, 7, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[AxisY_Num], FOF检测X[0].Value, YK_Controler.Groups[GroupIndex]);
                    FOF检测Y[0].Value = AxisX.DotFlag(7) && AxisYx[AxisY_Num].DotFlag(7) && AxisZ.DotFlag(7);//FOF检测到位
                    YK_Controler.Dot_Run(AxisX, AxisYx[AxisY_Num], AxisZ, 0, true, 8, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[AxisY_Num], FOF检测X[1].Value, YK_Controler.Groups[GroupIndex]);
                    FOF检测Y[1].Value = AxisX.DotFlag(8) && AxisYx[AxisY_Num].DotFlag(8) && AxisZ.DotFlag(8);//FOF检测到位
                }

                // Pick and place moves on each Y axis use that platform's own interlock and the
                // same Z-height limit.
                YK_Controler.Dot_PRun(AxisYx[0], 11, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0] && (AxisZ.Position <= AxisZ.DotPosition[0]), 取料位置X[0].Value, false);//生产位置
                取料位置Y[0].Value = AxisYx[0].DotFlag(11);
                YK_Controler.Dot_PRun(AxisYx[0], 12, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0] && (AxisZ.Position <= AxisZ.DotPosition[0]), 放料位置X[0].Value, false);//生产位置
                放料位置Y[0].Value = AxisYx[0].DotFlag(12);
                YK_Controler.Dot_PRun(AxisYx[1], 11, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[1] && (AxisZ.Position <= AxisZ.DotPosition[0]), 取料位置X[1].Value, false);//生产位置
                取料位置Y[1].Value = AxisYx[1].DotFlag(11);
                YK_Controler.Dot_PRun(AxisYx[1], 12, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[1] && (AxisZ.Position <= AxisZ.DotPosition[0]), 放料位置X[1].Value, false);//生产位置
                放料位置Y[1].Value = AxisYx[1].DotFlag(12);


                if (IsUV)
                {
                    // Each side chooses between a Y-axis move and the toggle of its platform axis,
                    // depending on whether that 平台 entry has Axiss.
                    if (平台[0].Axiss == null)
                    {
                        YK_Controler.Dot_PRun(AxisYx[0], 10, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0] && (AxisZ.Position <= AxisZ.DotPosition[0]), 固化位置X[0].Value, false);
                        固化位置Y[0].Value = AxisYx[0].DotFlag(10);
                    }
                    else
                    {
                        ushort Num = YK_Controler.Card.Axis[平台[0].Axiss[0]].DotFlag(1) ? (ushort)0 : (ushort)1;
                        YK_Controler.Dot_PRun(YK_Controler.Card.Axis[平台[0].Axiss[0]], Num, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1], 固化位置X[0].Value, false);
                        固化位置Y[0].Value = YK_Controler.Card.Axis[平台[0].Axiss[0]].DotFlag(1);
                    }
                    if (平台[1].Axiss == null)
                    {
                        YK_Controler.Dot_PRun(AxisYx[1], 10, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[1] && (AxisZ.Position <= AxisZ.DotPosition[0]), 固化位置X[1].Value, false);
                        固化位置Y[1].Value = AxisYx[1].DotFlag(10);
                    }
                    else
                    {
                        ushort Num = YK_Controler.Card.Axis[平台[1].Axiss[0]].DotFlag(1) ? (ushort)0 : (ushort)1;
                        YK_Controler.Dot_PRun(YK_Controler.Card.Axis[平台[1].Axiss[0]], Num, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1], 固化位置X[1].Value, false);
                        固化位置Y[1].Value = YK_Controler.Card.Axis[平台[1].Axiss[0]].DotFlag(1);
                    }
                }
            }
            // The Z wait move needs no platform interlock, since it only sends Z to dot 0.
            YK_Controler.Dot_PRun(AxisZ, 0, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1], Z轴等待X.Value, false);
            Z轴等待Y.Value = AxisZ.DotFlag(0);
            // The Z dispense move is allowed only while X lies within half of PlatformWidth of a
            // reference X. Example: L基准X[0] = 100 and PlatformWidth = 60 allow X from 70 to 130.
            if (IsDoubleY)
                YK_Controler.Dot_PRun(AxisZ, 10, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && ((AxisX.Position >= L基准X[0].Value - PlatformWidth / 2 && AxisX.Position <= L基准X[0].Value + PlatformWidth / 2) || (AxisX.Position >= L基准X[1].Value - PlatformWidth / 2 && AxisX.Position <= L基准X[1].Value + PlatformWidth / 2)), Z轴点胶X.Value, false);
            else
                YK_Controler.Dot_PRun(AxisZ, 10, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && (AxisX.Position >= L基准X[0].Value - PlatformWidth / 2 && AxisX.Position <= L基准X[0].Value + PlatformWidth / 2), Z轴点胶X.Value, false);
            // Each Y link mirrors the axis dot flags on every call, whether or not a move was
            // commanded.
            Z轴点胶Y.Value = AxisZ.DotFlag(10);
            // Wipe and purge positions move X and Z only, to dots 13 and 14.
            YK_Controler.Dot_Run(AxisX, AxisZ, 0, true, 13, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1], 擦胶位置X.Value);
            擦胶位置Y.Value = AxisX.DotFlag(13) && AxisZ.DotFlag(13);
            YK_Controler.Dot_Run(AxisX, AxisZ, 0, true, 14, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1], 排胶位置X.Value);
            排胶位置Y.Value = AxisX.DotFlag(14) && AxisZ.DotFlag(14);
            /***点胶机***/
            if (Data.PLC.DF(Go) && GoCount > 0 && Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[AxisY_Num])
            {
                // For the motion-like types, dot 15 becomes the instruction's coordinates plus
                // OriginPos, with the selected X and Y offset but no Z offset. The other listed
                // types and any type not listed leave dot 15 as it was.
                switch (Go_Type)
                {
                    case DJ_Type.Move:
                    case DJ_Type.移动:
                    case DJ_Type.起始点:
                    case DJ_Type.直线:
                    case DJ_Type.多段线:
                    case DJ_Type.组合直线:
                    case DJ_Type.三点圆弧:
                    case DJ_Type.圆心圆弧:
                    case DJ_Type.曲线:
                    case DJ_Type.定位拍照:
                    case DJ_Type.视觉检测:
                        // Example: Go_X = 5, OriginPos.X = 80 and offset X = 1.2 put X dot 15 at
                        // 86.2.
                        var MoveOff = new XYPosition { X = MoveOffset.X[Go_MoveOffsetSelect], Y = MoveOffset.Y[Go_MoveOffsetSelect] };
                        AxisX.DotPosition[15] = Go_X(Go_Num) + OriginPos.X + MoveOff.X;
                        AxisY.DotPosition[15] = Go_Y(Go_Num) + OriginPos.Y + MoveOff.Y;
                        AxisZ.DotPosition[15] = Go_Z(Go_Num) + OriginPos.Z;
                        break;
                    case DJ_Type.无:
                        break;
                    case DJ_Type.初始化:
                        break;
                    case DJ_Type.移动选择:
                        break;
                    case DJ_Type.结束点:
                        break;
                    case DJ_Type.轴运行:
                        break;
                    case DJ_Type.轴停止:
                        break;
                    case DJ_Type.定位计算:
                        break;

                }
            }
            // Go is the input of this dot-15 move, so the target set above is used as soon as Go
            // is seen.
            if (IsDoubleY)
                YK_Controler.Dot_Run(AxisX, AxisYx[AxisY_Num], AxisZ, 0, true, 15, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1], Go, YK_Controler.Groups[GroupIndex]);
            else
                YK_Controler.Dot_Run(AxisX, AxisY, AxisZ, 0, true, 15, Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1], Go, YK_Controler.Groups[GroupIndex]);

            /***平台***/
            //路径ON（OFF）//
            if (Data.PLC.DF(路径测试X.Value) && 单元启用HR.Value && Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0] && 互锁标志[1])
            {
                // Looks for the first panel whose vacuum valve is on, in the order A0, A1, B0, B1,
                // limited to the panels the configuration has. It then selects that platform and
                // panel.
                bool run = false;
                if (IsDoublePanle)
                {
                    if (IsDoubleY)
                    {
                        if (平台[0].Panel[0].Vacuum.Valve)
                        {
                            AxisY_Num = 0;
                            PanleAB = 0;
                            run = true;
                        }
                        else if (平台[0].Panel[1].Vacuum.Valve)
                        {
                            AxisY_Num = 0;
                            PanleAB = 1;
                            run = true;
                        }
                        else if (平台[1].Panel[0].Vacuum.Valve)
                        {
                            AxisY_Num = 1;
                            PanleAB = 0;
                            run = true;
                        }
                        else if (平台[1].Panel[1].Vacuum.Valve)
                        {
                            AxisY_Num = 1;
                            PanleAB = 1;
                            run = true;
                        }
                    }
                    else
                    {
                        if (平台[0].Panel[0].Vacuum.Valve)
                        {
                            AxisY_Num = 0;
                            PanleAB = 0;
                            run = true;
                        }
                        else if (平台[0].Panel[1].Vacuum.Valve)
                        {
                            AxisY_Num = 0;
                            PanleAB = 1;
                            run = true;
                        }
                    }
                }
                else
                {

                    if (IsDoubleY)
                    {
                        if (平台[0].Panel[0].Vacuum.Valve)
                        {
                            AxisY_Num = 0;
                            PanleAB = 0;
                            run = true;
                        }
                        else if (平台[1].Panel[0].Vacuum.Valve)
                        {
                            AxisY_Num = 1;
                            PanleAB = 0;
                            run = true;
                        }
                    }
                    else
                    {
                        if (平台[0].Panel[0].Vacuum.Valve)
                        {
                            AxisY_Num = 0;
                            PanleAB = 0;
                            run = true;
                        }
                    }
                }
                // Marking the panel 视觉匹配中 and raising 点胶运行 hands the run to DJ on this same call.
                if (run)
                {
                    平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中;
                    点胶运行 = true;
                }
            }
            //检测打开的面板在哪个Y轴上//

            /***擦胶***/
            if (Data.PLC.DF(擦胶X.Value) && Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1])
            {
                // A manual start leaves the wipe paused. Needle_CJ holds at its step 3 until the
                // pause is released.
                擦胶运行 = true;
                擦胶暂停 = true;
            }

            /***校准***/
            //A校准
            /***治具测试***/
            if (Data.PLC.DF(校准X[0].Value) && Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[0])
            {
                // Each calibration start needs the other runs idle and its own platform interlock.
                // JZ then clears the flag when it finishes.
                校准运行[0] = true;
            }
            //B校准
            if (IsDoubleY)
            {
                /***治具测试***/
                if (Data.PLC.DF(校准X[1].Value) && Data.PLC.Manual[ProgramNum] && Data.PLC.回零完成[ProgramNum] && !点胶运行 && !擦胶运行 && !校准运行[0] && !校准运行[1] && 互锁标志[1])
                {
                    校准运行[1] = true;
                }
            }

            /***擦胶机***/
            if (IsJetValve) Jet_CJ(AxisX, AxisZ, Data.PLC.Wait[ProgramNum], YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], ref 擦胶运行);
            else Needle_CJ(AxisX, AxisZ, Data.PLC.Wait[ProgramNum], YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], ref 擦胶运行);
            /***点胶流程***/
            if (AxisYx.Count == 0 && !IsDoubleY)//单Y
            {
                // DJ gets 点胶运行 and the Y axis of the selected platform. JZ is enabled only in
                // Manual mode.
                DJ(AxisX, AxisY, AxisZ, YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], ref 点胶运行);
                /*治具测试*/
                JZ(0, AxisX, AxisY, AxisZ, (YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum] && Data.PLC.Manual[ProgramNum]), ref 校准运行[0]);
            }
            else if (AxisYx.Count == 2 && IsDoubleY)//双Y
            {
                // In double-Y mode DJ follows AxisY_Num, while each JZ is tied to its own platform
                // axis.
                DJ(AxisX, AxisYx[AxisY_Num], AxisZ, YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum], ref 点胶运行);
                /*治具测试*/
                JZ(0, AxisX, AxisYx[0], AxisZ, (YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum] && Data.PLC.Manual[ProgramNum]), ref 校准运行[0]);
                // Calling JZ twice here uses eight Tim slots, four per call, against four in
                // single-Y mode.
                JZ(1, AxisX, AxisYx[1], AxisZ, (YK_Controler.Card.EmgTime.Out && Data.PLC.回零完成[ProgramNum] && Data.PLC.Manual[ProgramNum]), ref 校准运行[1]);
            }
        }
        /// <summary>
        /// 点胶机气缸动作
        /// </summary>
        private void Cylinder()
        {
            /*擦胶气缸*/
            if (IsCJCylinder)
            {
                // The single sensor is given as the on input and its inverse as the off input.
                // 擦胶气缸Y then mirrors the cylinder's Valve.
                擦胶气缸.Ex_S(Data.PLC.Manual[ProgramNum], 擦胶气缸X.Value, 擦胶气缸Sensor.Value, !擦胶气缸Sensor.Value, 2, 2, YK_Controler.Card.EmgTime.Out, 200, 80, Data.Mem.Cylinder.Cylinder_Type.四阀);
                擦胶气缸Y.Value = 擦胶气缸.Valve;
            }

            /*UV气缸*/
            if (IsUV && IsUVCylinder)
            {
                // Each UV cylinder is driven from its command input and two sensors, and its
                // output mirrors Valve. Side B is included only in double-Y mode.
                UVCylinder[0].Ex_S(Data.PLC.Manual[ProgramNum], 固化升降X[0].Value, 固化升降Sensor1[0].Value, 固化升降Sensor2[0].Value, 2, 2, YK_Controler.Card.EmgTime.Out, 200, 80, Data.Mem.Cylinder.Cylinder_Type.四阀);
                固化升降Y[0].Value = UVCylinder[0].Valve;
                if (IsDoubleY)
                {
                    UVCylinder[1].Ex_S(Data.PLC.Manual[ProgramNum], 固化升降X[1].Value, 固化升降Sensor1[1].Value, 固化升降Sensor2[1].Value, 2, 2, YK_Controler.Card.EmgTime.Out, 200, 80, Data.Mem.Cylinder.Cylinder_Type.四阀);
                    固化升降Y[1].Value = UVCylinder[1].Valve;
                }
            }
            /*平台气缸*/
            if (IsPlatformCylinder)
            {
                // Each platform's lifting cylinder is driven the same way. Its Valve is also what
                // the vacuum alarm handling in Vacuum switches off.
                平台[0].Cylinder[0].Ex_S(Data.PLC.Manual[ProgramNum], 平台升降X[0].Value, 平台升降Sensor1[0].Value, 平台升降Sensor2[0].Value, 2, 2, YK_Controler.Card.EmgTime.Out, 200, 80, Data.Mem.Cylinder.Cylinder_Type.四阀);
                平台升降Y[0].Value = 平台[0].Cylinder[0].Valve;
                if (IsDoubleY)
                {
                    平台[1].Cylinder[0].Ex_S(Data.PLC.Manual[ProgramNum], 平台升降X[1].Value, 平台升降Sensor1[1].Value, 平台升降Sensor2[1].Value, 2, 2, YK_Controler.Card.EmgTime.Out, 200, 80, Data.Mem.Cylinder.Cylinder_Type.四阀);
                    平台升降Y[1].Value = 平台[1].Cylinder[0].Valve;
                }
            }
        }
        /// <summary>
        /// 点胶机真空控制
        /// </summary>
        private void Vacuum()
        {
            /***A平台***/
            平台[0].Panel[0].Vacuum.Ex(Data.PLC.空跑模式.Value, Data.PLC.Manual[ProgramNum], 平台真空X[0][0].Value, 平台真空Sensor[0][0].Value, 2, 2, 20, YK_Controler.Card.EmgTime.Out, 200, true);
            // Y_Keep is set again on every call for the controller output of each vacuum hole in
            // use.
            YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA1YNo].Y_Keep = true;
            平台真空Y[0][0].Value = 平台[0].Panel[0].Vacuum.Valve;
            // The 平台真空Y link carries the valve state even in 空跑模式. The Y_Out link carries it only
            // when 空跑模式 is off.
            平台真空Y_Out[0][0].Value = (平台[0].Panel[0].Vacuum.Valve && !Data.PLC.空跑模式.Value);
            // When both ALMOnRst and ALM_On are set, the panel releases its vacuum and the alarm
            // flag is cleared. With a platform cylinder, the cylinder valve drops. If that
            // cylinder is On on a double-panel platform, the other panel is released too.
            if (平台[0].Panel[0].Vacuum.ALMOnRst && 平台[0].Panel[0].Vacuum.ALM_On)
            {
                平台[0].Panel[0].Vacuum.Valve = false;
                平台[0].Panel[0].Vacuum.ALM_On = false;
                if (IsPlatformCylinder)
                {
                    if (IsDoublePanle)
                    {
                        if (平台[0].Cylinder[0].On)
                        {
                            平台[0].Panel[1].Vacuum.Valve = false;
                            平台[0].Panel[1].Vacuum.ALM_On = false;
                        }
                    }
                    平台[0].Cylinder[0].Valve = false;
                }
            }
            //20200103 关红色面板 黑色面板不自动关
            if (IsDoublePanle)
            {
                平台[0].Panel[1].Vacuum.Ex(Data.PLC.空跑模式.Value, Data.PLC.Manual[ProgramNum], 平台真空X[0][1].Value, 平台真空Sensor[0][1].Value, 2, 2, 20, YK_Controler.Card.EmgTime.Out, 200, true);
                YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumA2YNo].Y_Keep = true;
                // Applied after panel 1's own Ex call, so it overrides whatever that call set.
                if (DoubleToOne)
                {
                    平台[0].Panel[1].Vacuum.Valve = 平台[0].Panel[0].Vacuum.Valve;
                    平台[0].Panel[1].Vacuum.ValveEx = 平台[0].Panel[0].Vacuum.ValveEx;
                }
                平台真空Y[0][1].Value = 平台[0].Panel[1].Vacuum.Valve;
                平台真空Y_Out[0][1].Value = (平台[0].Panel[1].Vacuum.Valve && !Data.PLC.空跑模式.Value);
                // The shared break output is on while either panel's ValveEx is on and 空跑模式 is
                // off.
                平台真空破坏Y[0].Value = ((平台[0].Panel[0].Vacuum.ValveEx || 平台[0].Panel[1].Vacuum.ValveEx) && !Data.PLC.空跑模式.Value);
                if (平台[0].Panel[1].Vacuum.ALMOnRst && 平台[0].Panel[1].Vacuum.ALM_On)
                {
                    平台[0].Panel[1].Vacuum.Valve = false;
                    平台[0].Panel[1].Vacuum.ALM_On = false;
                    if (IsPlatformCylinder)
                    {
                        if (平台[0].Cylinder[0].On)
                        {
                            平台[0].Panel[0].Vacuum.Valve = false;
                            平台[0].Panel[0].Vacuum.ALM_On = false;
                        }
                        平台[0].Cylinder[0].Valve = false;
                    }
                }
            }
            else
                平台真空破坏Y[0].Value = (平台[0].Panel[0].Vacuum.ValveEx && !Data.PLC.空跑模式.Value);
            /***B平台***/
            if (IsDoubleY)
            {
                平台[1].Panel[0].Vacuum.Ex(Data.PLC.空跑模式.Value, Data.PLC.Manual[ProgramNum], 平台真空X[1][0].Value, 平台真空Sensor[1][0].Value, 2, 2, 20, YK_Controler.Card.EmgTime.Out, 200, true);
                // Side B repeats side A's handling with the B output numbers, including the
                // release of both panels when the cylinder is On.
                YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB1YNo].Y_Keep = true;
                平台真空Y[1][0].Value = 平台[1].Panel[0].Vacuum.Valve;
                平台真空Y_Out[1][0].Value = (平台[1].Panel[0].Vacuum.Valve && !Data.PLC.空跑模式.Value);
                if (平台[1].Panel[0].Vacuum.ALMOnRst && 平台[1].Panel[0].Vacuum.ALM_On)
                {
                    平台[1].Panel[0].Vacuum.Valve = false;
                    平台[1].Panel[0].Vacuum.ALM_On = false;
                    if (IsPlatformCylinder)
                    {
                        if (IsDoublePanle)
                        {
                            if (平台[1].Cylinder[0].On)
                            {
                                平台[1].Panel[1].Vacuum.Valve = false;
                                平台[1].Panel[1].Vacuum.ALM_On = false;
                            }
                        }
                        平台[1].Cylinder[0].Valve = false;
                    }
                }

                if (IsDoublePanle)
                {
                    //20200103 关红色面板 黑色面板不自动关
                    平台[1].Panel[1].Vacuum.Ex(Data.PLC.空跑模式.Value, Data.PLC.Manual[ProgramNum], 平台真空X[1][1].Value, 平台真空Sensor[1][1].Value, 2, 2, 20, YK_Controler.Card.EmgTime.Out, 200, true);
                    // DoubleToOne and the shared break output work on side B as they do on side A.
                    YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumB2YNo].Y_Keep = true;
                    if (DoubleToOne)
                    {
                        平台[1].Panel[1].Vacuum.Valve = 平台[1].Panel[0].Vacuum.Valve;
                        平台[1].Panel[1].Vacuum.ValveEx = 平台[1].Panel[0].Vacuum.ValveEx;
                    }
                    平台真空Y[1][1].Value = 平台[1].Panel[1].Vacuum.Valve;
                    平台真空Y_Out[1][1].Value = (平台[1].Panel[1].Vacuum.Valve && !Data.PLC.空跑模式.Value);
                    平台真空破坏Y[1].Value = ((平台[1].Panel[0].Vacuum.ValveEx || 平台[1].Panel[1].Vacuum.ValveEx) && !Data.PLC.空跑模式.Value);
                    if (平台[1].Panel[1].Vacuum.ALMOnRst && 平台[1].Panel[1].Vacuum.ALM_On)
                    {
                        平台[1].Panel[1].Vacuum.Valve = false;
                        平台[1].Panel[1].Vacuum.ALM_On = false;
                        if (IsPlatformCylinder)
                        {
                            if (平台[1].Cylinder[0].On)
                            {
                                平台[1].Panel[0].Vacuum.Valve = false;
                                平台[1].Panel[0].Vacuum.ALM_On = false;
                            }
                            平台[1].Cylinder[0].Valve = false;
                        }
                    }
                }
                else
                    平台真空破坏Y[1].Value = (平台[1].Panel[0].Vacuum.ValveEx && !Data.PLC.空跑模式.Value);
            }
        }
        /// <summary>
        /// 喷射阀擦胶机（卷到底电机才停）
        /// </summary>
        public virtual void Jet_CJ(YK_Axis AxisX, YK_Axis AxisZ, bool Wait, bool EN, ref bool Run)
        {
            // This routine uses one Tim slot. Run is passed by ref, so clearing it here also
            // clears the caller's 擦胶运行.
            Data.PLC.Tim_Internal = true;
            if (!EN) Run = false;
            // When DN reports on Run, the valve flag and DotBusy are cleared.
            if (Data.PLC.DN(Run))
            {
                点胶_ON = false;
                Data.PLC.DotBusy = false;
            }
            if (!Run) 擦胶流程.U.FixedElementField = 0;
            // A start needs Run, an idle sequence, the motor stopped and the door closed. It
            // resets the stroke counter and bumps 卷带计数. Example: with D卷带计数 = 3, every third start
            // restarts the motor, if the unit and output are enabled.
            if (Run && 擦胶流程.U.FixedElementField == 0 && !擦胶电机 && Data.PLC.DoorClose[ProgramNum])
            {
                计数 = 0;
                卷带计数 = 卷带计数 + 1;
                if (卷带计数 >= D卷带计数.Value)
                {
                    卷带计数 = 0;
                    if (单元启用HR.Value && 出胶有效HR.Value && !Data.PLC.空跑模式.Value)//单元启用
                    {
                        EncTemp = ClothEncReal;
                        擦胶电机 = true;
                        擦胶流程[10] = true;
                    }
                }
                // DotBusy is raised only in Manual mode with no calibration running.
                Data.PLC.DotBusy = Data.PLC.Manual[ProgramNum] && !校准运行[0] && !校准运行[1];
                擦胶流程[0] = true;
            }
            // Step 0 lifts Z to dot 0 and starts the spray if enabled. On arrival it branches to
            // step 6 when 擦胶吐胶 is set, and to step 1 otherwise.
            if ((擦胶流程[0]) && Run && EN && !Wait)
            {
                YK_Controler.DotMove(AxisZ, 0);
                喷液_ON = 单元启用HR.Value && 出胶有效HR.Value && !Data.PLC.空跑模式.Value && D喷液时间.Value > 0;
                if (AxisZ.DotFlag(0))//引导轴回零位
                {
                    擦胶流程[0] = false;
                    if (擦胶吐胶) 擦胶流程[6] = true;//吐出
                    else 擦胶流程[1] = true;//擦拭
                }
            }
            if (IsCJCylinder)
            {
                // Step 1 retracts the cylinder and moves X to one end of the stroke. Example: L擦胶X
                // = 200 and D擦胶距离 = 10 give 195. It goes on only once the spray has ended and the
                // cylinder is Off.
                if ((擦胶流程[1]) && Run && EN && !Wait)
                {
                    擦胶气缸.Valve = false;//气缸退回至擦拭位
                    AxisX.DotPosition[15] = L擦胶X.Value - D擦胶距离.Value / 2;
                    YK_Controler.DotMove(AxisX, 15);

                    if (AxisX.DotFlag(15) && !喷液_ON && 擦胶气缸.Off)
                    {
                        擦胶流程[1] = false;
                        擦胶流程[2] = true;
                    }
                }
            }
            else
            {
                // Without a cylinder, step 1 waits only for X and for the spray to end.
                if ((擦胶流程[1]) && Run && EN && !Wait)
                {
                    AxisX.DotPosition[15] = L擦胶X.Value - D擦胶距离.Value / 2;
                    YK_Controler.DotMove(AxisX, 15);

                    if (AxisX.DotFlag(15) && !喷液_ON)
                    {
                        擦胶流程[1] = false;
                        擦胶流程[2] = true;
                    }
                }
            }
            // Stops the motor once the encoder has moved D卷带距离 past EncTemp.
            if (擦胶电机 && ClothEncReal > (EncTemp + D卷带距离.Value)) 擦胶电机 = false;  //超出加强膜卷到底后电机置false
            // The reminder alarm is raised while the motor runs and ClothEncReal has reached a
            // positive D提醒距离.
            if (擦胶电机 && ClothEncReal >= D提醒距离.Value && D提醒距离.Value > 0 && !Data.PLC.空跑模式.Value) Data.PLC.Alm[Data.Main.AlmControler.AlmType.无尘布更换提醒, (byte)GroupIndex] = !Data.PLC.空跑模式.Value;
            if (IsCJCylinder)
            {
                // Step 2 waits for the motor to stop, then lowers Z to dot 13 and, with a
                // cylinder, extends it too.
                if ((擦胶流程[2]) && Run && EN && !Wait && !擦胶电机)
                {
                    YK_Controler.DotMove(AxisZ, 13);
                    擦胶气缸.Valve = true;//擦笔下降至擦拭位
                    if (AxisZ.DotFlag(13) && 擦胶气缸.On)
                    {
                        擦胶流程[2] = false;
                        擦胶流程[3] = true;
                    }
                }
            }
            else
            {
                if ((擦胶流程[2]) && Run && EN && !Wait && !擦胶电机)
                {
                    YK_Controler.DotMove(AxisZ, 13);

                    if (AxisZ.DotFlag(13))
                    {
                        擦胶流程[2] = false;
                        擦胶流程[3] = true;
                    }
                }
            }
            // Step 3 moves X to the other end of the stroke, for example 205 with the numbers
            // above.
            if (擦胶流程[3] && Run && EN && !Wait)
            {
                AxisX.DotPosition[15] = L擦胶X.Value + D擦胶距离.Value / 2;
                YK_Controler.DotMove(AxisX, 15);

                if (AxisX.DotFlag(15))
                {
                    擦胶流程[3] = false;
                    擦胶流程[4] = true;
                }
            }
            // Each return to the start end counts one stroke. Example: D擦胶次数 = 3 gives three round
            // trips before step 5. A value of 0 still allows one trip, since 1 >= 0.
            if (擦胶流程[4] && Run && EN && !Wait)
            {
                AxisX.DotPosition[15] = L擦胶X.Value - D擦胶距离.Value / 2;
                YK_Controler.DotMove(AxisX, 15);

                if (AxisX.DotFlag(15))
                {
                    计数 = 计数 + 1;
                    if (计数 >= D擦胶次数.Value)
                    {
                        擦胶流程[4] = false;
                        擦胶流程[5] = true;
                    }
                    else
                    {
                        擦胶流程[4] = false;
                        擦胶流程[3] = true;
                    }
                }
            }
            if (IsCJCylinder)
            {
                // Step 5 lifts Z, retracts the cylinder and ends the run by clearing Run.
                if ((擦胶流程[5]) && Run && EN && !Wait)
                {
                    YK_Controler.DotMove(AxisZ, 0);
                    擦胶气缸.Valve = false;//气缸退回至原点
                    if (AxisZ.DotFlag(0) && 擦胶气缸.Off)
                    {
                        擦胶流程[5] = false;
                        Run = false;
                    }
                }
            }
            else
            {
                if ((擦胶流程[5]) && Run && EN && !Wait)
                {
                    YK_Controler.DotMove(AxisZ, 0);

                    if (AxisZ.DotFlag(0))
                    {
                        擦胶流程[5] = false;
                        Run = false;
                    }
                }
            }
            //吐出
            if (擦胶流程[6] && Run && EN && !Wait)
            {
                //1.X轴移动至排胶孔上方
                YK_Controler.DotMove(AxisX, 14);
                // Step 6 begins the purge path by moving X to dot 14.
                if (AxisX.DotFlag(14))
                {
                    擦胶流程[6] = false;
                    擦胶流程[7] = true;
                }
            }
            // Step 7 lowers Z to dot 14.
            if (擦胶流程[7] && Run && EN && !Wait)
            {
                //2.spin下降
                YK_Controler.DotMove(AxisZ, 14);
                if (AxisZ.DotFlag(14))
                {
                    擦胶流程[7] = false;
                    擦胶流程[8] = true;
                }
            }
            // Step 8 clears 擦胶吐胶, so the next pass through step 0 goes to wiping. It opens the
            // valve only if D排胶时间 is above 0, and it does not check Run, EN or Wait.
            if (擦胶流程[8])
            {
                擦胶吐胶 = false;
                //3.PPG出胶
                点胶_ON = D排胶时间.Value > 0;//出胶用到该参数，顺便放标志以便外部逻辑指定
                擦胶流程[8] = false;
                擦胶流程[9] = true;

            }
            //计时器
            Data.PLC.T[Data.PLC.InternalTimAddr + 0].Tim(擦胶流程[9], (uint)D排胶时间.Value, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            // The slot runs for D排胶时间 while step 9 holds. When it runs out, the valve closes and
            // the sequence returns to step 0, so a purge is followed by a full wipe.
            if (Data.PLC.T[Data.PLC.InternalTimAddr + 0].Out)
            {
                点胶_ON = false;
                擦胶流程[9] = false;
                擦胶流程[0] = true;
            }
            Data.PLC.Tim_Internal = false;
            Data.PLC.InternalTimAddr++;
        }
        /// <summary>
        /// 针头擦胶机（卷到底电机才停）
        /// </summary>
        public virtual void Needle_CJ(YK_Axis AxisX, YK_Axis AxisZ, bool Wait, bool EN, ref bool Run)
        {
            // This routine uses two Tim slots, and Run is shared by ref with 擦胶运行.
            Data.PLC.Tim_Internal = true;
            if (!EN) Run = false;
            if (Data.PLC.DN(Run))
            {
                点胶_ON = false;
                Data.PLC.DotBusy = false;
            }

            if (!Run) 擦胶流程.U.FixedElementField = 0;

            // The start has the same conditions as Jet_CJ, without the counters or the motor
            // start.
            if (Run && 擦胶流程.U.FixedElementField == 0 && !擦胶电机 && Data.PLC.DoorClose[ProgramNum])
            {
                Data.PLC.DotBusy = Data.PLC.Manual[ProgramNum] && !校准运行[0] && !校准运行[1];
                擦胶流程[0] = true;
            }
            if (IsCJCylinder)
            {
                // Step 0 lifts Z and, with a cylinder, retracts it before X moves.
                if ((擦胶流程[0]) && Run && EN && !Wait)
                {
                    擦胶气缸.Valve = false;//气缸退回至原点
                    YK_Controler.DotMove(AxisZ, 0);

                    if (AxisZ.DotFlag(0) && 擦胶气缸.Off)
                    {
                        擦胶流程[0] = false;
                        擦胶流程[1] = true;
                    }
                }
            }
            else
            {
                if ((擦胶流程[0]) && Run && EN && !Wait)
                {
                    YK_Controler.DotMove(AxisZ, 0);
                    if (AxisZ.DotFlag(0))
                    {
                        擦胶流程[0] = false;
                        擦胶流程[1] = true;
                    }
                }
            }
            // Step 1 moves X to the wipe position, dot 13.
            if (擦胶流程[1] && Run && EN && !Wait)//非阻塞
            {
                YK_Controler.DotMove(AxisX, 13);
                if (AxisX.DotFlag(13))
                {
                    擦胶流程[1] = false;
                    擦胶流程[2] = true;
                }
            }
            if (IsCJCylinder)
            {
                // Step 2 lowers Z to dot 13, then extends the cylinder. Once the cylinder is On it
                // starts the spray and goes to step 3.
                if ((擦胶流程[2]) && Run && EN && !Wait)
                {
                    YK_Controler.DotMove(AxisZ, 13);
                    if (AxisZ.DotFlag(13))
                    {
                        擦胶气缸.Valve = true;//擦笔下降至擦拭位
                        if (擦胶气缸.On)
                        {
                            喷液_ON = 单元启用HR.Value && 出胶有效HR.Value && !Data.PLC.空跑模式.Value && D喷液时间.Value > 0;
                            擦胶流程[2] = false;
                            擦胶流程[3] = true;

                        }
                    }
                }
            }
            else
            {
                if ((擦胶流程[2]) && Run && EN && !Wait)
                {
                    YK_Controler.DotMove(AxisZ, 13);
                    if (AxisZ.DotFlag(13))
                    {
                        喷液_ON = 单元启用HR.Value && 出胶有效HR.Value && !Data.PLC.空跑模式.Value && D喷液时间.Value > 0;
                        擦胶流程[2] = false;
                        擦胶流程[3] = true;
                    }
                }
            }

            // True while any panel the configuration has is in 视觉匹配中.
            bool 平台标志;
            if (IsDoublePanle)
            {
                if (IsDoubleY)
                    平台标志 = (平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || 平台[0].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || 平台[1].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || 平台[1].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中);
                else
                    平台标志 = (平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || 平台[0].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中);
            }
            else
            {
                if (IsDoubleY)
                    平台标志 = (平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || 平台[1].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中);
                else
                    平台标志 = (平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中);
            }
            // The pause is released at step 3 only with Auto or 擦胶X on and a panel waiting for
            // vision.
            if (擦胶流程[3] && 擦胶暂停 && Run && EN && (Data.PLC.Auto[ProgramNum] || 擦胶X.Value) && !Wait && 平台标志) 擦胶暂停 = false;
            // Step 3 opens the valve for the purge unless 空跑模式 is set.
            if (擦胶流程[3] && Run && EN && !擦胶暂停 && !Wait)
            {
                if (!Data.PLC.空跑模式.Value) 点胶_ON = D排胶时间.Value > 0;//出胶用到该参数，顺便放标志以便外部逻辑指定
                擦胶流程[3] = false;
                擦胶流程[4] = true;
            }
            // The slot at InternalTimAddr runs for D排胶时间 while step 4 holds.
            Data.PLC.T[Data.PLC.InternalTimAddr].Tim(擦胶流程[4], (uint)D排胶时间.Value, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            // During step 4, Z is sent to L擦胶Z - 3, and DotMaxVel[15] is set to 20 for that dot.
            // The new speed stays in place for later dot-15 moves.
            if (擦胶流程[4] && Run && EN)
            {
                AxisZ.DotPosition[15] = L擦胶Z.Value - 3;
                AxisZ.DotMaxVel[15] = 20;
                YK_Controler.DotMove(AxisZ, 15);
            }
            // Once the slot runs out the valve closes. Step 5 begins when Z has reached the new
            // dot 15.
            if (擦胶流程[4] && Data.PLC.T[Data.PLC.InternalTimAddr].Out && Run && EN && !Wait)
            {
                点胶_ON = false;
                if (AxisZ.DotFlag(15))
                {
                    擦胶流程[4] = false;
                    擦胶流程[5] = true;
                }
            }
            // Slot +1 holds step 5 for a preset of 5 before Z lifts and the cylinder retracts.
            Data.PLC.T[Data.PLC.InternalTimAddr + 1].Tim(擦胶流程[5], 5, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            if (IsCJCylinder)
            {
                if (Data.PLC.T[Data.PLC.InternalTimAddr + 1].Out && Run && EN && !Wait)
                {
                    YK_Controler.DotMove(AxisZ, 0);
                    擦胶气缸.Valve = false;//气缸退回至原点
                    if (AxisZ.DotFlag(0) && 擦胶气缸.Off)
                    {
                        擦胶流程[5] = false;
                        擦胶流程[6] = true;
                    }
                }
            }
            else
            {
                if (Data.PLC.T[Data.PLC.InternalTimAddr + 1].Out && Run && EN && !Wait)
                {
                    YK_Controler.DotMove(AxisZ, 0);

                    if (AxisZ.DotFlag(0))
                    {
                        擦胶流程[5] = false;
                        擦胶流程[6] = true;
                    }
                }
            }
            // Step 6 ends the run and clears DotBusy. It restarts the motor if 空跑模式 is off and the
            // unit and output are enabled.
            if (擦胶流程[6] && Run && EN)
            {
                if (!Data.PLC.空跑模式.Value && 单元启用HR.Value && 出胶有效HR.Value) 擦胶电机 = true;
                Run = false;
                擦胶流程[6] = false;
                Data.PLC.DotBusy = false;
            }

            Data.PLC.Tim_Internal = false;
            Data.PLC.InternalTimAddr = Data.PLC.InternalTimAddr + 2;
        }
        /// <summary>
        /// 治具测试
        /// </summary>
        public virtual void JZ(int Num, YK_Axis AxisX, YK_Axis AxisY, YK_Axis AxisZ, bool EN, ref bool Run)
        {
            // This routine uses four Tim slots. Num selects both the step bits and the L基准 set.
            Data.PLC.Tim_Internal = true;
            if (!EN) Run = false;
            if (!Run) 校准流程[Num].U.FixedElementField = 0;//停止运行
            if (Data.PLC.DN(Run)) Data.PLC.DotBusy = false;//领完结果停止时取消忙碌
            // Both 上料 cylinders must be Off before JZ moves X and Y.
            bool 平台状态 = 上料[0].Cylinder[0].Off && 上料[1].Cylinder[0].Off;


            // DotBusy is raised for the whole calibration and cleared when DN reports on Run.
            if (Run && 校准流程[Num].U.FixedElementField == 0)
            {
                校准流程[Num][0] = true;
                Data.PLC.DotBusy = true;
            }
            // Step 0 lifts Z, then sets 擦胶运行 to start a wipe. Step 1 waits for that wipe to end
            // before moving.
            if (校准流程[Num][0] && Run && EN && !擦胶运行)
            {
                YK_Controler.DotMove(AxisZ, 0);

                if (AxisZ.DotFlag(0))
                {
                    擦胶运行 = true;
                    校准流程[Num][0] = false;
                    校准流程[Num][1] = true;
                }
            }
            // Step 1 moves X and Y together to the reference plus the relative offset.
            if (校准流程[Num][1] && Run && EN && 平台状态 && !擦胶运行)
            {
                AxisX.DotPosition[15] = L基准X[Num].Value + L基准相对X[Num].Value;
                AxisY.DotPosition[15] = L基准Y[Num].Value + L基准相对Y[Num].Value;

                YK_Controler.DotMove(AxisX, AxisY, 15, YK_Controler.Groups[GroupIndex]);
                if (AxisX.DotFlag(15) && AxisY.DotFlag(15))
                {
                    校准流程[Num][1] = false;
                    校准流程[Num][2] = true;
                }
            }
            // Step 2 lowers Z to the reference Z plus its relative offset.
            if (校准流程[Num][2] && Run && EN)
            {
                AxisZ.DotPosition[15] = L基准Z[Num].Value + L基准相对Z[Num].Value;
                YK_Controler.DotMove(AxisZ, 15);

                if (AxisZ.DotFlag(15))
                {
                    校准流程[Num][2] = false;
                    校准流程[Num][3] = true;
                }
            }
            // Slot +0 runs for a preset of 10 once X and Y are in position. The valve then opens
            // if D校准吐胶 is above 0.
            Data.PLC.T[Data.PLC.InternalTimAddr + 0].Tim(校准流程[Num][3] && AxisX.INP && AxisY.INP, 10, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            if (Data.PLC.T[Data.PLC.InternalTimAddr + 0].Out)
            {
                点胶_ON = D校准吐胶.Value > 0;
                校准流程[Num][3] = false;
                校准流程[Num][4] = true;
            }
            // Slot +1 keeps the valve open for D校准吐胶 while all three axes stay in position.
            Data.PLC.T[Data.PLC.InternalTimAddr + 1].Tim(校准流程[Num][4] && AxisX.INP && AxisZ.INP && AxisY.INP, (uint)D校准吐胶.Value, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            if (Data.PLC.T[Data.PLC.InternalTimAddr + 1].Out && Run && EN)
            {
                点胶_ON = false;
                校准流程[Num][4] = false;
                校准流程[Num][5] = true;
            }
            // Slot +2 adds a preset of 10 after the valve closes, then Z returns to dot 0.
            Data.PLC.T[Data.PLC.InternalTimAddr + 2].Tim(校准流程[Num][5], 10, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            if (Data.PLC.T[Data.PLC.InternalTimAddr + 2].Out && Run && EN)
            {
                YK_Controler.DotMove(AxisZ, 0);
                if (AxisZ.DotFlag(0))
                {
                    校准流程[Num][5] = false;
                    校准流程[Num][6] = true;
                }
            }
            // Steps 6 and 7 move back to the bare reference X, Y and Z, without the relative
            // offsets.
            if (校准流程[Num][6] && Run && EN && 平台状态)
            {
                AxisX.DotPosition[15] = L基准X[Num].Value;
                AxisY.DotPosition[15] = L基准Y[Num].Value;
                YK_Controler.DotMove(AxisX, AxisY, 15, YK_Controler.Groups[GroupIndex]);
                if (AxisX.DotFlag(15) && AxisY.DotFlag(15))
                {
                    校准流程[Num][6] = false;
                    校准流程[Num][7] = true;
                }
            }
            if (校准流程[Num][7] && Run && EN)
            {
                AxisZ.DotPosition[15] = L基准Z[Num].Value;
                YK_Controler.DotMove(AxisZ, 15);
                if (AxisZ.DotFlag(15))
                {
                    校准流程[Num][7] = false;
                    校准流程[Num][8] = true;
                }
            }
            // Slot +3 runs for a preset of 20 in position, then SetMan is called for CameraNum and
            // the routine moves to step 9.
            Data.PLC.T[Data.PLC.InternalTimAddr + 3].Tim(校准流程[Num][8] && AxisX.INP && AxisY.INP && AxisZ.INP, 20, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            if (Data.PLC.T[Data.PLC.InternalTimAddr + 3].Out)
            {
                Data.Main.Camera.SetMan(CameraNum, true, -1, -1, false, false, "");
                校准流程[Num][8] = false;
                校准流程[Num][9] = true;
            }

            // When GetMan goes false the results are read. Example: L基准相对X = 1.50 and Q_COL = 0.02
            // give 1.48. The run ends whether or not a result came back, and without one the
            // offsets stay unchanged.
            if (校准流程[Num][9] && Run && !Data.Main.Camera.GetMan(CameraNum))
            {
                List<QuintinAvision.VisionResult> Result = Data.Main.Camera.GetResult(CameraNum);
                if (Result.Count > 0)
                {
                    L基准相对X[Num].Value = L基准相对X[Num].Value - Result[0].Q_COL;
                    L基准相对Y[Num].Value = L基准相对Y[Num].Value - Result[0].Q_ROW;
                    校准流程[Num][9] = false;
                    Run = false;
                }
                else
                {
                    校准流程[Num][9] = false;
                    Run = false;
                }
            }
            Data.PLC.Tim_Internal = false;
            Data.PLC.InternalTimAddr = Data.PLC.InternalTimAddr + 4;
        }
        /// <summary>
        /// 点胶机点胶流程
        /// </summary>
        public virtual void DJ(YK_Axis AxisX, YK_Axis AxisY, YK_Axis AxisZ, bool EN, ref bool Run)
        {
            // DJ uses no Tim slots. Run is 点胶运行 passed by ref, and DJ_S step 5 waits for it to
            // clear.
            if (!EN) Run = false;
            if (Data.PLC.DFN(Run)) 点胶_ON = false;
            if (!Run) 点胶流程.U.FixedElementField = 0;//停止运行

            // A new run starts at step 0 and restarts St.
            if (Run && 点胶流程.U.FixedElementField == 0)
            {
                点胶流程[0] = true;
                St.Restart();
            }

            D点胶计时Show.Value = St.ElapsedMilliseconds;
            // Once elapsed time exceeds 4294967295 ms, the uint maximum, St is stopped and reset.
            if (St.ElapsedMilliseconds > 4.294967295e+9)
            {
                St.Stop();
                St.Reset();
            }

            if (点胶流程[0])
            {
                YK_Controler.DotMove(AxisZ, 0);

                if (AxisZ.DotFlag(0))
                {
                    点胶流程[0] = false;
                    点胶流程[1] = true;
                }
            }
            // Step 1 sets ALM_Code to 正常, then calls Run with the panel's CCDPos and 出胶有效HR. If
            // Run refuses because the group is busy, the step simply repeats on the next call.
            if (点胶流程[1]) //启动CCD,等待领结果结束
            {
                ALM_Code = DJ_ALM.正常;
                if (this.Run(平台[AxisY_Num].Panel[PanleAB].CCDPos, 出胶有效HR.Value))
                {
                    点胶流程[1] = false;
                    点胶流程[2] = true;
                }
            }
            // Step 2 waits until Busy drops. Each alarm code raises its own alarm for the group
            // and marks the panel 报警; every case then goes to step 3.
            if (点胶流程[2] && !Busy)//Robot点胶用
            {
                switch (ALM_Code)
                {
                    case DJ_ALM.角度偏差超范围:
                        Data.PLC.Alm[Data.Main.AlmControler.AlmType.视觉_角度超范围, (byte)GroupIndex] = true;
                        平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.报警;
                        点胶流程[2] = false;
                        点胶流程[3] = true;
                        break;
                    case DJ_ALM.检测点距离超范围:
                        Data.PLC.Alm[Data.Main.AlmControler.AlmType.视觉_检测点距离超范围, (byte)GroupIndex] = true;
                        平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.报警;
                        点胶流程[2] = false;
                        点胶流程[3] = true;
                        break;
                    case DJ_ALM.两个检测点重合:
                        Data.PLC.Alm[Data.Main.AlmControler.AlmType.视觉_两个检测点重合, (byte)GroupIndex] = true;
                        平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.报警;
                        点胶流程[2] = false;
                        点胶流程[3] = true;
                        break;
                    case DJ_ALM.检测失败:
                        Data.PLC.Alm[Data.Main.AlmControler.AlmType.视觉_检测失败, (byte)GroupIndex] = true;
                        平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.报警;
                        点胶流程[2] = false;
                        点胶流程[3] = true;
                        break;
                    case DJ_ALM.测高失败:
                        Data.PLC.Alm[Data.Main.AlmControler.AlmType.视觉_测高失败, (byte)GroupIndex] = true;
                        平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.报警;
                        点胶流程[2] = false;
                        点胶流程[3] = true;
                        break;
                    case DJ_ALM.指令执行错误:
                        Data.PLC.Alm[Data.Main.AlmControler.AlmType.视觉_指令执行错误, (byte)GroupIndex] = true;
                        平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.报警;
                        点胶流程[2] = false;
                        点胶流程[3] = true;
                        break;
                    case DJ_ALM.外部程序失败:
                        Data.PLC.Alm[Data.Main.AlmControler.AlmType.视觉_外部程序失败, (byte)GroupIndex] = true;
                        平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.报警;
                        点胶流程[2] = false;
                        点胶流程[3] = true;
                        break;
                    case DJ_ALM.无权限:
                        Data.PLC.Alm[Data.Main.AlmControler.AlmType.视觉_无权限, (byte)GroupIndex] = true;
                        平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.报警;
                        点胶流程[2] = false;
                        点胶流程[3] = true;
                        break;
                    case DJ_ALM.正常:
                        点胶流程[2] = false;
                        点胶流程[3] = true;
                        break;
                }
            }
            // Step 3 lifts Z to dot 0 once the group is idle and EN holds.
            if (点胶流程[3] && !Busy && EN)//Robot点胶用
            {
                YK_Controler.DotMove(AxisZ, 0);

                if (AxisZ.DotFlag(0))
                {
                    点胶流程[3] = false;
                    点胶流程[4] = true;
                }
            }
            // Step 4 sets the panel state afresh from its vacuum valve, whatever state step 2
            // left: 检测完成 if the valve is on, 空 if not. It then stops St and clears Run.
            if (点胶流程[4])
            {
                if (平台[AxisY_Num].Panel[PanleAB].Vacuum.Valve)
                    平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成;
                else
                    平台[AxisY_Num].Panel[PanleAB].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.空;

                St.Stop();
                点胶流程[4] = false;
                Run = false;
            }
        }
        /// <summary>
        /// 平台点胶双面板
        /// </summary>
        public virtual void dPT_S(int Num, YK_Axis AxisY, bool EN, bool Wait, bool Run)
        {
            // This interlock gates every Y move of the platform. Each 上料 unit must be Off or away
            // from its dot, each panel whose valve is on must read vacuum On, and the door must be
            // closed.
            bool 平台状态 = (上料[0].Cylinder[0].Off || !上料Axis[0].DotFlag(上料AxisNum[0])) && (上料[1].Cylinder[0].Off || !上料Axis[1].DotFlag(上料AxisNum[1])) && ((!平台[Num].Panel[0].Vacuum.Valve || 平台[Num].Panel[0].Vacuum.On) && (!平台[Num].Panel[1].Vacuum.Valve || 平台[Num].Panel[1].Vacuum.On)) && Data.PLC.DoorClose[ProgramNum];

            // When Run is off the step bits are cleared, so the sequence restarts from its first
            // step next time.
            if (!Run) 平台自动流程[Num].U.FixedElementField = 0;//停止运行时清空顺控结果

            /*单元禁用后强行更改面板状态*/
            if (!单元启用HR.Value)
            {
                // While the unit is disabled, panels from 视觉匹配中 up to but not including 报警, with
                // vacuum on, are moved to UV_ON. This relies on the order of the PanelState
                // values.
                if (平台[Num].Panel[0].PanelState >= Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 && 平台[Num].Panel[0].PanelState < Data.Main.BaseStructure.UnitObject_Base.PanelState.报警 && 平台[Num].Panel[0].Vacuum.Valve) 平台[Num].Panel[0].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON;
                if (平台[Num].Panel[1].PanelState >= Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 && 平台[Num].Panel[1].PanelState < Data.Main.BaseStructure.UnitObject_Base.PanelState.报警 && 平台[Num].Panel[1].Vacuum.Valve) 平台[Num].Panel[1].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON;
            }
            /*上料气缸动作*/
            if (IsUV && IsUVCylinder)
            {
                // With a UV cylinder, the sequence starts at step 0 and lowers the cylinder before
                // any branching.
                if (Run && 平台自动流程[Num].U.FixedElementField == 0) 平台自动流程[Num][0] = true;
                if (平台自动流程[Num][0] && !Wait)
                {
                    UVCylinder[Num].Valve = false;//气缸下降
                    if (UVCylinder[Num].Off)
                    {
                        平台自动流程[Num][0] = false;
                        平台自动流程[Num][1] = true;
                    }
                }
            }
            else
            {
                if (Run && 平台自动流程[Num].U.FixedElementField == 0) 平台自动流程[Num][1] = true;
            }
            /*分支判断*/
            if (平台自动流程[Num][1] && !Wait)
            {
                // AutoStop clears every step and sets bit 15. No step handles that bit, and the
                // non-zero field blocks a restart, so the platform stays parked until Run drops.
                if (Data.PLC.AutoStop[ProgramNum])
                {
                    平台自动流程[Num].U.FixedElementField = 0;
                    平台自动流程[Num][15] = true;
                }
                else if (!平台[Num].Panel[0].Vacuum.Valve && !平台[Num].Panel[1].Vacuum.Valve && !点胶许可[Num])
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][2] = true;
                }
                else if ((平台[Num].Panel[0].PanelState >= Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成 || !平台[Num].Panel[0].Vacuum.Valve) && (平台[Num].Panel[1].PanelState >= Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成 || !平台[Num].Panel[1].Vacuum.Valve) && (平台[Num].Panel[0].Vacuum.Valve || 平台[Num].Panel[1].Vacuum.Valve) && !点胶许可[Num] && !IsUV)
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][4] = true;
                }
                else if ((平台[Num].Panel[0].PanelState >= Data.Main.BaseStructure.UnitObject_Base.PanelState.固化完成 || !平台[Num].Panel[0].Vacuum.Valve) && (平台[Num].Panel[1].PanelState >= Data.Main.BaseStructure.UnitObject_Base.PanelState.固化完成 || !平台[Num].Panel[1].Vacuum.Valve) && (平台[Num].Panel[0].Vacuum.Valve || 平台[Num].Panel[1].Vacuum.Valve) && !点胶许可[Num] && IsUV)
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][4] = true;
                }

                else if ((平台[Num].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || !平台[Num].Panel[0].Vacuum.Valve) && (平台[Num].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || !平台[Num].Panel[1].Vacuum.Valve) && (平台[Num].Panel[0].Vacuum.Valve || 平台[Num].Panel[1].Vacuum.Valve) && !点胶许可[Num])
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][6] = true;
                }
                else if ((平台[Num].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成 || !平台[Num].Panel[0].Vacuum.Valve) && (平台[Num].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成 || !平台[Num].Panel[1].Vacuum.Valve) && (平台[Num].Panel[0].Vacuum.Valve || 平台[Num].Panel[1].Vacuum.Valve) && !点胶许可[Num] && IsUV)
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][7] = true;
                }
            }

            // Step 2 moves Y to the pick dot, 11.
            if ((平台自动流程[Num][2] && !Wait) && 平台状态)
            {
                YK_Controler.DotMove(AxisY, 11);
                if (AxisY.DotFlag(11))
                {
                    平台自动流程[Num][2] = false;
                    平台自动流程[Num][3] = true;
                }
            }
            //退出条件
            if (平台自动流程[Num][3] && !Wait && !Data.PLC.AutoStop[ProgramNum]) //是否已打开
            {
                // Step 3 returns to branching once either panel's vacuum is on and sensed.
                if ((平台[Num].Panel[0].Vacuum.Valve && 平台[Num].Panel[0].Vacuum.On) || (平台[Num].Panel[1].Vacuum.Valve && 平台[Num].Panel[1].Vacuum.On))
                {
                    平台自动流程[Num][3] = false;
                    平台自动流程[Num][1] = true;
                }
            }
            else if (平台自动流程[Num][3] && Data.PLC.AutoStop[ProgramNum])
            {
                // On AutoStop, step 1 is set again, and its AutoStop branch then clears all bits.
                平台自动流程[Num][2] = false;
                平台自动流程[Num][1] = true;//什么都没有打开，直接返回取消续作
            }
            //

            if ((平台自动流程[Num][4] && !Wait) && 平台状态)
            {
                // Step 4 moves Y to the place dot, 12. Loaded panels not in 报警 are marked UV_ON
                // there.
                YK_Controler.DotMove(AxisY, 12);

                if (AxisY.DotFlag(12))
                {
                    if (平台[Num].Panel[0].Vacuum.Valve && !(平台[Num].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.报警))
                        平台[Num].Panel[0].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON;
                    if (平台[Num].Panel[1].Vacuum.Valve && !(平台[Num].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.报警))
                        平台[Num].Panel[1].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON;
                    平台自动流程[Num][4] = false;
                    平台自动流程[Num][5] = true;
                }
            }
            //退出条件
            if (平台自动流程[Num][5] && !Wait && !Data.PLC.AutoStop[ProgramNum])
            {
                // Step 5 waits until both vacuums are released, which shows the panels were taken
                // off.
                if (!平台[Num].Panel[0].Vacuum.Valve && !平台[Num].Panel[1].Vacuum.Valve)
                {
                    平台自动流程[Num][5] = false;
                    平台自动流程[Num][1] = true;
                }
            }
            else if (平台自动流程[Num][5] && Data.PLC.AutoStop[ProgramNum])
            {
                平台自动流程[Num][5] = false;
                平台自动流程[Num][1] = true;
            }
            //

            if ((平台自动流程[Num][6] && !Wait) && 平台状态)
            {
                // Step 6 moves Y to dot 9 and grants 点胶许可. Step 1 then matches no branch until
                // DJ_S takes the permit back.
                YK_Controler.DotMove(AxisY, 9);

                if (AxisY.DotFlag(9))
                {
                    点胶许可[Num] = true;
                    平台自动流程[Num][6] = false;
                    平台自动流程[Num][1] = true;
                }
            }

            if (IsUV)
            {
                // Step 7 moves Y to dot 9. With a UV cylinder it goes to step 8 to raise it;
                // without one, UV_ON is set straight from 固化启用HR.
                if ((平台自动流程[Num][7] && !Wait) && 平台状态)
                {
                    YK_Controler.DotMove(AxisY, 9);
                    if (AxisY.DotFlag(9))
                    {
                        if (IsUVCylinder)
                        {
                            平台自动流程[Num][7] = false;
                            平台自动流程[Num][8] = true;
                        }
                        else
                        {
                            UV_ON[Num] = 固化启用HR.Value;
                            平台自动流程[Num][7] = false;
                            平台自动流程[Num][9] = true;
                        }
                    }
                }
                if (平台自动流程[Num][8] && !Wait)
                {
                    // Step 8 raises the UV cylinder and switches UV on once the cylinder reports
                    // On.
                    UVCylinder[Num].Valve = true;//气缸上升
                    if (UVCylinder[Num].On)
                    {
                        UV_ON[Num] = 固化启用HR.Value;
                        平台自动流程[Num][8] = false;
                        平台自动流程[Num][9] = true;
                    }
                }
                // Step 9 waits for UV_ON to clear, done by Man's slot after D固化时间, or at once if
                // 固化启用HR was off. Loaded panels are then marked 固化完成 and the sequence restarts.
                if (平台自动流程[Num][9] && !Wait)
                {
                    if (!UV_ON[Num])
                    {
                        if (平台[Num].Panel[0].Vacuum.Valve) 平台[Num].Panel[0].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.固化完成;
                        if (平台[Num].Panel[1].Vacuum.Valve) 平台[Num].Panel[1].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.固化完成;
                        平台自动流程[Num][9] = false;
                        if (IsUVCylinder)
                            平台自动流程[Num][0] = true;
                        else

                            平台自动流程[Num][1] = true;
                    }
                }
            }
        }
        /// <summary>
        /// 平台点胶单面板
        /// </summary>
        public virtual void sPT_S(int Num, YK_Axis AxisY, bool EN, bool Wait, bool Run)
        {
            // If 上料[0] is null, the 上料 part of the interlock is skipped. Otherwise both units must
            // be Off or away from their dot. Only panel 0's vacuum is checked.
            bool 平台状态 = (上料[0] == null || (上料[0].Cylinder[0].Off || !上料Axis[0].DotFlag(上料AxisNum[0])) && (上料[1].Cylinder[0].Off || !上料Axis[1].DotFlag(上料AxisNum[1]))) && (!平台[Num].Panel[0].Vacuum.Valve || 平台[Num].Panel[0].Vacuum.On) && Data.PLC.DoorClose[ProgramNum];

            // Same reset-on-stop rule as dPT_S.
            if (!Run) 平台自动流程[Num].U.FixedElementField = 0;//停止运行时清空顺控结果

            if (IsUV && IsUVCylinder)
            {
                if (Run && 平台自动流程[Num].U.FixedElementField == 0) 平台自动流程[Num][0] = true;
                if (平台自动流程[Num][0] && !Wait)
                {
                    UVCylinder[Num].Valve = false;//气缸下降
                    if (UVCylinder[Num].Off)
                    {
                        平台自动流程[Num][0] = false;
                        平台自动流程[Num][1] = true;
                    }
                }
            }
            else
            {
                if (Run && 平台自动流程[Num].U.FixedElementField == 0) 平台自动流程[Num][1] = true;
            }
            /*分支判断*/
            if (平台自动流程[Num][1] && !Wait)
            {
                // The branches follow dPT_S but look only at panel 0. The forced move to UV_ON for
                // a disabled unit happens only when no branch matches, not on every call.
                if (Data.PLC.AutoStop[ProgramNum])
                {
                    平台自动流程[Num].U.FixedElementField = 0;
                    平台自动流程[Num][15] = true;
                }
                else if (!平台[Num].Panel[0].Vacuum.Valve && !点胶许可[Num])
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][2] = true;
                }
                else if (平台[Num].Panel[0].Vacuum.Valve && 平台[Num].Panel[0].PanelState >= Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成 && !点胶许可[Num] && !IsUV)
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][4] = true;
                }
                else if (平台[Num].Panel[0].Vacuum.Valve && 平台[Num].Panel[0].PanelState >= Data.Main.BaseStructure.UnitObject_Base.PanelState.固化完成 && !点胶许可[Num] && IsUV)
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][4] = true;
                }
                else if (平台[Num].Panel[0].Vacuum.Valve && 平台[Num].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 && !点胶许可[Num])
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][6] = true;
                }
                else if (平台[Num].Panel[0].Vacuum.Valve && 平台[Num].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成 && !点胶许可[Num] && IsUV)
                {
                    平台自动流程[Num][1] = false;
                    平台自动流程[Num][7] = true;
                }
                else
                {
                    if (!单元启用HR.Value)
                    {
                        if (平台[Num].Panel[0].PanelState >= Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 && 平台[Num].Panel[0].PanelState < Data.Main.BaseStructure.UnitObject_Base.PanelState.报警 && 平台[Num].Panel[0].Vacuum.Valve) 平台[Num].Panel[0].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON;
                    }
                }
            }

            // Steps 2 and 3 load a panel exactly as in dPT_S, but watch panel 0 only.
            if ((平台自动流程[Num][2] && !Wait) && 平台状态)
            {
                YK_Controler.DotMove(AxisY, 11);
                if (AxisY.DotFlag(11))
                {
                    平台自动流程[Num][2] = false;
                    平台自动流程[Num][3] = true;
                }
            }
            //退出条件
            if (平台自动流程[Num][3] && !Wait && !Data.PLC.AutoStop[ProgramNum]) //是否已打开
            {
                if (平台[Num].Panel[0].Vacuum.Valve && 平台[Num].Panel[0].Vacuum.On)
                {
                    平台自动流程[Num][3] = false;
                    平台自动流程[Num][1] = true;
                }
            }
            else if (平台自动流程[Num][3] && Data.PLC.AutoStop[ProgramNum])
            {
                平台自动流程[Num][2] = false;
                平台自动流程[Num][1] = true;//什么都没有打开，直接返回取消续作
            }
            //

            if ((平台自动流程[Num][4] && !Wait) && 平台状态)
            {
                // Step 4 marks panel 0 UV_ON at the place dot unless it is in 报警.
                YK_Controler.DotMove(AxisY, 12);
                if (AxisY.DotFlag(12))
                {
                    if (平台[Num].Panel[0].Vacuum.Valve && !(平台[Num].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.报警))
                        平台[Num].Panel[0].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON;
                    平台自动流程[Num][4] = false;
                    平台自动流程[Num][5] = true;
                }
            }
            //退出条件
            if (平台自动流程[Num][5] && !Wait && !Data.PLC.AutoStop[ProgramNum])
            {
                if (!平台[Num].Panel[0].Vacuum.Valve && !平台[Num].Panel[1].Vacuum.Valve)
                {
                    平台自动流程[Num][5] = false;
                    平台自动流程[Num][1] = true;
                }
            }
            else if (平台自动流程[Num][5] && Data.PLC.AutoStop[ProgramNum])
            {
                平台自动流程[Num][5] = false;
                平台自动流程[Num][1] = true;
            }
            //

            if ((平台自动流程[Num][6] && !Wait) && 平台状态)
            {
                // Step 6 grants 点胶许可 at dot 9 as in dPT_S.
                YK_Controler.DotMove(AxisY, 9);

                if (AxisY.DotFlag(9))
                {
                    点胶许可[Num] = true;
                    平台自动流程[Num][6] = false;
                    平台自动流程[Num][1] = true;
                }
            }

            if (IsUV)
            {
                // Steps 7–9 run the UV cycle for panel 0 only, with the same cylinder and 固化启用HR
                // rules as dPT_S.
                if ((平台自动流程[Num][7] && !Wait) && 平台状态)
                {
                    YK_Controler.DotMove(AxisY, 9);
                    if (AxisY.DotFlag(9))
                    {
                        平台自动流程[Num][7] = false;
                        if (IsUVCylinder)
                        {
                            平台自动流程[Num][7] = false;
                            平台自动流程[Num][8] = true;
                        }
                        else
                        {
                            UV_ON[Num] = 固化启用HR.Value;
                            平台自动流程[Num][7] = false;
                            平台自动流程[Num][9] = true;
                        }
                    }
                }
                if (平台自动流程[Num][8] && !Wait)
                {
                    UVCylinder[Num].Valve = true;//气缸上升
                    if (UVCylinder[Num].On)
                    {
                        UV_ON[Num] = 固化启用HR.Value;
                        平台自动流程[Num][8] = false;
                        平台自动流程[Num][9] = true;
                    }
                }
                if (平台自动流程[Num][9] && !Wait)
                {
                    if (!UV_ON[Num])
                    {
                        if (平台[Num].Panel[0].Vacuum.Valve) 平台[Num].Panel[0].PanelState = Data.Main.BaseStructure.UnitObject_Base.PanelState.固化完成;
                        平台自动流程[Num][9] = false;
                        if (IsUVCylinder)
                            平台自动流程[Num][0] = true;
                        else
                            平台自动流程[Num][1] = true;
                    }
                }
            }
        }
        /// <summary>
        /// 点胶机自动流程
        /// </summary>
        public virtual void DJ_S(YK_Axis AxisX, YK_Axis AxisZ, bool EN, bool Wait, bool Run)
        {
            // DJ_S uses one Tim slot. Its Run comes from AutoStart, and EN also clears it.
            Data.PLC.Tim_Internal = true;

            if (!EN) Run = false;
            if (Data.PLC.DFN(Run)) 点胶_ON = false;
            if (!Run) 点胶自动流程.U.FixedElementField = 0;
            // An idle sequence with Run set starts at step 0.
            if (Run && 点胶自动流程.U.FixedElementField == 0) 点胶自动流程[0] = true;


            /*治具归零*/
            if (点胶自动流程[0] && EN && !Wait)
            {
                // Step 0 lifts Z to dot 0 before step 1 decides what to do next.
                YK_Controler.DotMove(AxisZ, 0);

                if (AxisZ.DotFlag(0))
                {
                    点胶自动流程[0] = false;
                    点胶自动流程[1] = true;
                }
            }

            // PanlerIsNull is true when every panel the configuration has is 空, UV_ON, or without
            // vacuum.
            bool PanlerIsNull;//平台面板空闲
            // 上料有料 is true when a 上料 unit holds a panel under vacuum while 上料[0]'s cylinder valve
            // is on. It is false when 上料[0] is null.
            bool 上料有料;//上料机有面板且气缸动作中
            if (IsDoublePanle)
            {
                if (IsDoubleY)
                {
                    PanlerIsNull = (平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.空 || 平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON || !平台[0].Panel[0].Vacuum.Valve) &&
                        (平台[0].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.空 || 平台[0].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON || !平台[0].Panel[1].Vacuum.Valve) &&
                        (平台[1].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.空 || 平台[1].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON || !平台[1].Panel[0].Vacuum.Valve) &&
                        (平台[1].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.空 || 平台[1].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON || !平台[1].Panel[1].Vacuum.Valve);
                    上料有料 = 上料[0] != null && (上料[0].Panel[0].Vacuum.Valve || 上料[0].Panel[1].Vacuum.Valve || 上料[1].Panel[0].Vacuum.Valve || 上料[1].Panel[1].Vacuum.Valve) && 上料[0].Cylinder[0].Valve;
                }
                else
                {
                    // Without a second platform, AxisY_Num is pinned to 0 on every call.
                    AxisY_Num = 0;
                    PanlerIsNull = (平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.空 || 平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON || !平台[0].Panel[0].Vacuum.Valve) &&
                        (平台[0].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.空 || 平台[0].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON || !平台[0].Panel[1].Vacuum.Valve);
                    上料有料 = 上料[0] != null && (上料[0].Panel[0].Vacuum.Valve || 上料[0].Panel[1].Vacuum.Valve) && 上料[0].Cylinder[0].Valve;
                }
            }
            else
            {
                if (IsDoubleY)
                {
                    PanlerIsNull = (平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.空 || 平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON || !平台[0].Panel[0].Vacuum.Valve) &&
                        (平台[1].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.空 || 平台[1].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON || !平台[1].Panel[0].Vacuum.Valve);
                    上料有料 = 上料[0] != null && (上料[0].Panel[0].Vacuum.Valve || 上料[1].Panel[0].Vacuum.Valve) && 上料[0].Cylinder[0].Valve;
                }
                else
                {
                    AxisY_Num = 0;
                    PanlerIsNull = (平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.空 || 平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.UV_ON || !平台[0].Panel[0].Vacuum.Valve);
                    上料有料 = 上料[0] != null && 上料[0].Panel[0].Vacuum.Valve && 上料[0].Cylinder[0].Valve;
                }
            }

            //擦胶间隔计时
            Data.PLC.T[Data.PLC.InternalTimAddr].Tim(点胶自动流程[1] && PanlerIsNull && !上料有料 && !Wait && D擦胶间隔.Value > 0 && (!擦胶运行 || 擦胶暂停 || 擦胶保持) && !点胶运行 && 单元启用HR.Value, (uint)D擦胶间隔.Value, Data.PLC.Tim_Type.定时, Data.PLC.Dir.UP);
            // The slot above counts only while idle at step 1, with no panel pending, nothing
            // loaded, D擦胶间隔 above 0, the unit enabled, no dispensing, and the wipe idle, paused or
            // held. 擦胶保持 drops whenever step 1 is left.
            if (!点胶自动流程[1]) 擦胶保持 = false;

            // Step 1 considers only the platform selected by AxisY_Num. Example: with AxisY_Num =
            // 1, a ready panel on A is skipped and B's panels are checked.
            if (点胶自动流程[1] && EN && !Wait)
            {
                if (Data.PLC.AutoStop[ProgramNum])
                {
                    点胶自动流程.U.FixedElementField = 0;
                    点胶自动流程[15] = true;
                }
                else if ((平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || 平台[0].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配完成) && 平台[0].Panel[0].Vacuum.Valve && AxisY_Num == 0 && 单元启用HR.Value && !擦胶运行)
                {
                    // Choosing a panel sets PanleAB before step 3, where CenPos runs again to move
                    // the origin.
                    PanleAB = 0;
                    点胶自动流程[1] = false;
                    点胶自动流程[3] = true;
                }
                else if (IsDoublePanle && (平台[0].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || 平台[0].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配完成) && 平台[0].Panel[1].Vacuum.Valve && AxisY_Num == 0 && 单元启用HR.Value && !擦胶运行)
                {
                    PanleAB = 1;
                    点胶自动流程[1] = false;
                    点胶自动流程[3] = true;
                }
                else if (IsDoubleY && (平台[1].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || 平台[1].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配完成) && 平台[1].Panel[0].Vacuum.Valve && AxisY_Num == 1 && 单元启用HR.Value && !擦胶运行)
                {
                    PanleAB = 0;
                    点胶自动流程[1] = false;
                    点胶自动流程[3] = true;
                }
                else if (IsDoubleY && IsDoublePanle && (平台[1].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配中 || 平台[1].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.视觉匹配完成) && 平台[1].Panel[1].Vacuum.Valve && AxisY_Num == 1 && 单元启用HR.Value && !擦胶运行)
                {
                    PanleAB = 1;
                    点胶自动流程[1] = false;
                    点胶自动流程[3] = true;
                }
                else if (单元启用HR.Value && Data.PLC.T[Data.PLC.InternalTimAddr].Out)
                {
                    // When the interval slot runs out, a paused wipe is released into 擦胶保持.
                    // Otherwise an idle wipe starts, with D擦胶间隔 written into the slot's EV. Either
                    // way the sequence stays at step 1.
                    if (擦胶暂停)
                    {
                        擦胶暂停 = false;
                        擦胶保持 = true;
                    }
                    else if (!擦胶运行)
                    {
                        Data.PLC.T[Data.PLC.InternalTimAddr].EV = (uint)D擦胶间隔.Value;
                        擦胶保持 = false;
                        擦胶运行 = true;
                        擦胶暂停 = IsCJPause;
                        擦胶吐胶 = D排胶时间.Value > 0 && 单元启用HR.Value;
                    }
                }
                else
                {
                    // With nothing to do, the sequence goes to step 2, then back to step 0, and
                    // loops until work appears.
                    点胶自动流程[1] = false;
                    点胶自动流程[2] = true;
                }
            }

            if (点胶自动流程[2] && EN && !Wait)
            {
                // Step 2 parks X at the purge dot, 14.
                YK_Controler.DotMove(AxisX, 14);
                if (AxisX.DotFlag(14))
                {
                    点胶自动流程[2] = false;
                    点胶自动流程[0] = true;
                }
            }
            if (点胶自动流程[3] && EN && !Wait && !擦胶运行)
            {
                // Step 3 waits for the wipe to finish, recomputes the dot tables for the chosen
                // panel, and moves X to dot 9.
                CenPos();
                YK_Controler.DotMove(AxisX, 9);
                if (AxisX.DotFlag(9))
                {
                    点胶自动流程[3] = false;
                    点胶自动流程[4] = true;
                }
            }
            // Step 4 waits for the platform sequence to grant 点胶许可, then raises 点胶运行 so that Man's
            // DJ call begins dispensing.
            if ((点胶自动流程[4] && EN && 点胶许可[AxisY_Num]) && !Wait)
            {
                点胶运行 = true;
                点胶自动流程[4] = false;
                点胶自动流程[5] = true;
            }
            // Step 5 waits for DJ to clear 点胶运行. The platform counts as done when none of its
            // panels has vacuum, or every panel with vacuum reads 检测完成.
            if (点胶自动流程[5] && EN && !点胶运行)
            {
                bool 点胶完成;
                if (IsDoublePanle)
                {
                    if (!平台[AxisY_Num].Panel[0].Vacuum.Valve && !平台[AxisY_Num].Panel[1].Vacuum.Valve)
                        点胶完成 = true;
                    else
                        点胶完成 = (平台[AxisY_Num].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成 || !平台[AxisY_Num].Panel[0].Vacuum.Valve) && (平台[AxisY_Num].Panel[1].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成 || !平台[AxisY_Num].Panel[1].Vacuum.Valve);
                }
                else
                {
                    if (!平台[AxisY_Num].Panel[0].Vacuum.Valve)
                        点胶完成 = true;
                    else
                        点胶完成 = 平台[AxisY_Num].Panel[0].PanelState == Data.Main.BaseStructure.UnitObject_Base.PanelState.检测完成 || !平台[AxisY_Num].Panel[0].Vacuum.Valve;
                }
                if (点胶完成)
                {
                    // Taking back the permit lets the platform sequence go on to UV or unloading.
                    // In double-Y mode AxisY_Num then switches to the other platform.
                    点胶许可[AxisY_Num] = false;
                    if (IsDoubleY)
                    {
                        switch (AxisY_Num)
                        {
                            case 0: AxisY_Num = 1; break;
                            default: AxisY_Num = 0; break;
                        }
                    }
                    else
                        AxisY_Num = 0;
                    // The wipe starts after D擦胶次数 completed platforms. Example: D擦胶次数 = 3 starts
                    // it on the third, and the counter goes back to 0.
                    if (D擦胶次数.Value > 0 && 单元启用HR.Value)
                    {
                        if (擦胶计数 < D擦胶次数.Value)
                            擦胶计数 = 擦胶计数 + 1;
                        if (擦胶计数 >= D擦胶次数.Value)
                        {
                            擦胶计数 = 0;
                            擦胶吐胶 = D排胶时间.Value > 0 && 单元启用HR.Value;
                            擦胶运行 = true;
                            擦胶暂停 = IsCJPause;
                            // A paused wipe goes back to step 0 without waiting. An unpaused one
                            // goes to step 6, which waits for the wipe to end.
                            if (擦胶暂停)
                            {
                                点胶自动流程[5] = false;
                                点胶自动流程[0] = true;

                            }
                            else
                            {
                                点胶自动流程[5] = false;
                                点胶自动流程[6] = true;
                            }
                        }
                        else
                        {
                            点胶自动流程[5] = false;
                            点胶自动流程[0] = true;
                        }
                    }
                    else
                    {
                        擦胶计数 = 0;
                        点胶自动流程[5] = false;
                        点胶自动流程[0] = true;
                    }
                }
                else
                {
                    // If not done, the sequence goes back to step 0 with the permit still held, so
                    // step 1 finds the remaining panel again.
                    点胶自动流程[5] = false;
                    点胶自动流程[0] = true;
                }
            }
            // Step 6 returns to step 0 once 擦胶运行 has cleared.
            if (点胶自动流程[6] && EN && !擦胶运行)
            {
                点胶自动流程[6] = false;
                点胶自动流程[0] = true;
            }

            Data.PLC.Tim_Internal = false;
            // Moves the shared slot base past the one slot this routine used.
            Data.PLC.InternalTimAddr++;
        }
        #endregion
    }
}
