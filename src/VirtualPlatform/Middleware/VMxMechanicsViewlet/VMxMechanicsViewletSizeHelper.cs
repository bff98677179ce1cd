using Siemens.SAF.Libraries.Infrastructure.BTrace;
using Siemens.SAF.Utilities;
using Siemens.VirtualCommisioning.Utilities;
using Xceed.Wpf.DataGrid;

namespace Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet
{
    /// <summary>
    /// A Helper class to locate VMxMechanicsViewlet size calculation logics,
    /// also including all manually defined size constants used
    /// </summary>
    internal static class VMxMechanicsViewletSizeHelper
    {
        #region constants
        /// <summary>
        /// One shared instance for the whole process, read on every width lookup.
        /// </summary>
        private static SUCultureInfoHelper _cultureInfoHelper = new SUCultureInfoHelper();

        /// <summary>
        /// Returns the name of the current culture only
        /// e.g. en-US, de-DE, fr-FR, etc
        /// </summary>
        /// <returns></returns>
        private static string GetCurrentCultureName()
        {
            // The field is initialised inline and never reassigned in the shown code. The check
            // only guards a failed static setup, and callers then fall back to default widths.
            if (_cultureInfoHelper == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid initialization");
                return string.Empty;
            }
            // The Windows display culture decides the widths, not the thread's current UI culture.
            return _cultureInfoHelper.WindowsDisplayCultureInfo.Name;
        }

        private static double ServoSelectionColumnAbsoluteMinWidth
        {
            get => 150;
        }
        private static double AxisTypeColumnAbsoluteMinWidth
        {
            get
            {
                // The match is on the exact full culture name, so a neutral or regional variant
                // such as "en-GB" or "de-AT" falls to the default.
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return 135;
                    case "de-DE":
                        return 155;
                    case "es-ES":
                        return 145;
                    case "fr-FR":
                        return 200;
                    case "it-IT":
                        return 175;
                    case "zh-CN":
                        return 120;
                    // Unlisted cultures, and the empty name returned when the helper is missing,
                    // get 200, the same fallback used by every width table here.
                    default:
                        return 200;
                }
            }
        }
        private static double NumeratorColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return 155;
                    case "de-DE":
                        return 135;
                    case "es-ES":
                        return 210;
                    case "fr-FR":
                        return 235;
                    case "it-IT":
                        return 200;
                    case "zh-CN":
                        return 110;
                    default:
                        return 200;
                }
            }
        }
        private static double DenominatorColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return 155;
                    case "de-DE":
                        return 135;
                    case "es-ES":
                        return 210;
                    case "fr-FR":
                        return 250;
                    case "it-IT":
                        return 215;
                    case "zh-CN":
                        return 110;
                    default:
                        return 200;
                }
            }
        }
        private static double SpindlePitchColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return 150;
                    case "de-DE":
                        return 160;
                    case "es-ES":
                        return 155;
                    case "fr-FR":
                        return 235;
                    case "it-IT":
                        return 200;
                    case "zh-CN":
                        return 125;
                    default:
                        return 200;
                }
            }
        }
        private static double DirectionInversionColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return 120;
                    case "de-DE":
                        return 160;
                    case "es-ES":
                        return 135;
                    case "fr-FR":
                        return 120;
                    case "it-IT":
                        return 170;
                    case "zh-CN":
                        // The zh-CN minimum here is far below the others, so the column may clip
                        // if its header text changes.
                        return 55;
                    default:
                        return 200;
                }
            }
        }
        private static double ServoBrakeStatesColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return 185;
                    case "de-DE":
                        return 220;
                    case "es-ES":
                        return 290;
                    case "fr-FR":
                        return 215;
                    case "it-IT":
                        return 180;
                    case "zh-CN":
                        return 165;
                    default:
                        return 200;
                }
            }
        }

        /// <summary>
        /// Despite the name, each of these yields a fixed pixel width equal to the culture minimum,
        /// not a star or relative width. The culture is read again on every get.
        /// </summary>
        public static ColumnWidth ServoSelectionColumnRelativeWidth
        {
            get => new ColumnWidth(ServoSelectionColumnAbsoluteMinWidth, ColumnWidthUnitType.Pixel);
        }
        public static ColumnWidth AxisTypeColumnRelativeWidth
        {
            get => new ColumnWidth(AxisTypeColumnAbsoluteMinWidth, ColumnWidthUnitType.Pixel);
        }
        public static ColumnWidth NumeratorColumnRelativeWidth
        {
            get => new ColumnWidth(NumeratorColumnAbsoluteMinWidth, ColumnWidthUnitType.Pixel);
        }
        public static ColumnWidth DenominatorColumnRelativeWidth
        {
            get => new ColumnWidth(DenominatorColumnAbsoluteMinWidth, ColumnWidthUnitType.Pixel);
        }
        public static ColumnWidth SpindlePitchColumnRelativeWidth
        {
            get => new ColumnWidth(SpindlePitchColumnAbsoluteMinWidth, ColumnWidthUnitType.Pixel);
        }
        public static ColumnWidth DirectionInversionColumnRelativeWidth
        {
            get => new ColumnWidth(DirectionInversionColumnAbsoluteMinWidth, ColumnWidthUnitType.Pixel);
        }
        public static ColumnWidth ServoBrakeStatesColumnRelativeWidth
        {
            get => new ColumnWidth(ServoBrakeStatesColumnAbsoluteMinWidth, ColumnWidthUnitType.Pixel);
        }

        /// <summary>
        /// This margin is also used by GetViewletMinHeight, so changing it changes the computed
        /// minimum height.
        /// </summary>
        public static System.Windows.Thickness ButtonMargin
        {
            get => new System.Windows.Thickness(4);
        }
        #endregion

        /// <summary>
        /// Sum of the seven culture-specific column minimums plus 21 extra pixels. For en-US this
        /// is 150+135+155+155+150+120+185+20+1 = 1071. Any added or removed column must also be
        /// added to or removed from this sum.
        /// </summary>
        public static double ViewletMinWidth
        {
            get => ServoSelectionColumnAbsoluteMinWidth
                   + AxisTypeColumnAbsoluteMinWidth
                   + NumeratorColumnAbsoluteMinWidth
                   + DenominatorColumnAbsoluteMinWidth
                   + SpindlePitchColumnAbsoluteMinWidth
                   + DirectionInversionColumnAbsoluteMinWidth
                   + ServoBrakeStatesColumnAbsoluteMinWidth
                   + 20
                   + 1;
        }

        /// <summary>
        /// Header of 26, then 34 per row (1 + 32 + 1), then the button band of margin top 4 + 32 +
        /// margin bottom 4. For 3 rows: 26 + 102 + 40 = 168. Zero rows gives 66. A negative count
        /// is not guarded and lowers the result.
        /// </summary>
        public static double GetViewletMinHeight(int numberOfLines)
        {
            return 26
                   + 1 * numberOfLines
                   + 32 * numberOfLines
                   + 1 * numberOfLines
                   + ButtonMargin.Top
                   + 32
                   + ButtonMargin.Bottom;
        }
    }
}
