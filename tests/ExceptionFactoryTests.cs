/*
 * Checks that ExceptionFactory returns ConfigOpennessUserException carrying fixed messages, with
 * the parameter name, drive name and range bounds filled in order: p1001, Drive_1, 0 and 100 give
 * "...of p1001 on Drive_1 ... 0..100".
 */
using Siemens.Simatic.HwConfiguration.Basics.Services.Openness;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    public class ExceptionFactoryTests
    {
        [Fact]
        public void UserErrorCarriesItsTextWithTheValuesFilledIn()
        {
            Assert.Equal("Write failure! The given value of p1001 on Drive_1 is not in the permissible range of 0..100",
                Assert.IsType<ConfigOpennessUserException>(ExceptionFactory.CreateParameterValueOutOfRangeException("p1001", "Drive_1", "0", "100")).Message);
            Assert.Equal("This action is currently not implemented on this drive.",
                Assert.IsType<ConfigOpennessUserException>(ExceptionFactory.CreateNotImplementedActionOnThisDriveException()).Message);
        }
    }
}
