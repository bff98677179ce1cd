/*
 * Checks that the size helper's axis-type column width and minimum viewlet width vary with the
 * current UI culture, restoring the thread's original culture afterwards.
 */
using System.Globalization;
using Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet;
using Xunit;

namespace VMxMechanicsViewlet.Tests
{
    public class VMxMechanicsViewletSizeHelperTests
    {
        [Fact]
        public void WidthsFollowTheDisplayCulture()
        {
            // Saved so the finally block can restore the thread's UI culture even if an assertion
            // fails.
            CultureInfo displayCulture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("en-US");
                Assert.Equal(135, VMxMechanicsViewletSizeHelper.AxisTypeColumnRelativeWidth.Value);
                Assert.Equal(1071, VMxMechanicsViewletSizeHelper.ViewletMinWidth);

                // A culture that is not listed takes the default width.
                CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
                // The test expects Value to be resolved again after the culture switch rather than
                // kept from the en-US read.
                Assert.Equal(200, VMxMechanicsViewletSizeHelper.AxisTypeColumnRelativeWidth.Value);
            }
            finally
            {
                CultureInfo.CurrentUICulture = displayCulture;
            }
        }
    }
}
