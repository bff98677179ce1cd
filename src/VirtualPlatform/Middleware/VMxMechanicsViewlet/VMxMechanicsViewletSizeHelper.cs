/*
 * Computes the data grid's column widths and the panel's minimum size from fixed size constants.
 * Each column's minimum pixel width depends on the current Windows display culture. Six exact
 * culture names pick their own constant, and every other name, including the empty name returned
 * on a failed setup, uses the column's Default constant. The public ColumnWidth properties wrap
 * those minimums as pixel widths. ViewletMinWidth adds all seven minimums together, and
 * GetViewletMinHeight scales with the number of grid lines. Nothing is cached, so every read looks
 * up the culture again.
 */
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
        /// Created once for the type and read on every culture-dependent width lookup.
        /// </summary>
        private static SUCultureInfoHelper _cultureInfoHelper = new SUCultureInfoHelper();

        /// <summary>
        /// Returns the name of the current culture only
        /// e.g. en-US, de-DE, fr-FR, etc
        /// </summary>
        /// <returns></returns>
        private static string GetCurrentCultureName()
        {
            if (_cultureInfoHelper == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid initialization");
                return string.Empty;
            }
            return _cultureInfoHelper.WindowsDisplayCultureInfo.Name;
        }

        /// <summary>
        /// This column has a single width for every culture.
        /// </summary>
        private static double ServoSelectionColumnAbsoluteMinWidth
        {
            get => VMxMechanicsViewletSizeDefinitions.ServoSelectionColumnWidthAll;
        }
        /// <summary>
        /// The switch compares the full name exactly and is case-sensitive, so "en-GB" or "de-AT"
        /// gets AxisTypeColumnWidthDefault and not the English or German value.
        /// </summary>
        private static double AxisTypeColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return VMxMechanicsViewletSizeDefinitions.AxisTypeColumnWidthEnglish;
                    case "de-DE":
                        return VMxMechanicsViewletSizeDefinitions.AxisTypeColumnWidthGerman;
                    case "es-ES":
                        return VMxMechanicsViewletSizeDefinitions.AxisTypeColumnWidthSpanish;
                    case "fr-FR":
                        return VMxMechanicsViewletSizeDefinitions.AxisTypeColumnWidthFrench;
                    case "it-IT":
                        return VMxMechanicsViewletSizeDefinitions.AxisTypeColumnWidthItalian;
                    case "zh-CN":
                        return VMxMechanicsViewletSizeDefinitions.AxisTypeColumnWidthChinese;
                    default:
                        return VMxMechanicsViewletSizeDefinitions.AxisTypeColumnWidthDefault;
                }
            }
        }
        /// <summary>
        /// Uses the same culture lookup and fallback as the axis type column.
        /// </summary>
        private static double NumeratorColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return VMxMechanicsViewletSizeDefinitions.NumeratorColumnWidthEnglish;
                    case "de-DE":
                        return VMxMechanicsViewletSizeDefinitions.NumeratorColumnWidthGerman;
                    case "es-ES":
                        return VMxMechanicsViewletSizeDefinitions.NumeratorColumnWidthSpanish;
                    case "fr-FR":
                        return VMxMechanicsViewletSizeDefinitions.NumeratorColumnWidthFrench;
                    case "it-IT":
                        return VMxMechanicsViewletSizeDefinitions.NumeratorColumnWidthItalian;
                    case "zh-CN":
                        return VMxMechanicsViewletSizeDefinitions.NumeratorColumnWidthChinese;
                    default:
                        return VMxMechanicsViewletSizeDefinitions.NumeratorColumnWidthDefault;
                }
            }
        }
        /// <summary>
        /// Uses the same culture lookup and fallback as the axis type column.
        /// </summary>
        private static double DenominatorColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return VMxMechanicsViewletSizeDefinitions.DenominatorColumnWidthEnglish;
                    case "de-DE":
                        return VMxMechanicsViewletSizeDefinitions.DenominatorColumnWidthGerman;
                    case "es-ES":
                        return VMxMechanicsViewletSizeDefinitions.DenominatorColumnWidthSpanish;
                    case "fr-FR":
                        return VMxMechanicsViewletSizeDefinitions.DenominatorColumnWidthFrench;
                    case "it-IT":
                        return VMxMechanicsViewletSizeDefinitions.DenominatorColumnWidthItalian;
                    case "zh-CN":
                        return VMxMechanicsViewletSizeDefinitions.DenominatorColumnWidthChinese;
                    default:
                        return VMxMechanicsViewletSizeDefinitions.DenominatorColumnWidthDefault;
                }
            }
        }
        /// <summary>
        /// Uses the same culture lookup and fallback as the axis type column.
        /// </summary>
        private static double SpindlePitchColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return VMxMechanicsViewletSizeDefinitions.SpindlePitchColumnWidthEnglish;
                    case "de-DE":
                        return VMxMechanicsViewletSizeDefinitions.SpindlePitchColumnWidthGerman;
                    case "es-ES":
                        return VMxMechanicsViewletSizeDefinitions.SpindlePitchColumnWidthSpanish;
                    case "fr-FR":
                        return VMxMechanicsViewletSizeDefinitions.SpindlePitchColumnWidthFrench;
                    case "it-IT":
                        return VMxMechanicsViewletSizeDefinitions.SpindlePitchColumnWidthItalian;
                    case "zh-CN":
                        return VMxMechanicsViewletSizeDefinitions.SpindlePitchColumnWidthChinese;
                    default:
                        return VMxMechanicsViewletSizeDefinitions.SpindlePitchColumnWidthDefault;
                }
            }
        }
        /// <summary>
        /// Uses the same culture lookup and fallback as the axis type column.
        /// </summary>
        private static double DirectionInversionColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return VMxMechanicsViewletSizeDefinitions.DirectionInversionColumnWidthEnglish;
                    case "de-DE":
                        return VMxMechanicsViewletSizeDefinitions.DirectionInversionColumnWidthGerman;
                    case "es-ES":
                        return VMxMechanicsViewletSizeDefinitions.DirectionInversionColumnWidthSpanish;
                    case "fr-FR":
                        return VMxMechanicsViewletSizeDefinitions.DirectionInversionColumnWidthFrench;
                    case "it-IT":
                        return VMxMechanicsViewletSizeDefinitions.DirectionInversionColumnWidthItalian;
                    case "zh-CN":
                        return VMxMechanicsViewletSizeDefinitions.DirectionInversionColumnWidthChinese;
                    default:
                        return VMxMechanicsViewletSizeDefinitions.DirectionInversionColumnWidthDefault;
                }
            }
        }
        /// <summary>
        /// Uses the same culture lookup and fallback as the axis type column.
        /// </summary>
        private static double ServoBrakeStatesColumnAbsoluteMinWidth
        {
            get
            {
                switch (GetCurrentCultureName())
                {
                    case "en-US":
                        return VMxMechanicsViewletSizeDefinitions.ServoBrakeStatesColumnWidthEnglish;
                    case "de-DE":
                        return VMxMechanicsViewletSizeDefinitions.ServoBrakeStatesColumnWidthGerman;
                    case "es-ES":
                        return VMxMechanicsViewletSizeDefinitions.ServoBrakeStatesColumnWidthSpanish;
                    case "fr-FR":
                        return VMxMechanicsViewletSizeDefinitions.ServoBrakeStatesColumnWidthFrench;
                    case "it-IT":
                        return VMxMechanicsViewletSizeDefinitions.ServoBrakeStatesColumnWidthItalian;
                    case "zh-CN":
                        return VMxMechanicsViewletSizeDefinitions.ServoBrakeStatesColumnWidthChinese;
                    default:
                        return VMxMechanicsViewletSizeDefinitions.ServoBrakeStatesColumnWidthDefault;
                }
            }
        }

        /// <summary>
        /// Despite the name, this is an absolute pixel width equal to the column's minimum. Each
        /// read builds a new ColumnWidth and looks up the culture again.
        /// </summary>
        public static ColumnWidth ServoSelectionColumnRelativeWidth
        {
            get => new ColumnWidth(ServoSelectionColumnAbsoluteMinWidth, ColumnWidthUnitType.Pixel);
        }
        /// <summary>
        /// A pixel width taken from the culture-dependent minimum, the same way as for each of the
        /// following columns.
        /// </summary>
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
        /// A uniform 4-pixel margin; its Top and Bottom also feed the minimum height.
        /// </summary>
        public static System.Windows.Thickness ButtonMargin
        {
            get => new System.Windows.Thickness(4);
        }
        #endregion

        /// <summary>
        /// The seven column minimums plus 21 fixed pixels. For example, if every column minimum
        /// were 100, the result would be 721.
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
        /// This works out to 66 + 34 × numberOfLines: 26 + 34 per line + 4 + 32 + 4. For 3 lines
        /// that is 26 + 3 + 96 + 3 + 4 + 32 + 4 = 168. Zero lines gives 66, and the count is not
        /// checked, so a negative count lowers the result.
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
