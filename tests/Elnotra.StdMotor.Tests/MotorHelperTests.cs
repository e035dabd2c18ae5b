/*
 * Tests MotorHelper and one high-voltage speed string. They cover pole counts from rated speed,
 * with strict band edges and 0 in the gaps. They check that synchronous speed returns false for
 * unknown pole counts while still writing a speed. Standard ratings must round strictly up, take a
 * scale factor and give -1 past the table. Power by frame code must give -1 for unknown codes, and
 * frame codes by power must give null when unlisted. A cross-check confirms that each code
 * returned for a power rates back to that power.
 */
using System.Collections.Generic;
using Elnotra.StdMotor;
using Xunit;

namespace Elnotra.StdMotor.Tests
{
    public class MotorHelperTests
    {
        [Fact]
        public void PoleCountFromRatedSpeed()
        {
            // 1460 rpm at 50 Hz falls in the 4-pole band, and 1170 rpm at 60 Hz in the 6-pole
            // band.
            Assert.Equal(4, MotorHelper.GetPoleNum(50, 1460));
            Assert.Equal(6, MotorHelper.GetPoleNum(60, 1170));
        }

        [Fact]
        public void PoleCountBandEdgesAreStrictAndGapsGiveZero()
        {
            Assert.Equal(2, MotorHelper.GetPoleNum(50, 3099));
            // 3099 rpm is 2-pole but 3100 rpm gives 0, so the upper edge is excluded.
            Assert.Equal(0, MotorHelper.GetPoleNum(50, 3100));
            Assert.Equal(0, MotorHelper.GetPoleNum(50, 1250));
            Assert.Equal(8, MotorHelper.GetPoleNum(60, 999));
            Assert.Equal(0, MotorHelper.GetPoleNum(60, 1000));
            Assert.Equal(2, MotorHelper.GetPoleNum(60, 3620));
            Assert.Equal(0, MotorHelper.GetPoleNum(60, 100));
        }

        [Fact]
        public void SynchronousSpeed()
        {
            double speed = 0;
            Assert.True(MotorHelper.GetTongBuZhuanSu(6, ref speed));
            Assert.Equal(1000, speed);
            Assert.True(MotorHelper.GetTongBuZhuanSu(14, ref speed, 60));
            // 514 is 120·60/14 ≈ 514.3 brought to a whole number of rpm.
            Assert.Equal(514, speed);
            Assert.Equal("1500", JbGaoYaYhelper.GetTongBuSpeed(4));
        }

        [Fact]
        public void SynchronousSpeedOfUnknownPoleCount()
        {
            double speed = 0;
            Assert.False(MotorHelper.GetTongBuZhuanSu(3, ref speed));
            // The speed is written even though the call returns false, so callers must check the
            // return value, not the speed.
            Assert.Equal(3000, speed);
            Assert.False(MotorHelper.GetTongBuZhuanSu(22, ref speed, 60));
            Assert.Equal(3600, speed);
            // The high-voltage helper returns a string, and it gives "< 250" for a pole count it
            // does not list.
            Assert.Equal("< 250", JbGaoYaYhelper.GetTongBuSpeed(26));
        }

        [Fact]
        public void StandardRating()
        {
            Assert.Equal(7.5, MotorHelper.GetStdPower(7.4));
            Assert.False(MotorHelper.IsRecomendPower(184.5));
            Assert.True(MotorHelper.IsRecomendPower(186));
            Assert.False(MotorHelper.IsRecomendPower(220.9));
        }

        [Fact]
        public void StandardRatingIsStrictScaledAndEndsAtMinusOne()
        {
            // A power equal to a rating moves up to the next rating.
            Assert.Equal(11, MotorHelper.GetStdPower(7.5));
            // A factor of 1.1 fits 8 / 1.1 ≈ 7.27, which rounds up to 7.5.
            Assert.Equal(7.5, MotorHelper.GetStdPower(8, 50, 1.1));
            // A negative power gives 0.55, the first rating above it.
            Assert.Equal(0.55, MotorHelper.GetStdPower(-1));
            Assert.Equal(-1, MotorHelper.GetStdPower(4500));
            // Above the largest rating, and for NaN, the result is -1.
            Assert.Equal(-1, MotorHelper.GetStdPower(double.NaN));
        }

        [Fact]
        public void RatedPowerByFrameCode()
        {
            Assert.Equal(7.5, MotorHelper.GetPowerByJiZuoHao("132M1", 4));
            Assert.Equal(0.25, MotorHelper.GetPowerByJiZuoHao("801", 10));
            Assert.Equal(315, MotorHelper.GetPowerByJiZuoHao("450L", 10));
            Assert.Equal(5.5, MotorHelper.GetPowerByJiZuoHao("160M2", 8));
            // Both 160M and 160M2 give 5.5 at 8 poles.
            Assert.Equal(5.5, MotorHelper.GetPowerByJiZuoHao("160M", 8));
        }

        [Fact]
        public void RatedPowerOfUnknownCodeOrPoleCountIsMinusOne()
        {
            Assert.Equal(-1, MotorHelper.GetPowerByJiZuoHao("132M1", 2));
            Assert.Equal(-1, MotorHelper.GetPowerByJiZuoHao("90S", 10));
            Assert.Equal(-1, MotorHelper.GetPowerByJiZuoHao("90S", 12));
            // Codes match case-sensitively, and a null code gives -1 rather than an exception.
            Assert.Equal(-1, MotorHelper.GetPowerByJiZuoHao("90s", 2));
            Assert.Equal(-1, MotorHelper.GetPowerByJiZuoHao(null, 2));
        }

        [Fact]
        public void FrameCodesByPower()
        {
            Assert.Equal(new List<string> { "100L1", "100L2" }, MotorHelper.GetJiZuoHaoByPower(3, 2));
            Assert.Equal(new List<string> { "400L", "450S" }, MotorHelper.GetJiZuoHaoByPower(250, 10));
            Assert.Equal(new List<string> { "355L1" }, MotorHelper.GetJiZuoHaoByPower(280, 2));
            Assert.Equal(new List<string> { "355L1" }, MotorHelper.GetJiZuoHaoByPower(280, 4));
        }

        [Fact]
        public void FrameCodesByPowerAreRatedThatPower()
        {
            foreach (int poleNumber in new[] { 2, 4, 6, 8, 10 })
            {
                foreach (double power in MotorHelper.GetMotorPowerList())
                {
                    // Unlisted power and pole combinations return null, so an empty list stands in
                    // for them.
                    foreach (string code in MotorHelper.GetJiZuoHaoByPower(power, poleNumber) ?? new List<string>())
                    {
                        Assert.Equal(power, MotorHelper.GetPowerByJiZuoHao(code, poleNumber));
                    }
                }
            }
        }

        [Fact]
        public void FrameCodesForUnlistedPowerOrPoleCountAreNull()
        {
            // 3.3 is not a rating, 12 poles is not listed, and 0.75 kW has no code at 10 poles.
            Assert.Null(MotorHelper.GetJiZuoHaoByPower(3.3, 2));
            Assert.Null(MotorHelper.GetJiZuoHaoByPower(0.75, 12));
            Assert.Null(MotorHelper.GetJiZuoHaoByPower(0.75, 10));
        }
    }
}
