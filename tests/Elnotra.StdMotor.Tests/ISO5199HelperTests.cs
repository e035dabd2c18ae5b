/*
 * Checks the ISO 5199 coefficient at 10 and 15 kW to nine decimal places, and that it holds at 1.7
 * for 0.5 kW and at 1.110 from 100 kW up.
 */
using Elnotra.StdMotor;
using Xunit;

namespace Elnotra.StdMotor.Tests
{
    public class ISO5199HelperTests
    {
        [Fact]
        public void CoefficientInterpolatesBetweenBreakpoints()
        {
            Assert.Equal(1.180, ISO5199Helper.GetMotorCoeff(15), 9);
            Assert.Equal(1.200, ISO5199Helper.GetMotorCoeff(10), 9);
        }

        [Fact]
        public void CoefficientIsClampedAtBothEnds()
        {
            Assert.Equal(1.7, ISO5199Helper.GetMotorCoeff(0.5));
            Assert.Equal(1.110, ISO5199Helper.GetMotorCoeff(100));
            Assert.Equal(1.110, ISO5199Helper.GetMotorCoeff(150));
        }
    }
}
