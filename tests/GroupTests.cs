/*
 * Tests coordinated group motion and mark calibration through ProCon. A group must be initialized
 * with distinct axes before it accepts entries. Moves, digital outputs and delays then queue in
 * its buffer and run in order only at StartGroup, which finishes within the call. Mark calibration
 * derives scale, rotation and offset from two point pairs and maps drawing coordinates to machine
 * coordinates, alone or inside a group.
 */
using System;
using PellaRo;
using Xunit;

namespace SYTARIX.Tests
{
    // Coordinated motion and mark calibration through ProCon against the stand-in controller.
    public class GroupTests
    {
        public GroupTests()
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_LoadLib());
        }

        private static SYTARIX_GroupConfig Axes(uint axis0, uint axis1)
        {
            // Builds a two-axis group with a 32-entry buffer; the first axis takes x and the
            // second takes y.
            return new SYTARIX_GroupConfig { axisNum = 2, axisIndex0 = axis0, axisIndex1 = axis1, bufferDepth = 32 };
        }

        private static RetCode LineTo(uint group, double x, double y)
        {
            return ProCon.SYTARIX_MoveLinearAbsolute(group, new SYTARIX_MoveLinearAbsoluteConfig { position = new SYTARIX_POINT3 { x = x, y = y }, velocity = 100 });
        }

        private static (double, double) Positions(uint axis0, uint axis1)
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadCommandPosition(axis0, out double x));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadCommandPosition(axis1, out double y));
            // Rounding to 9 decimals lets exact tuple comparisons pass despite floating error from
            // the arc and the rotation.
            return (Math.Round(x, 9), Math.Round(y, 9));
        }

        [Fact]
        public void GroupRunsItsQueueInOrderAtStart()
        {
            var profile = new SYTARIX_GroupProfile
            {
                max_velocity = 300,
                max_axis_velocity = new double[32],
                max_axis_acceleration = new double[32],
                max_axis_jerk = new double[32],
            };
            // Only max_velocity and jerk entry 31 are checked on read-back.
            profile.max_axis_jerk[31] = 7;
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetGroupProfile(0, profile));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetGroupProfile(0, out SYTARIX_GroupProfile readProfile));
            Assert.Equal((300.0, 7.0), (readProfile.max_velocity, readProfile.max_axis_jerk[31]));

            // Queueing before InitGroup returns RET_CRD_DEINIT, and a group naming axis 2 twice is
            // refused with RET_CRD_REPEAT.
            Assert.Equal(RetCode.RET_CRD_DEINIT, LineTo(0, 1, 1));
            Assert.Equal(RetCode.RET_CRD_REPEAT, ProCon.SYTARIX_InitGroup(0, Axes(2, 2)));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_InitGroup(0, Axes(2, 3)));

            Assert.Equal(RetCode.RET_OK, LineTo(0, 10, 20));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GroupDigitalOutput(0, new SYTARIX_CrdDoConfig { byte_index = 2, bit_offset = 3, value = 1 }));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GroupDelay(0, new SYTARIX_CrdDelayConfig { delay_us = 1000 }));
            // From (10, 20), the arc about centre (30, 20) has radius 20 and ends at (30, 40),
            // also 20 from the centre; the relative (5, -5) then ends at (35, 35).
            var circle = new SYTARIX_MoveCircularAbsoluteConfig { endPoint = new SYTARIX_POINT3 { x = 30, y = 40 }, auxMode = SYTARIX_CircularAuxMode.SYTARIX_CIRCULAR_CENTER, auxPoint = new SYTARIX_POINT3 { x = 30, y = 20 }, velocity = 100 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveCircularAbsolute(0, circle));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveLinearRelative(0, new SYTARIX_MoveLinearRelativeConfig { distance = new SYTARIX_POINT3 { x = 5, y = -5 }, velocity = 100 }));

            // Five entries are queued, the output and the delay included, so 32 - 5 = 27 slots are
            // idle, and nothing has moved yet.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetGroupStatus(0, out SYTARIX_GroupStatus status));
            Assert.Equal((1u, 0u, 27u), (status.Inited, status.Done, status.BufferIdel));
            Assert.Equal((0.0, 0.0), Positions(2, 3));

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StartGroup(0));
            Assert.Equal((35.0, 35.0), Positions(2, 3));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadDigitalOutputBit(2, 3, out uint bit));
            Assert.Equal(1u, bit);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetGroupStatus(0, out status));
            // After the run, movLine reads 3, matching the three motion entries rather than the
            // five queued, and all 32 slots are free again.
            Assert.Equal((1u, 3u, 32u), (status.Done, status.movLine, status.BufferIdel));

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_DeInitGroup(0));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetGroupStatus(0, out status));
            Assert.Equal(0u, status.Inited);
        }

        [Fact]
        public void MarkCalibrationMapsDrawingToMachineAndBack()
        {
            // Arrays are read as x0, y0, x1, y1. The reference span (10, 0) becomes the real span
            // (0, 20), twice as long and a quarter turn round: scale 2, angle π/2. The offset is
            // the real first point (5, 5), since the reference first point is the origin.
            var reference = new[] { 0.0, 0.0, 10.0, 0.0 };
            var real = new[] { 5.0, 5.0, 5.0, 25.0 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_CaliMark(reference, real, out SYTARIX_CrdTransMarkConfig mark));
            Assert.Equal((0.0, 0.0, 5.0, 5.0), (mark.rotate_x, mark.rotate_y, mark.offset_x, mark.offset_y));
            Assert.Equal((2.0, 2.0), (mark.scale_x, mark.scale_y));
            Assert.Equal(Math.PI / 2, mark.angle, 9);

            var machine = new double[2];
            // (10, 10) scaled by 2 is (20, 20); rotated by π/2 it becomes (-20, 20); plus (5, 5)
            // it gives (-15, 25). TransMarkB inverts this back to (10, 10).
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_TransMarkA(mark, new[] { 10.0, 10.0 }, machine));
            Assert.Equal(-15, machine[0], 9);
            Assert.Equal(25, machine[1], 9);
            var drawing = new double[2];
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_TransMarkB(mark, machine, drawing));
            Assert.Equal(10, drawing[0], 9);
            Assert.Equal(10, drawing[1], 9);

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_InitGroup(1, Axes(0, 1)));
            // With the mark on, the group target (10, 10) is mapped the same way; once it is off,
            // (1, 2) is reached unchanged.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GroupTransMarkOn(1, mark));
            Assert.Equal(RetCode.RET_OK, LineTo(1, 10, 10));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StartGroup(1));
            Assert.Equal((-15.0, 25.0), Positions(0, 1));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GroupTransMarkOff(1));
            Assert.Equal(RetCode.RET_OK, LineTo(1, 1, 2));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StartGroup(1));
            Assert.Equal((1.0, 2.0), Positions(0, 1));
        }
    }
}
