/*
 * Exposes the functions of the native library PellaRo.dll to C# as static P/Invoke entry points.
 * Each one is bound by its exact export name with the cdecl convention and returns a RetCode that
 * callers have to check themselves. The externs form families: a plain call and an Ex twin that
 * takes a SYTARIX_NODE first, axis calls keyed by axisIndex, group calls keyed by groupIndex, and
 * card calls keyed by cardIndex and channel. Results come back through out parameters and
 * caller-allocated arrays that the native code fills in place, with lengths passed separately
 * because an array pointer carries none. Two managed helpers at the end turn zero-delimited byte
 * buffers, shaped like those that SYTARIX_GetSysWarn and SYTARIX_GetSysLog take, into strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;

namespace PellaRo
{
    /// <summary>
    /// Holds only static members and keeps no instance or static state, so every call goes straight
    /// to the native library. No wrapper here inspects a RetCode, so a failed native call shows up
    /// only in the returned value, never as an exception. The exceptions are the ones the runtime
    /// raises itself: DllNotFoundException when PellaRo.dll can't be found, and
    /// EntryPointNotFoundException when an export name is missing.
    /// </summary>
    public class ProCon
    {
        /// <summary>
        /// The runtime doesn't load PellaRo.dll when ProCon loads; it resolves the DLL and the
        /// named export on the first call to each extern, so a missing library fails at that first
        /// call. Cdecl makes the caller clean the argument stack, which must match how the native
        /// side was built on 32-bit processes; 64-bit processes use one convention and ignore this
        /// setting. The version arrives through a pointer to the caller's int, so read it only
        /// after checking the RetCode.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetVersion(out int version);

        /// <summary>
        /// This is a native export, separate from the runtime's own loading of PellaRo.dll, which
        /// has already happened by the time this call runs. Pairing it with SYTARIX_UnloadLib is
        /// left to the caller, because nothing in this class records whether either one has been
        /// called.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_LoadLib();

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_UnloadLib();

        /// <summary>
        /// The timeout, like the log level below, is a plain uint passed by value. Nothing here
        /// checks its range or its unit before it reaches the native side.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetAppTimeout(uint tim);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetLogLevel(uint level);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetLogLevel(out uint level);

        /// <summary>
        /// A byte[] marshals as a pointer to its first element, and no length goes with it. The
        /// native side can therefore find the end of the name only from the bytes themselves, so
        /// the caller has to encode the file name and end it with a zero byte, for example
        /// Encoding.UTF8.GetBytes(name + "\0").
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetLogFile(byte[] filename);

        /// <summary>
        /// The out struct is passed as a pointer, and the native side writes the config into it.
        /// The managed layout of SYTARIX_SysConfig therefore has to match the native one field for
        /// field, or the values will land in the wrong fields.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSysConfig(out SYTARIX_SysConfig config);

        /// <summary>
        /// The native side fills the caller's buff, and buffSize is the only bound it receives.
        /// Pass buff.Length here, because the marshaller doesn't convey the array's size. The num
        /// output and the filled buffer are exactly the two inputs TransWarns takes. TransWarns
        /// splits the buffer at zero bytes and stops after num strings.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSysWarn(byte[] buff, uint buffSize, out uint num);

        /// <summary>
        /// The log text is written into buff, bounded by buffSize, which should equal buff.Length.
        /// TransLog then reads the buffer up to its first zero byte. A buffer whose first byte is
        /// still zero becomes an empty string there.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSysLog(byte[] buff, uint buffSize);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ClearSysLog();

        /// <summary>
        /// This is the single-master form. SYTARIX_SetLoadFlagEx below takes the same uint enable
        /// but adds a SYTARIX_NODE as its first argument, and it is passed by value unchanged. That
        /// split between a plain call and an Ex call repeats for the runtime status, reset, bus
        /// info, bus config, alias, slave status, PDO and SDO calls below.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetLoadFlag(uint enable);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetLoadFlagEx(SYTARIX_NODE master, uint enable);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetLoadFlag(out uint enable);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetLoadFlagEx(SYTARIX_NODE master, out uint enable);

        /// <summary>
        /// run_stop and the status read back by SYTARIX_GetRuntimeStatus are plain uints. Which
        /// values are accepted is decided natively; this declaration adds no check.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetRuntimeStatus(uint run_stop);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetRuntimeStatusEx(SYTARIX_NODE master, uint run_stop);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetRuntimeStatus(out uint status);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetRuntimeStatusEx(SYTARIX_NODE master, out uint status);

        /// <summary>
        /// The reset calls take no arguments and report only through the RetCode. Only the warm
        /// reset and the bus reset have Ex forms taking a SYTARIX_NODE; the cold reset doesn't.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ColdReset();

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WarmReset();

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WarmResetEx(SYTARIX_NODE master);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ResetBus();

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ResetBusEx(SYTARIX_NODE master);

        /// <summary>
        /// The whole SYTARIX_BusInfo struct is written through a pointer in one call.
        /// SYTARIX_ClearBusInfo and SYTARIX_ClearBusWarn below have no data parameters at all.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetBusInfo(out SYTARIX_BusInfo info);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetBusInfoEx(SYTARIX_NODE master, out SYTARIX_BusInfo info);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ClearBusInfo();

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ClearBusInfoEx(SYTARIX_NODE master);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ClearBusWarn();

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ClearBusWarnEx(SYTARIX_NODE master);

        /// <summary>
        /// The config entry is selected by slaveIndex together with the SYTARIX_EBUS_ITEM enum. An
        /// enum is marshalled as its underlying integer type, so that type has to match the width
        /// the native function expects. The value is signed Int32, and SYTARIX_GetBusConfig returns
        /// it in the same type.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetBusConfig(uint slaveIndex, SYTARIX_EBUS_ITEM item, Int32 value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetBusConfigEx(SYTARIX_NODE master, uint slaveIndex, SYTARIX_EBUS_ITEM item, Int32 value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetBusConfig(uint slaveIndex, SYTARIX_EBUS_ITEM item, out Int32 value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetBusConfigEx(SYTARIX_NODE master, uint slaveIndex, SYTARIX_EBUS_ITEM item, out Int32 value);

        /// <summary>
        /// buffSize is an optional parameter. When it is omitted, the compiler inserts 64 at the
        /// call site; it does not take the length of name. A caller that allocates a name array of
        /// a different size has to pass its length explicitly, because the native side sees only
        /// the pointer and this number.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetBusAlias(uint slaveIndex, byte[] name, uint buffSize = 64);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetBusAliasEx(SYTARIX_NODE master, uint slaveIndex, byte[] name, uint buffSize = 64);

        /// <summary>
        /// slaveIndex selects which slave's SYTARIX_SlaveStatus struct the native side copies into
        /// the caller's variable.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSlaveStatus(uint slaveIndex, out SYTARIX_SlaveStatus status);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSlaveStatusEx(SYTARIX_NODE master, uint slaveIndex, out SYTARIX_SlaveStatus status);

        /// <summary>
        /// The UInt16 array is blittable, so it is pinned and passed by address without being
        /// copied. len travels separately because the pointer carries no size, and nothing on the
        /// managed side ties len to ptr.Length. uIndex and gIndex are forwarded unchanged.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WritePDO(uint uIndex, uint gIndex, UInt16[] ptr, uint len);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WritePDOEx(SYTARIX_NODE master, uint uIndex, uint gIndex, UInt16[] ptr, uint len);

        /// <summary>
        /// Because the blittable array is pinned rather than copied, whatever the native side
        /// writes into ptr is visible in the caller's array once the call returns. The same holds
        /// for every other read call below that fills a numeric array.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadPDO(uint uIndex, uint gIndex, UInt16[] ptr, uint len);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadPDOEx(SYTARIX_NODE master, uint uIndex, uint gIndex, UInt16[] ptr, uint len);

        /// <summary>
        /// The out sdoIndex is the same kind of uint that SYTARIX_ReadSDOStatus takes as its first
        /// argument. An SDO write or read is thus issued first and then looked up through
        /// SYTARIX_ReadSDOStatus with the returned index. byteNum and val go to native code without
        /// any managed check.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteSDOCmd(uint uIndex, uint mainIndex, uint subIndex, uint byteNum, uint val, out uint sdoIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteSDOCmdEx(SYTARIX_NODE master, uint uIndex, uint mainIndex, uint subIndex, uint byteNum, uint val, out uint sdoIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadSDOCmd(uint uIndex, uint mainIndex, uint subIndex, uint byteNum, out uint sdoIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadSDOCmdEx(SYTARIX_NODE master, uint uIndex, uint mainIndex, uint subIndex, uint byteNum, out uint sdoIndex);

        /// <summary>
        /// valid and val come back as separate outputs. Check valid before using val, because both
        /// are written on every successful call.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadSDOStatus(uint sdoIndex, out uint valid, out uint val);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadSDOStatusEx(SYTARIX_NODE master, uint sdoIndex, out uint valid, out uint val);

        /// <summary>
        /// The idle count comes back through an out uint, and the name is used as the export
        /// defines it. The Ex form below reads the same count for a given SYTARIX_NODE.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSDOIdel(out uint num);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSDOIdelEx(SYTARIX_NODE master, out uint num);

        /// <summary>
        /// A digital bit is addressed by byteIndex plus bitOffset, and a bit value travels as a
        /// uint. The byte-wide calls below address the same byteIndex without an offset and move a
        /// whole byte. The same addressing holds for the input bits, the filters and the edge
        /// counters further down.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadDigitalOutputBit(uint byteIndex, uint bitOffset, out uint value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteDigitalOutputBit(uint byteIndex, uint bitOffset, uint value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadDigitalOutputByte(uint byteIndex, out byte value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteDigitalOutputByte(uint byteIndex, byte value);

        /// <summary>
        /// The filter is set per byteIndex, not per bit, and SYTARIX_ReadDigitalInputFilter returns
        /// it in the same uint form.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteDigitalInputFilter(uint byteIndex, uint filter);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadDigitalInputFilter(uint byteIndex, out uint filter);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadDigitalInputBit(uint byteIndex, uint bitOffset, out uint value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteDigitalInputBit(uint byteIndex, uint bitOffset, uint value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadDigitalInputByte(uint byteIndex, out byte value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteDigitalInputByte(uint byteIndex, byte value);

        /// <summary>
        /// Edge counters 1 and 2 are addressed by byteIndex and bitOffset, like single input bits.
        /// Each has a separate read call and write call with the same addressing, and the write
        /// form takes the value to store.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadInputEdgeCount1(uint byteIndex, uint bitOffset, out uint value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteInputEdgeCount1(uint byteIndex, uint bitOffset, uint value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadInputEdgeCount2(uint byteIndex, uint bitOffset, out uint value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteInputEdgeCount2(uint byteIndex, uint bitOffset, uint value);

        /// <summary>
        /// The input and output location calls each return one SYTARIX_DIOPhy struct for a
        /// byteIndex, written through the out pointer.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadInputLocation(uint byteIndex, out SYTARIX_DIOPhy phy);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadOutputLocation(uint byteIndex, out SYTARIX_DIOPhy phy);

        /// <summary>
        /// The switch config setters pass SYTARIX_SwitchConfig by value, so the native side gets a
        /// copy and later changes to the caller's struct have no effect. The positive, negative and
        /// home variants share one signature, keyed by slaveIndex and channel, and the Ex forms add
        /// a SYTARIX_NODE first.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchPositiveBus(uint slaveIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchPositiveBus(uint slaveIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchPositiveBusEx(SYTARIX_NODE master, uint slaveIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchPositiveBusEx(SYTARIX_NODE master, uint slaveIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchNegativeBus(uint slaveIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchNegativeBus(uint slaveIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchNegativeBusEx(SYTARIX_NODE master, uint slaveIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchNegativeBusEx(SYTARIX_NODE master, uint slaveIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchHomeBus(uint slaveIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchHomeBus(uint slaveIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchHomeBusEx(SYTARIX_NODE master, uint slaveIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchHomeBusEx(SYTARIX_NODE master, uint slaveIndex, uint channel, out SYTARIX_SwitchConfig config);

        /// <summary>
        /// The touch probe config uses its own struct, SYTARIX_ProbeConfig, with the same
        /// slaveIndex and channel addressing as the switch calls above.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetTouchProbeBus(uint slaveIndex, uint channel, SYTARIX_ProbeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetTouchProbeBus(uint slaveIndex, uint channel, out SYTARIX_ProbeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetTouchProbeBusEx(SYTARIX_NODE master, uint slaveIndex, uint channel, SYTARIX_ProbeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetTouchProbeBusEx(SYTARIX_NODE master, uint slaveIndex, uint channel, out SYTARIX_ProbeConfig config);

        /// <summary>
        /// The uint form and the double Ex form set the same pair of values, dist and pulse. Use
        /// the Ex form when the ratio needs fractional parts, since the uint form cannot express
        /// 2.5 for example. The feedback equivalents below follow the same split.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetCommandEquiv(uint axisIndex, uint dist, uint pulse);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCommandEquiv(uint axisIndex, out uint dist, out uint pulse);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetCommandEquivEx(uint axisIndex, double dist, double pulse);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCommandEquivEx(uint axisIndex, out double dist, out double pulse);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetFeedbackEquiv(uint axisIndex, uint dist, uint pulse);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetFeedbackEquiv(uint axisIndex, out uint dist, out uint pulse);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetFeedbackEquivEx(uint axisIndex, double dist, double pulse);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetFeedbackEquivEx(uint axisIndex, out double dist, out double pulse);

        /// <summary>
        /// The plain soft-limit call passes the positive and negative limits as two doubles,
        /// limit_p then limit_n. The Ex form passes a SYTARIX_SoftLimitConfig struct instead, and
        /// the getters mirror that split.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSoftLimit(uint axisIndex, double limit_p, double limit_n);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSoftLimitEx(uint axisIndex, SYTARIX_SoftLimitConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSoftLimit(uint axisIndex, out double limit_p, out double limit_n);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSoftLimitEx(uint axisIndex, out SYTARIX_SoftLimitConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetStopConfig(uint axisIndex, SYTARIX_StopConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetStopConfig(uint axisIndex, out SYTARIX_StopConfig config);

        /// <summary>
        /// The command and actual readers return doubles. SYTARIX_ReadRawPosition below is the only
        /// position reader that returns a signed Int32.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadCommandPosition(uint axisIndex, out double position);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadActualPosition(uint axisIndex, out double position);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadRawPosition(uint axisIndex, out Int32 position);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadCommandVelocity(uint axisIndex, out double velocity);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadActualVelocity(uint axisIndex, out double velocity);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadCommandTorque(uint axisIndex, out double torque);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadActualTorque(uint axisIndex, out double torque);

        /// <summary>
        /// One call returns the whole SYTARIX_AxisStatus for axisIndex as a struct copy. It is a
        /// snapshot taken at the moment of the call and doesn't update afterwards.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadAxisInfo(uint axisIndex, out SYTARIX_AxisStatus info);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetAxisProfile(uint axisIndex, SYTARIX_AxisProfile config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetAxisProfile(uint axisIndex, out SYTARIX_AxisProfile config);

        /// <summary>
        /// As with the alias calls, buffSize defaults to the constant 1024 at the call site, not to
        /// axisList.Length. Pass the real length for any other array size. Only the first axisNum
        /// entries of axisList should be read after the call.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetAxisList(out uint axisNum, UInt32[] axisList, uint buffSize = 1024);

        /// <summary>
        /// The SYTARIX_CIA402Mode enum crosses the boundary as its underlying integer, and
        /// SYTARIX_GetAxisMode reads it back through a pointer to the caller's variable.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetAxisMode(uint axisIndex, SYTARIX_CIA402Mode mode);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetAxisMode(uint axisIndex, out SYTARIX_CIA402Mode mode);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetWarnMask(uint axisIndex, uint mask);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetWarnMask(uint axisIndex, out uint mask);

        /// <summary>
        /// This is the axis counterpart of SYTARIX_GetBusAlias, with the same caller-allocated byte
        /// array and the same fixed default of 64 for buffSize.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetAxisAlias(uint axisIndex, byte[] name, uint buffSize = 64);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ClearAxisHome(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetPosition(uint axisIndex, double position);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ClearDrvWarn(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_PowerOn(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_PowerOff(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ClearAxisWarn(uint axisIndex);

        /// <summary>
        /// emg is a plain uint flag. It selects how the stop is made natively and is not checked
        /// here.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StopAxis(uint axisIndex, uint emg);

        /// <summary>
        /// Each motion command passes its config struct by value, so the native side gets a copy
        /// taken at call time. The absolute, relative, velocity and torque moves below follow the
        /// same pattern with their own struct types.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartHome(uint axisIndex, SYTARIX_HomeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveAbsolute(uint axisIndex, SYTARIX_MoveAbsoluteConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveRelative(uint axisIndex, SYTARIX_MoveRelativeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveVelocity(uint axisIndex, SYTARIX_MoveVelocityConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveTorque(uint axisIndex, SYTARIX_MoveTorqueConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetPositionTorqueConfig(uint axisIndex, SYTARIX_PositionTorqueConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetPositionTorqueConfig(uint axisIndex, out SYTARIX_PositionTorqueConfig config);

        /// <summary>
        /// No element count accompanies data in either direction. The array length needed here is
        /// therefore set only by the native side, and the caller has to allocate at least that many
        /// doubles. GetPositionTorqueData fills the pinned array in place.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetPositionTorqueData(uint axisIndex, double[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetPositionTorqueData(uint axisIndex, double[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_EnablePositionTorque(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_DisablePositionTorque(uint axisIndex);

        /// <summary>
        /// The continuous moves take a SYTARIX_BufferMode enum beside the usual move struct. The
        /// torque variant has no buffer mode, and the output and input variants key on a position
        /// or a digital input instead. SYTARIX_MoveContinuesStart takes only axisIndex and is a
        /// separate call from these.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveContinuesAbsolute(uint axisIndex, SYTARIX_MoveAbsoluteConfig config, SYTARIX_BufferMode buffMode);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveContinuesRelative(uint axisIndex, SYTARIX_MoveRelativeConfig config, SYTARIX_BufferMode buffMode);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveContinuesTorque(uint axisIndex, SYTARIX_MoveTorqueConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveContinuesVelocity(uint axisIndex, SYTARIX_MoveVelocityConfig config, SYTARIX_BufferMode buffMode);

        /// <summary>
        /// The digital output is addressed by byteIndex and bitOffset as in the I/O calls. The
        /// output is tied to position, and cmp_type selects the comparison, sent as an enum
        /// integer.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveContinuesOutput(uint axisIndex, double position, uint byteIndex, uint bitOffset, uint onOff, SYTARIX_AxisCmpType cmp_type);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveContinuesInput(uint axisIndex, uint byteIndex, uint bitOffset, SYTARIX_TrigMode trigMode);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveContinuesStart(uint axisIndex);

        /// <summary>
        /// Each follow call takes its own config struct type by value for the following axis
        /// axisIndex.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_FollowAxis1(uint axisIndex, SYTARIX_FollowAxis1Config config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_FollowAxis2(uint axisIndex, SYTARIX_FollowAxis2Config config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_FollowUG(uint axisIndex, SYTARIX_FollowUgConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_FollowEncoderPCI(uint axisIndex, SYTARIX_FollowEncoderConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_FollowGroup(uint axisIndex, SYTARIX_FollowGroupConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetCamInConfig(uint axisIndex, SYTARIX_CamInConfig config);

        /// <summary>
        /// rowSize counts the SYTARIX_CamTable entries the native side may read from data. Keep it
        /// within data.Length, because only the array's address crosses the boundary. Before the
        /// table can be passed, each struct element has to match the native row layout.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteCamTable(uint axisIndex, uint rowSize, SYTARIX_CamTable[] data);

        /// <summary>
        /// Only one row is read per call, selected by rowIndex, so reading a whole table takes one
        /// call per row.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ReadCamTable(uint axisIndex, uint rowIndex, out SYTARIX_CamTable data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartCamIn(uint axisIndex);

        /// <summary>
        /// CalcCam is static math rather than a per-axis call. It reads num entries from table and
        /// writes into the caller's result array. GetCam then takes a result array, num and the
        /// same SYTARIX_CamCurve type and returns the value at key. So CalcCam fills result first
        /// and GetCam looks values up in it.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_CalcCam(SYTARIX_CamTable[] table, uint num, double[] result, SYTARIX_CamCurve type);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCam(double[] result, uint num, double key, out double value, SYTARIX_CamCurve type);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetGroupProfile(uint groupIndex, SYTARIX_GroupProfile config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetGroupProfile(uint groupIndex, out SYTARIX_GroupProfile config);

        /// <summary>
        /// InitGroup and InitGroupEx take different config struct types for the same groupIndex,
        /// while DeInitGroup takes only the index. The group move, output and wait calls below are
        /// all keyed by that index.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_InitGroup(uint groupIndex, SYTARIX_GroupConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_InitGroupEx(uint groupIndex, SYTARIX_GroupConfigEx config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_DeInitGroup(uint groupIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetCncProfile(uint groupIndex, SYTARIX_CncProfile config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCncProfile(uint groupIndex, out SYTARIX_CncProfile config);

        /// <summary>
        /// The whole SYTARIX_GroupStatus struct is copied out at once, and clear, stop, start,
        /// pause and resume take only the index.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetGroupStatus(uint groupIndex, out SYTARIX_GroupStatus status);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ClearGroupWarn(uint groupIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StopGroup(uint groupIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartGroup(uint groupIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_PauseGroup(uint groupIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ResumeGroup(uint groupIndex);

        /// <summary>
        /// Every group move passes a config struct by value. The Ex variants use their own struct
        /// types (for example SYTARIX_MoveLinearAbsoluteConfigEx) and are not layout-compatible
        /// with the plain ones.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveLinearAbsolute(uint groupIndex, SYTARIX_MoveLinearAbsoluteConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveLinearRelative(uint groupIndex, SYTARIX_MoveLinearRelativeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveLinearAbsoluteEx(uint groupIndex, SYTARIX_MoveLinearAbsoluteConfigEx config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveLinearRelativeEx(uint groupIndex, SYTARIX_MoveLinearRelativeConfigEx config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveSpiralAbsolute(uint groupIndex, SYTARIX_MoveSpiralAbsoluteConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveSpiralRelative(uint groupIndex, SYTARIX_MoveSpiralRelativeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveCircularAbsolute(uint groupIndex, SYTARIX_MoveCircularAbsoluteConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveCircularAbsoluteEx(uint groupIndex, SYTARIX_MoveCircularAbsoluteConfigEx config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveCircularRelative(uint groupIndex, SYTARIX_MoveCircularRelativeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveCircularRelativeEx(uint groupIndex, SYTARIX_MoveCircularRelativeConfigEx config);

        /// <summary>
        /// These calls take the same groupIndex as the moves, each with its own SYTARIX_Crd struct
        /// for a gate, digital output, PWM, axis move, PDO write, delay or wait.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_MoveGate(uint groupIndex, SYTARIX_CrdGateConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupDigitalOutput(uint groupIndex, SYTARIX_CrdDoConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupPwmOutput(uint groupIndex, SYTARIX_CrdPwmConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupMoveAbsolute(uint groupIndex, SYTARIX_CrdMoveAbsoluteConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupMoveRelative(uint groupIndex, SYTARIX_CrdMoveRelativeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupWritePDO(uint groupIndex, SYTARIX_CrdWritePdoConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupDelay(uint groupIndex, SYTARIX_CrdDelayConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupWaitDigitalInput(uint groupIndex, SYTARIX_CrdDigitalInputConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupWaitAxis(uint groupIndex, SYTARIX_CrdWaitAxisConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupWaitPdo(uint groupIndex, SYTARIX_CrdWaitPdoConfig config);

        /// <summary>
        /// Each feature below is turned on by an On call carrying a config struct and off by an Off
        /// call taking only groupIndex. The one exception is FixStop, whose Off call also needs a
        /// SYTARIX_CrdFixStopOffConfig.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupAddiXYOn(uint groupIndex, SYTARIX_GroupAddiXYConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupAddiXYOff(uint groupIndex);

        /// <summary>
        /// SYTARIX_CrdTransMarkConfig is the same struct type that SYTARIX_CaliMark fills and that
        /// SYTARIX_TransMarkA and SYTARIX_TransMarkB take.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupTransMarkOn(uint groupIndex, SYTARIX_CrdTransMarkConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupTransMarkOff(uint groupIndex);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupTransXYROn(uint groupIndex, SYTARIX_CrdTransXYRConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupTransXYROff(uint groupIndex);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupBHscOn(uint groupIndex, SYTARIX_CrdBHscConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupBHscOff(uint groupIndex);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupSHscOn(uint groupIndex, SYTARIX_CrdSHscConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupSHscOff(uint groupIndex);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupContourOn(uint groupIndex, SYTARIX_CrdContourConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupContourOff(uint groupIndex);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupASplineOn(uint groupIndex, SYTARIX_CrdASplineConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupASplineOff(uint groupIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupBSplineOn(uint groupIndex, SYTARIX_CrdBSplineConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupBSplineOff(uint groupIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupKinematicOn(uint groupIndex, SYTARIX_CrdKinematicConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupKinematicOff(uint groupIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupGantryOn(uint groupIndex, SYTARIX_CrdGantryConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupGantryOff(uint groupIndex);
        
        /// <summary>
        /// FixStop, unlike the other On/Off pairs, takes a separate config struct when it is
        /// switched off.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupFixStopOn(uint groupIndex, SYTARIX_CrdFixStopOnConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GroupFixStopOff(uint groupIndex, SYTARIX_CrdFixStopOffConfig config);
        
        /// <summary>
        /// The probe is started and stopped per axisIndex. SYTARIX_GetProbeStatus returns a status
        /// uint and a position double together, so check status before using position.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartProbe(uint axisIndex);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StopProbe(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetProbeStatus(uint axisIndex, out uint status, out double position);

        /// <summary>
        /// The count from this call is what bounds the cardIndex values that the card calls below
        /// accept. Each of those card calls addresses its target by cardIndex together with
        /// channel.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCardNumPCI(out uint num);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCardConfigPCI(uint cardIndex, out SYTARIX_CardConfigPCI config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetUpEdgeNumPCI(uint cardIndex, uint channel, out uint value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetUpEdgeNumPCI(uint cardIndex, uint channel, uint value);

        /// <summary>
        /// The type name SYTARIX_AxisStausPCI is used exactly as it is declared elsewhere.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetAxisStatusPCI(uint cardIndex, uint channel, out SYTARIX_AxisStausPCI status);

        /// <summary>
        /// The card switch setters reuse SYTARIX_SwitchConfig from the bus calls, and the probe
        /// setter reuses SYTARIX_ProbeConfig. Only the addressing differs: cardIndex and channel
        /// here instead of slaveIndex and channel.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchPositivePCI(uint cardIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchPositivePCI(uint cardIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchNegativePCI(uint cardIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchNegativePCI(uint cardIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchHomePCI(uint cardIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchHomePCI(uint cardIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchDrvReadyPCI(uint cardIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchDrvReadyPCI(uint cardIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchDrvWarnPCI(uint cardIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchDrvWarnPCI(uint cardIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchDrvInpPCI(uint cardIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchDrvInpPCI(uint cardIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchProbePCI(uint cardIndex, uint channel, SYTARIX_ProbeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchProbePCI(uint cardIndex, uint channel, out SYTARIX_ProbeConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchDrvEnablePCI(uint cardIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchDrvEnablePCI(uint cardIndex, uint channel, out SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchDrvResetPCI(uint cardIndex, uint channel, SYTARIX_SwitchConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetSwitchDrvResetPCI(uint cardIndex, uint channel, out SYTARIX_SwitchConfig config);

        /// <summary>
        /// The encoder config is a struct, and its count is a signed Int32 that
        /// SYTARIX_SetEncoderValuePCI writes and SYTARIX_GetEncoderValuePCI reads back. Start and
        /// stop take only cardIndex and channel.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetEncoderConfigPCI(uint cardIndex, uint channel, SYTARIX_EncoderConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetEncoderConfigPCI(uint cardIndex, uint channel, out SYTARIX_EncoderConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetEncoderValuePCI(uint cardIndex, uint channel, Int32 value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetEncoderValuePCI(uint cardIndex, uint channel, out Int32 value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartEncoderPCI(uint cardIndex, uint channel);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StopEncoderPCI(uint cardIndex, uint channel);

        /// <summary>
        /// For compare, the config struct and the item data go through separate calls, and the
        /// status comes back as its own struct. Start and stop are separate calls again.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetCompareConfigPCI(uint cardIndex, uint channel, SYTARIX_CompareConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCompareConfigPCI(uint cardIndex, uint channel, out SYTARIX_CompareConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetCompareValuePCI(uint cardIndex, uint channel, SYTARIX_CompareItemData itemdata);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCompareStatusPCI(uint cardIndex, uint channel, out SYTARIX_CompareStatus status);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartComparePCI(uint cardIndex, uint channel);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StopComparePCI(uint cardIndex, uint channel);

        /// <summary>
        /// Capture status is a plain uint, and the captured value is a signed Int32. Check the
        /// status before reading the value.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetCaptureConfigPCI(uint cardIndex, uint channel, SYTARIX_CaptureConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCaptureConfigPCI(uint cardIndex, uint channel, out SYTARIX_CaptureConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCaptureStatusPCI(uint cardIndex, uint channel, out uint status);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetCaptureValuePCI(uint cardIndex, uint channel, out Int32 value);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartCapturePCI(uint cardIndex, uint channel);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StopCapturePCI(uint cardIndex, uint channel);

        /// <summary>
        /// SYTARIX_StartPwmPCI takes the config as it starts, so there is no separate PWM setter.
        /// SYTARIX_StopPwmPCI takes only cardIndex and channel.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartPwmPCI(uint cardIndex, uint channel, SYTARIX_PwmConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StopPwmPCI(uint cardIndex, uint channel);

        /// <summary>
        /// The backlash and pitch error calls come in config, enable and disable calls keyed by
        /// axisIndex. Only the pitch error calls add data arrays.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetBacklashConfig(uint axisIndex, SYTARIX_BacklashConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetBacklashConfig(uint axisIndex, out SYTARIX_BacklashConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_EnableBacklash(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_DisableBacklash(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetPitchError1DConfig(uint axisIndex, SYTARIX_PitchError1DConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetPitchError1DConfig(uint axisIndex, out SYTARIX_PitchError1DConfig config);

        /// <summary>
        /// The setter names its count num and the getter names its count buffSize. In both, the
        /// number is the only bound the native side gets on data.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetPitchError1DData(uint axisIndex, uint num, double[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetPitchError1DData(uint axisIndex, uint buffSize, double[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_EnablePitchError1D(uint axisIndex);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_DisablePitchError1D(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetPitchError2DConfig(uint axisIndex, SYTARIX_PitchError2DConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetPitchError2DConfig(uint axisIndex, out SYTARIX_PitchError2DConfig config);

        /// <summary>
        /// The 2D data calls both take buffSize with a double array, which is pinned and filled or
        /// read in place like the 1D forms.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetPitchError2DData(uint axisIndex, uint buffSize, double[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetPitchError2DData(uint axisIndex, uint buffSize, double[] data); 
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_EnablePitchError2D(uint axisIndex);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_DisablePitchError2D(uint axisIndex);

        /// <summary>
        /// length goes with pCnv because the pinned array's pointer carries no size, so keep it
        /// within pCnv.Length.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_EnableInShape(uint axisIndex, double[] pCnv, uint length);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_DisableInShape(uint axisIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadX(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteX(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadY(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteY(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadM(uint index, uint num, out UInt16 data);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteM(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadSM(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteSM(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadS(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteS(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadB(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteB(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadL(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteL(uint index, uint num, out UInt16 data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadF(uint index, uint num, out UInt16 data);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteF(uint index, uint num, out UInt16 data);

        /// <summary>
        /// The D, SD, R, VD and RD element calls take a UInt16 array that is pinned and passed in
        /// place. index is where the native side starts and num is how far it goes, and nothing
        /// here ties num to data.Length.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadD(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteD(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadSD(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteSD(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadR(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteR(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadVD(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteVD(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadRD(uint index, uint num, UInt16[] data);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteRD(uint index, uint num, UInt16[] data);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadMD(uint index, uint num, out UInt16 data);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteMD(uint index, uint num, out UInt16 data);

        /// <summary>
        /// These take the uIndex and gIndex pair and an explicit len, like SYTARIX_ReadPDO and
        /// SYTARIX_WritePDO.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemReadUG(uint uIndex, uint gIndex, UInt16[] data, uint len);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ElemWriteUG(uint uIndex, uint gIndex, UInt16[] data, uint len);

        /// <summary>
        /// This takes a SYTARIX_NODE like the Ex calls. The VD read and write below carry no node
        /// argument, so which node they reach is decided natively.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ProHInit(SYTARIX_NODE nodeIndex);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ProHReadVD(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_ProHWriteVD(uint index, uint num, UInt16[] data);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_FloatToWord(float fv, out UInt16 word);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WordToFloat(out UInt16 word, out float fv);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WordToInt(out UInt16 word, out Int32 iv);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_IntToWord(Int32 iv, out UInt16 word);

        /// <summary>
        /// The reference and measured points go in as two double arrays without counts, so their
        /// required lengths are set natively. The calibration fills a SYTARIX_CrdTransMarkConfig,
        /// the type that SYTARIX_GroupTransMarkOn and the TransMark calls below take.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_CaliMark(double[] ptRef, double[] ptReal, out SYTARIX_CrdTransMarkConfig config);

        /// <summary>
        /// config goes by value. point is read and result is written through pinned arrays, so
        /// result has to be allocated before the call.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_TransMarkA(SYTARIX_CrdTransMarkConfig config, double[] point, double[] result);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_TransMarkB(SYTARIX_CrdTransMarkConfig config, double[] point, double[] result);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetSwitchValue(uint axisIndex, uint type, uint val);

        /// <summary>
        /// The oscilloscope functions split into config get and set, a status struct, a data read,
        /// and start, stop and trigger calls that take no arguments.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetOscConfig(SYTARIX_OscConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetOscConfig(out SYTARIX_OscConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetOscStatus(out SYTARIX_OscStatus status);

        /// <summary>
        /// buff_size bounds how much native code may write into buffer, and ret_size reports how
        /// many doubles it actually wrote. Read only buffer[0..ret_size), because later entries
        /// keep whatever they held before.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetOscData(double[] buffer, uint buff_size, out uint ret_size);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartOsc();
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StopOsc();

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_TrigOsc();

        /// <summary>
        /// Tracking follows the oscilloscope pattern: config get and set, start and stop, and
        /// SYTARIX_GetTrackData with the same buffer, buff_size and ret_size outputs.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_SetTrackConfig(SYTARIX_TrackConfig config);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetTrackConfig(out SYTARIX_TrackConfig config);
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StartTrack();
        
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_StopTrack();

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetTrackData(double[] buffer, uint buff_size, out uint ret_size);

        /// <summary>
        /// Unlike the osc and track readers, this has no ret_size output. The caller therefore
        /// can't tell from the call how many Int32 entries were filled.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_GetTickData(Int32[] buffer, uint buff_size);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_WriteCommandPosition(uint magic, uint axisIndex, double position);

        /// <summary>
        /// exe_name is a raw byte array with no length, so it needs a terminating zero byte, as in
        /// SYTARIX_SetLogFile. The Ex form adds a SYTARIX_NODE, and SYTARIX_CheckNotimeApp returns
        /// a uint status for the same kind of name.
        /// </summary>
        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_LoadNotimeApp(byte[] exe_name);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_LoadNotimeAppEx(SYTARIX_NODE master, byte[] exe_name);

        [DllImport("PellaRo.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern RetCode SYTARIX_CheckNotimeApp(SYTARIX_NODE master, byte[] exe_name, out uint status);
 
        /// <summary>
        /// Splits buff into zero-terminated strings, decodes each with UTF-8 and trims it, and
        /// stops after num strings or at the end of buff. For example, buff {'A','B',0,' ','C','
        /// ',0,'D'} with num 2 gives "AB" and "C". The trailing 'D' is never read because okIndex
        /// reaches num first. With num 0 the result is an empty list.
        /// </summary>
        public static List<string> TransWarns(uint num, byte[] buff)
        {
            // The list is created before the try block so that any strings collected before an
            // exception are still returned.
            var warnlist = new List<string>();
            // okIndex counts finished strings and buffIndex is the read position in buff. Both are
            // uint to match num and so they can't go negative.
            uint okIndex = 0;
            uint buffIndex = 0;

            // A null buff throws a NullReferenceException at buff.Length inside this block. The
            // empty catch absorbs it, so the method returns an empty list rather than throwing.
            try
            {
                // list gathers the bytes of the current string until a zero byte closes it. It is
                // reused for each string and cleared after each one.
                var list = new List<byte>();
                // The second condition stops the loop at the end of the array when buff holds
                // fewer than num terminators. Bytes gathered for a final unterminated string stay
                // in list and are dropped, so only terminated strings count.
                while ((okIndex < num) &&
                    (buffIndex < buff.Length))
                {
                    // A zero byte ends the current string. Two zeros in a row therefore produce an
                    // empty string that still counts toward num.
                    if (buff[buffIndex] == 0)
                    {
                        // Encoding.UTF8 substitutes U+FFFD for invalid byte sequences instead of
                        // throwing. Trim then removes surrounding whitespace, so " C " becomes
                        // "C".
                        warnlist.Add(Encoding.UTF8.GetString(list.ToArray()).Trim());
                        // Clearing here keeps the next string from starting with the previous
                        // string's bytes.
                        list.Clear();

                        okIndex += 1;
                    }
                    else
                    {
                        list.Add(buff[buffIndex]);
                    }
                    // The read position moves past terminators as well as content bytes, so the
                    // next string begins right after the zero.
                    buffIndex += 1;
                }
            }
            catch (Exception)
            {
            }

            return warnlist;
        }

        /// <summary>
        /// Returns the text in buff up to its first zero byte, decoded as UTF-8 and trimmed. For
        /// example, {' ','o','k',0,'x'} gives "ok", and the 'x' after the terminator is ignored. A
        /// buffer with no zero byte is decoded whole. Null or empty input gives "" because the
        /// catch replaces the exception.
        /// </summary>
        public static string TransLog(byte[] buff)
        {
            string ret;
            try
            {
                // An empty array throws IndexOutOfRangeException on buff[0] and a null one throws
                // NullReferenceException. Either way the catch below turns it into "".
                if (buff[0] == 0)
                {
                    // The early return leaves from inside the try block, so the final return and
                    // the ret variable aren't used in this case.
                    return "";
                }
                var list = new List<byte>();
                for (int i = 0; i < buff.Length; ++i)
                {
                    if (buff[i] == 0)
                    {
                        // Stopping at the first zero discards anything after it, so later text
                        // left in a reused buffer never reaches the result.
                        break;
                    }
                    list.Add(buff[i]);
                }
                // Trim strips the padding whitespace at both ends. Invalid UTF-8 bytes become
                // U+FFFD rather than raising an error.
                ret = Encoding.UTF8.GetString(list.ToArray()).Trim();
            }
            catch (Exception)
            {
                // Every exception from the indexing or decoding above collapses into an empty
                // string, so callers can't tell a failure from an empty log.
                ret = "";
            }

            return ret;
        }
    }
}
