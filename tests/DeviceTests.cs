/*
 * Checks PLC word storage and conversions, the local PCI pulse card, the oscilloscope and the
 * real-time app check through ProCon. Each test configures a device, drives it with calls, then
 * reads its state back. Call order matters: compares only finish after StartComparePCI, and the
 * scope records one row per motion command until its depth is full.
 */
using System.Text;
using PellaRo;
using Xunit;

namespace SYTARIX.Tests
{
    // PLC elements, local pulse card, oscilloscope and real-time app through ProCon against the stand-in controller.
    public class DeviceTests
    {
        public DeviceTests()
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_LoadLib());
        }

        [Fact]
        public void PlcElementsAndWordConversions()
        {
            // Three words from index 9997 read back unchanged, including the full 16-bit value
            // 0xFFFF.
            var words = new ushort[] { 1, 0xFFFF, 300 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ElemWriteD(9997, 3, words));
            var read = new ushort[3];
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ElemReadD(9997, 3, read));
            Assert.Equal(words, read);

            var pair = new ushort[2];
            // Passing out pair[0] gives the call a reference into the array, and the call fills
            // pair[0] and pair[1] low word first. 1.5f is 0x3FC00000 in IEEE 754 single precision,
            // split into 0x0000 and then 0x3FC0.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_FloatToWord(1.5f, out pair[0]));
            Assert.Equal(new ushort[] { 0x0000, 0x3FC0 }, pair);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WordToFloat(out pair[0], out float fv));
            Assert.Equal(1.5f, fv);
            // -70000 in 32-bit two's complement is 0xFFFEEE90, so the low word 0xEE90 comes first;
            // WordToInt rebuilds -70000 from the same pair.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_IntToWord(-70000, out pair[0]));
            Assert.Equal(new ushort[] { 0xEE90, 0xFFFE }, pair);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WordToInt(out pair[0], out int iv));
            Assert.Equal(-70000, iv);
        }

        [Fact]
        public void PulseCardComparesFinishWhenTheEncoderReachesThem()
        {
            // There is one card, with four each of axes, encoders, compares and captures; card
            // index 1 is past it and returns RET_PARA.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetCardNumPCI(out uint num));
            Assert.Equal(1u, num);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetCardConfigPCI(0, out SYTARIX_CardConfigPCI card));
            Assert.Equal((4u, 4u, 4u, 4u), (card.axis_num, card.encode_num, card.compare_num, card.capture_num));
            Assert.Equal(RetCode.RET_PARA, ProCon.SYTARIX_GetCardConfigPCI(1, out _));

            var config = new SYTARIX_CompareConfig { mode = SYTARIX_COMPARE_MODE.COMPARE_MODE_FIFO, keep_time = 10, ena_bit3 = 1 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetCompareConfigPCI(0, 2, config));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetCompareConfigPCI(0, 2, out SYTARIX_CompareConfig readConfig));
            Assert.Equal(config, readConfig);

            // Two compare values are queued in FIFO order. Setting the encoder to 150 before
            // StartComparePCI finishes neither, so both stay active.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetCompareValuePCI(0, 2, new SYTARIX_CompareItemData { value1 = 100 }));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetCompareValuePCI(0, 2, new SYTARIX_CompareItemData { value1 = 200 }));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetEncoderValuePCI(0, 2, 150));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetCompareStatusPCI(0, 2, out SYTARIX_CompareStatus status));
            Assert.Equal((2u, 0u), (status.hd_active, status.hd_finish));

            // After start, the encoder moving from 150 to 50 passes 100 and finishes one compare;
            // moving from 50 to 250 passes 200 and finishes the second.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StartComparePCI(0, 2));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetEncoderValuePCI(0, 2, 50));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetEncoderValuePCI(0, 2, out int encoder));
            Assert.Equal(50, encoder);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetCompareStatusPCI(0, 2, out status));
            Assert.Equal((1u, 1u), (status.hd_active, status.hd_finish));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetEncoderValuePCI(0, 2, 250));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetCompareStatusPCI(0, 2, out status));
            Assert.Equal((0u, 2u), (status.hd_active, status.hd_finish));
        }

        [Fact]
        public void OscilloscopeHoldsOneRowPerMotionCommandUpToDepth()
        {
            // Each row holds the two enabled items, item0 (command position) and item3 (actual
            // velocity), both of axis 1.
            var config = new SYTARIX_OscConfig { depth = 3, interval = 1 };
            config.item0 = new SYTARIX_OscItem { enable = 1, type = SYTARIX_OscItemType.SYTARIX_OSCITEM_AXIS, axis_info = SYTARIX_AxisItemType.SYTARIX_SAMPLE_CMD_POS, axis_index = 1 };
            config.item3 = new SYTARIX_OscItem { enable = 1, type = SYTARIX_OscItemType.SYTARIX_OSCITEM_AXIS, axis_info = SYTARIX_AxisItemType.SYTARIX_SAMPLE_ACT_VEL, axis_index = 1 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetOscConfig(config));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetOscConfig(out SYTARIX_OscConfig readConfig));
            Assert.Equal(config, readConfig);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_PowerOn(1));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StartOsc());

            // Rows so far are (10, 0) after the absolute move and (10, 5) after the velocity move,
            // so finish is still 0. The first relative move adds (20, 0) and fills depth 3; the
            // second adds nothing.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveAbsolute(1, new SYTARIX_MoveAbsoluteConfig { position = 10, velocity = 50 }));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveVelocity(1, new SYTARIX_MoveVelocityConfig { direction = SYTARIX_DIRECTION.SYTARIX_DIRECTION_POSITIVE, velocity = 5 }));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetOscStatus(out SYTARIX_OscStatus status));
            Assert.Equal(0u, status.finish);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveRelative(1, new SYTARIX_MoveRelativeConfig { distance = 10, velocity = 50 }));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveRelative(1, new SYTARIX_MoveRelativeConfig { distance = 10, velocity = 50 }));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetOscStatus(out status));
            Assert.Equal(1u, status.finish);

            var data = new double[16];
            // size counts doubles, not rows: three rows of two items give 6.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetOscData(data, (uint)data.Length, out uint size));
            Assert.Equal(new double[] { 10, 0, 10, 5, 20, 0 }, data[..(int)size]);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StopOsc());
        }

        [Fact]
        public void RealTimeAppIsCheckedByName()
        {
            // Names go in as NUL-terminated ASCII bytes; the check returns status 1 only for the
            // name that was loaded.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_LoadNotimeApp(Encoding.ASCII.GetBytes("motion.rtss\0")));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_CheckNotimeApp(SYTARIX_NODE.ECAT_A, Encoding.ASCII.GetBytes("motion.rtss\0"), out uint status));
            Assert.Equal(1u, status);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_CheckNotimeApp(SYTARIX_NODE.ECAT_A, Encoding.ASCII.GetBytes("other.rtss\0"), out status));
            Assert.Equal(0u, status);
        }
    }
}
