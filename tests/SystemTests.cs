/*
 * Checks controller-wide calls: library load and unload, system configuration, log and warning
 * buffers, bus and runtime state, process data and digital I/O. Text comes back in byte buffers
 * that are decoded with ProCon.TransLog or ProCon.TransWarns. Some expectations link across calls,
 * such as eight input bytes bounding valid indices, or bus counts following the enable and remove
 * settings.
 */
using PellaRo;
using Xunit;

namespace SYTARIX.Tests
{
    // Connect, system information, warnings and log, runtime and bus, process data and digital I/O through ProCon against the stand-in controller of stubs/PellaRo.
    public class SystemTests
    {
        public SystemTests()
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_LoadLib());
        }

        [Fact]
        public void ConnectThenUnloadRefusesCalls()
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetVersion(out int version));
            Assert.NotEqual(0, version);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetAppTimeout(500));
            // After UnloadLib, the next call returns RET_SYS; the next test's constructor loads
            // the library again.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_UnloadLib());

            Assert.Equal(RetCode.RET_SYS, ProCon.SYTARIX_GetSysConfig(out _));
        }

        [Fact]
        public void SystemInformationListsEightAxes()
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetSysConfig(out SYTARIX_SysConfig config));
            Assert.Equal(8u, config.config_axis_num);
            Assert.Equal(8u, config.config_input_size);
            Assert.Equal(8u, config.config_output_size);
            Assert.Equal(0u, config.dog_axis_num);

            // The buffer has 16 entries, but only num = 8 are filled, with axes 0 to 7.
            var list = new uint[16];
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetAxisList(out uint num, list, (uint)list.Length));
            Assert.Equal(8u, num);
            Assert.Equal(new uint[] { 0, 1, 2, 3, 4, 5, 6, 7 }, list[..8]);

            var name = new byte[64];
            // TransLog reads the alias up to its first NUL; the test checks only that it contains
            // the axis number.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetAxisAlias(5, name));
            Assert.Contains("5", ProCon.TransLog(name));
        }

        [Fact]
        public void LogAndWarningsReadThroughTrans()
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetLogLevel(3));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetLogLevel(out uint level));
            Assert.Equal(3u, level);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_PowerOn(1));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveAbsolute(1, new SYTARIX_MoveAbsoluteConfig { position = 10, velocity = 100 }));

            var log = new byte[4096];
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetSysLog(log, (uint)log.Length));
            var text = ProCon.TransLog(log);
            // The log records each call as text, with positions to three decimals, as in 10.000.
            Assert.Contains("axis 1 power on", text);
            Assert.Contains("axis 1 move absolute 10.000", text);

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ClearSysLog());
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetSysLog(log, (uint)log.Length));
            // After ClearSysLog the buffer starts with NUL, so TransLog yields an empty string.
            Assert.Equal("", ProCon.TransLog(log));

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_PowerOn(2));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetSoftLimit(2, 50, -50));
            // Moving to 80, past the limit 50, adds one warning; num tells TransWarns how many
            // NUL-separated UTF-8 strings to decode.
            Assert.Equal(RetCode.RET_LIMIT_S, ProCon.SYTARIX_MoveAbsolute(2, new SYTARIX_MoveAbsoluteConfig { position = 80, velocity = 100 }));
            var warns = new byte[1024];
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetSysWarn(warns, (uint)warns.Length, out uint num));
            Assert.Equal(new[] { "axis 2: 软限位" }, ProCon.TransWarns(num, warns));
        }

        [Fact]
        public void RuntimeAndBusFollowTheirSettings()
        {
            // Four slaves are configured: disabling slave 2 leaves 3 enabled, and also removing
            // slave 3 leaves 2 active.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetBusConfig(3, SYTARIX_EBUS_ITEM.SYTARIX_EBUS_REMOVE, 1));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetBusConfig(2, SYTARIX_EBUS_ITEM.SYTARIX_EBUS_ENABLE, 0));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetBusConfig(3, SYTARIX_EBUS_ITEM.SYTARIX_EBUS_REMOVE, out int removed));
            Assert.Equal(1, removed);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetBusInfo(out SYTARIX_BusInfo info));
            Assert.Equal((1u, 4u, 3u, 2u), (info.running, info.config_num, info.enable_num, info.active_num));

            // Runtime status 0 stops the bus, and WarmReset starts it again.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetRuntimeStatus(0));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetRuntimeStatus(out uint status));
            Assert.Equal(0u, status);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetBusInfo(out info));
            Assert.Equal(0u, info.running);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WarmReset());
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetBusInfo(out info));
            Assert.Equal(1u, info.running);

            var name = new byte[64];
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetBusAlias(1, name));
            Assert.Contains("1", ProCon.TransLog(name));
            // Slave index 9 is past the configured slaves, so it returns RET_PARA.
            Assert.Equal(RetCode.RET_PARA, ProCon.SYTARIX_SetBusConfig(9, SYTARIX_EBUS_ITEM.SYTARIX_EBUS_ENABLE, 1));
        }

        [Fact]
        public void ProcessDataRoundTrips()
        {
            var words = new ushort[] { 0x1234, 0xBEEF, 7 };
            // Three words written to slave 1 at offset 10 read back unchanged.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WritePDO(1, 10, words, 3));
            var read = new ushort[3];
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadPDO(1, 10, read, 3));
            Assert.Equal(words, read);

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetSDOIdel(out uint idle));
            // Each queued SDO command takes one slot, so the idle count drops by 2. Reading the
            // same object returns valid 1 and the 8 passed to the write; only the read's status is
            // asserted.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WriteSDOCmd(2, 0x6060, 0, 1, 8, out uint writeIndex));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadSDOCmd(2, 0x6060, 0, 1, out uint readIndex));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetSDOIdel(out uint busy));
            Assert.Equal(idle - 2, busy);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadSDOStatus(writeIndex, out uint valid, out uint value));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadSDOStatus(readIndex, out valid, out value));
            Assert.Equal((1u, 8u), (valid, value));
        }

        [Fact]
        public void DigitalIoReadsBackWhatIsWritten()
        {
            // 0x81 sets bits 0 and 7; setting bit 2 and clearing bit 7 leaves bits 0 and 2, which
            // is 0x05.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WriteDigitalOutputByte(3, 0x81));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WriteDigitalOutputBit(3, 2, 1));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WriteDigitalOutputBit(3, 7, 0));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadDigitalOutputByte(3, out byte outByte));
            Assert.Equal(0x05, outByte);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadDigitalOutputBit(3, 2, out uint outBit));
            Assert.Equal(1u, outBit);

            // 0x40 is bit 6, so reading bit 6 returns 1.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WriteDigitalInputByte(4, 0x40));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadDigitalInputByte(4, out byte inByte));
            Assert.Equal(0x40, inByte);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadDigitalInputBit(4, 6, out uint inBit));
            Assert.Equal(1u, inBit);

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WriteDigitalInputFilter(4, 10));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadDigitalInputFilter(4, out uint filter));
            Assert.Equal(10u, filter);
            // Byte index 8 is past the eight input bytes, 0 to 7, that GetSysConfig reports.
            Assert.Equal(RetCode.RET_PARA, ProCon.SYTARIX_ReadDigitalInputByte(8, out _));
        }
    }
}
