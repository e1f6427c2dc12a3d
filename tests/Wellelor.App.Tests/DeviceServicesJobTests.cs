/*
 * Checks device-facing services from the app container: car-mode detection follows the
 * configuration's UiMode, the app identifier is the package name, the local network check passes,
 * and the layout debug helper walks a small native view tree. The UiMode is restored in finally,
 * so later tests see normal day mode even if an assert fails.
 */
using Android.Content.Res;
using Android.Widget;
using Wellelor.Core.Auto;
using Wellelor.Core.Cast;
using Wellelor.Core.Service;
using Wellelor.Core.utilities;
using Xunit;

namespace Wellelor.Tests.App
{
    public class DeviceServicesJobTests
    {
        [Fact]
        public void TheAppKnowsTheCarModeItsPackageAndItsNetworkAndWalksItsViews()
        {
            var auto = AppHost.Get<IAutoHelper>();
            var configuration = AppHost.Application.Resources.Configuration;
            Assert.False(auto.ConnectedToAuto);
            configuration.UiMode = UiMode.TypeCar | UiMode.NightYes;
            try
            {
                Assert.True(auto.ConnectedToAuto);
                Assert.True(auto.PreventsAutoplay);
            }
            finally
            {
                configuration.UiMode = UiMode.TypeNormal | UiMode.NightNo;
            }

            Assert.Equal("com.cyrodor.wellelor", AppHost.Get<IAppIdentifier>().GetAppIdentifier());
            Assert.True(AppHost.Get<ILocalNetworkAvailability>().Check().Result);

            // A frame with one text child is enough of a tree for PrintNativeLayoutStructure to
            // walk; the test only requires that this does not throw.
            var page = new FrameLayout(AppHost.Activity) { Id = 7 };
            page.AddView(new TextView(AppHost.Activity) { Text = "Now playing" });
            AppHost.Get<ILayoutDebugHelper>().PrintNativeLayoutStructure(page);
        }
    }
}
