/*
 * Exercises single-axis behaviour through ProCon: each test powers the axes it needs, issues
 * settings or moves, then checks return codes and read-back values. The helpers assert RET_OK on
 * reads so tests only compare values, while MoveTo returns its code so refusals can be checked.
 * Position moves are expected to be finished when the call returns, so positions are read right
 * after each command. Some tests expect an axis to start powered off, unhomed or at position zero.
 */
using PellaRo;
using Xunit;

namespace SYTARIX.Tests
{
    // Axis parameters, power, homing, moves, buffered moves, gearing, cam and compensation through ProCon against the stand-in controller of stubs/PellaRo.
    public class AxisTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so LoadLib runs before every test;
        /// SystemTests unloads the library in one test and relies on this to reload it.
        /// </summary>
        public AxisTests()
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_LoadLib());
        }

        private static void PowerOn(params uint[] axes)
        {
            foreach (var axis in axes)
            {
                Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_PowerOn(axis));
            }
        }

        /// <summary>
        /// Velocity is fixed at 100; the code is returned rather than asserted so callers can
        /// expect RET_READY, RET_AXIS_INDEX or RET_LIMIT_S.
        /// </summary>
        private static RetCode MoveTo(uint axis, double position)
        {
            return ProCon.SYTARIX_MoveAbsolute(axis, new SYTARIX_MoveAbsoluteConfig { position = position, velocity = 100 });
        }

        private static double Position(uint axis)
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadCommandPosition(axis, out double position));
            return position;
        }

        private static SYTARIX_AxisStatus Info(uint axis)
        {
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadAxisInfo(axis, out SYTARIX_AxisStatus info));
            return info;
        }

        [Fact]
        public void AxisParametersReadBackWhatIsSet()
        {
            // The profile, equivalent and soft-limit calls run before PowerOn, so they do not need
            // power.
            var profile = new SYTARIX_AxisProfile { curve_type = SYTARIX_MotionCurveType.SYTARIX_MOTION_CURVE_T7, max_velocity = 500, inp6_fb = 0.25 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetAxisProfile(3, profile));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetAxisProfile(3, out SYTARIX_AxisProfile readProfile));
            Assert.Equal(profile, readProfile);

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetCommandEquiv(3, 10, 131072));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetCommandEquiv(3, out uint dist, out uint pulse));
            Assert.Equal((10u, 131072u), (dist, pulse));

            // SetSoftLimit takes the positive limit, then the negative one, and also turns the
            // limit on, as the enable of 1 read through GetSoftLimitEx shows.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetSoftLimit(3, 200, -20));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetSoftLimit(3, out double limitP, out double limitN));
            Assert.Equal((200.0, -20.0), (limitP, limitN));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetSoftLimitEx(3, out SYTARIX_SoftLimitConfig limit));
            Assert.Equal(1u, limit.enable);
            // With enable cleared, the move to 300 succeeds although 300 is past the positive
            // limit 200; an enabled limit returns RET_LIMIT_S, as in the other tests.
            limit.enable = 0;
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetSoftLimitEx(3, limit));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetSoftLimitEx(3, out limit));
            Assert.Equal(0u, limit.enable);
            PowerOn(3);
            Assert.Equal(RetCode.RET_OK, MoveTo(3, 300));

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetAxisMode(3, SYTARIX_CIA402Mode.SYTARIX_CIA402_MODE_PV));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetAxisMode(3, out SYTARIX_CIA402Mode mode));
            Assert.Equal(SYTARIX_CIA402Mode.SYTARIX_CIA402_MODE_PV, mode);
        }

        [Fact]
        public void PowerStatusAndStopShowInAxisInfo()
        {
            Assert.Equal(0u, Info(4).PowerOn);
            PowerOn(4);
            // A velocity move is still running when the call returns, so Active is 1 and Done is 0
            // until StopAxis, after which they swap.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveVelocity(4, new SYTARIX_MoveVelocityConfig { direction = SYTARIX_DIRECTION.SYTARIX_DIRECTION_POSITIVE, velocity = 20 }));
            var info = Info(4);
            Assert.Equal((1u, 1u, 0u), (info.PowerOn, info.Active, info.Done));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StopAxis(4, 0));
            info = Info(4);
            Assert.Equal((0u, 1u), (info.Active, info.Done));

            // SetPosition rewrites the command position directly, without a move.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetPosition(4, 12.5));
            Assert.Equal(12.5, Position(4));

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetSoftLimit(4, 50, -50));
            // -60 lies below the negative limit -50, so the move is refused and Warnning is
            // raised; ClearAxisWarn resets both that flag and AxisWarnID.
            Assert.Equal(RetCode.RET_LIMIT_S, MoveTo(4, -60));
            Assert.Equal(1u, Info(4).Warnning);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ClearAxisWarn(4));
            info = Info(4);
            Assert.Equal((0u, SYTARIX_MC_ERRER.MC_ERRER_OK), (info.Warnning, info.AxisWarnID));

            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_PowerOff(4));
            Assert.Equal(0u, Info(4).PowerOn);
        }

        [Fact]
        public void HomingNeedsPowerAndSetsOffset()
        {
            var home = new SYTARIX_HomeConfig { mode = SYTARIX_HOME_MODE.HOME_MODE_17, velHigh = 20, velLow = 2, offset = 3.5 };
            // Homing an unpowered axis is refused with RET_READY, like a move.
            Assert.Equal(RetCode.RET_READY, ProCon.SYTARIX_StartHome(5, home));
            PowerOn(5);
            // Homing finishes within the call, and the command position ends at the configured
            // offset 3.5.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StartHome(5, home));
            Assert.Equal(1u, Info(5).IsHomed);
            Assert.Equal(3.5, Position(5));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ClearAxisHome(5));
            Assert.Equal(0u, Info(5).IsHomed);
        }

        [Fact]
        public void SingleAxisMovesAndTheirRefusals()
        {
            Assert.Equal(RetCode.RET_READY, MoveTo(6, 10));
            // Axis 8 is unpowered too, yet it gets RET_AXIS_INDEX rather than RET_READY: it is
            // past the eight axes 0 to 7, and the index check comes first.
            Assert.Equal(RetCode.RET_AXIS_INDEX, MoveTo(8, 10));
            PowerOn(6);
            Assert.Equal(RetCode.RET_OK, MoveTo(6, 40));
            // 40 plus -15 leaves 25 for both the command and the actual position.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveRelative(6, new SYTARIX_MoveRelativeConfig { distance = -15, velocity = 100 }));
            Assert.Equal(25, Position(6));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadActualPosition(6, out double actual));
            Assert.Equal(25, actual);

            // The NEGATIVE direction with velocity 30 reads back as signed -30; StopAxis with mode
            // 1 brings it to 0.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveVelocity(6, new SYTARIX_MoveVelocityConfig { direction = SYTARIX_DIRECTION.SYTARIX_DIRECTION_NEGATIVE, velocity = 30 }));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadCommandVelocity(6, out double velocity));
            Assert.Equal(-30, velocity);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadActualVelocity(6, out velocity));
            Assert.Equal(-30, velocity);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StopAxis(6, 1));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadCommandVelocity(6, out velocity));
            Assert.Equal(0, velocity);

            // Limits 30 and 0 refuse the move to 31, and AxisWarnID names the soft limit; the
            // position is still 25, so neither the velocity move nor the refused move changed it.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetSoftLimit(6, 30, 0));
            Assert.Equal(RetCode.RET_LIMIT_S, MoveTo(6, 31));
            Assert.Equal(25, Position(6));
            Assert.Equal(SYTARIX_MC_ERRER.MC_ERRER_LIMIT_SOFT, Info(6).AxisWarnID);
        }

        [Fact]
        public void BufferedMovesRunInOrderAtStart()
        {
            PowerOn(7);
            // Buffered moves only queue, so the position stays 0. MoveContinuesStart runs them in
            // order, and the relative 5 counts from the absolute target 10, giving 15.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveContinuesAbsolute(7, new SYTARIX_MoveAbsoluteConfig { position = 10, velocity = 50 }, SYTARIX_BufferMode.SYTARIX_BUFFERED));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveContinuesRelative(7, new SYTARIX_MoveRelativeConfig { distance = 5, velocity = 50 }, SYTARIX_BufferMode.SYTARIX_BUFFERED));
            Assert.Equal(0, Position(7));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_MoveContinuesStart(7));
            Assert.Equal(15, Position(7));
        }

        [Fact]
        public void GearingFollowsTheMasterUntilStop()
        {
            PowerOn(0, 1);
            // The slave follows the master by numerator over denominator, 1/2, so a master move to
            // 10 puts axis 1 at 5.
            var follow = new SYTARIX_FollowAxis1Config { axisMaster = 0, numerator = 1, denominator = 2 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_FollowAxis1(1, follow));
            Assert.Equal(RetCode.RET_OK, MoveTo(0, 10));
            Assert.Equal(5, Position(1));
            // Stopping the slave ends gearing: a still-geared slave would reach 15 when the master
            // moves to 30, but it stays at 5.
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StopAxis(1, 0));
            Assert.Equal(RetCode.RET_OK, MoveTo(0, 30));
            Assert.Equal(5, Position(1));
        }

        [Fact]
        public void CamFollowsTheTableScaledAndHeldAtItsEnds()
        {
            PowerOn(0, 2);
            Assert.Equal(RetCode.RET_OK, MoveTo(0, 100));
            var table = new[]
            {
                new SYTARIX_CamTable { masterPosition = 0, slavePosition = 0 },
                new SYTARIX_CamTable { masterPosition = 10, slavePosition = 20 },
                new SYTARIX_CamTable { masterPosition = 20, slavePosition = 30 },
            };
            // Master travel counts from 100, its position at StartCamIn. For master 130: (130 -
            // 100) / masterScaling 2 = 15, between table masters 10 and 20, which interpolates to
            // slave 25; times slaveScaling 3 gives 75. For master 200: (200 - 100) / 2 = 50, past
            // the last row's 20, so the slave holds 30, giving 90.
            var config = new SYTARIX_CamInConfig { axisMaster = 0, masterScaling = 2, slaveScaling = 3 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetCamInConfig(2, config));
            // WriteCamTable takes the row count 3; ReadCamTable's index 1 is zero-based and
            // returns table[1].
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_WriteCamTable(2, 3, table));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_ReadCamTable(2, 1, out SYTARIX_CamTable row));
            Assert.Equal(table[1], row);
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_StartCamIn(2));

            Assert.Equal(RetCode.RET_OK, MoveTo(0, 130));
            Assert.Equal(3 * 25, Position(2));
            Assert.Equal(RetCode.RET_OK, MoveTo(0, 200));
            Assert.Equal(3 * 30, Position(2));
        }

        [Fact]
        public void CompensationConfigAndPitchValue()
        {
            var backlash = new SYTARIX_BacklashConfig { offsetDirection = -1, backlashHigh = 0.02, backlashLow = 0.01, distanceHigh = 5, distanceLow = 1 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetBacklashConfig(3, backlash));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetBacklashConfig(3, out SYTARIX_BacklashConfig readBacklash));
            Assert.Equal(backlash, readBacklash);

            // Entry originIndex 1 sits at originPosition 100 and entries are pitchInterval 10
            // apart, so the three values cover 90, 100 and 110.
            var pitch = new SYTARIX_PitchError1DConfig { originIndex = 1, count = 3, originPosition = 100, pitchInterval = 10 };
            var data = new[] { 0.1, 0.3, -0.1 };
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetPitchError1DConfig(3, pitch));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_SetPitchError1DData(3, 3, data));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetPitchError1DConfig(3, out SYTARIX_PitchError1DConfig readPitch));
            Assert.Equal(pitch, readPitch);
            var readData = new double[3];
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_GetPitchError1DData(3, 3, readData));
            Assert.Equal(data, readData);

            PowerOn(3);
            // 95 is halfway between 90 (0.1) and 100 (0.3), so pitchValue is 0.2; it is compared
            // to 9 decimals because the result is not exact in binary.
            Assert.Equal(RetCode.RET_OK, MoveTo(3, 95));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_EnablePitchError1D(3));
            Assert.Equal(0.2, Info(3).pitchValue, 9);
            // 2D compensation is refused while 1D is enabled; disabling 1D returns pitchValue to
            // 0.
            Assert.Equal(RetCode.RET_PITCH_REPEAT, ProCon.SYTARIX_EnablePitchError2D(3));
            Assert.Equal(RetCode.RET_OK, ProCon.SYTARIX_DisablePitchError1D(3));
            Assert.Equal(0, Info(3).pitchValue);
        }
    }
}
