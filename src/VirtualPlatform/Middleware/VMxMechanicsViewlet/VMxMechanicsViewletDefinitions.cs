namespace Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet
{
    /// <summary>
    /// Definitions used within the viewlet
    /// </summary>
    public static class VMxMechanicsViewletDefinitions
    {
        /// <summary>
        /// Viewlet name
        /// </summary>
        public const string VMxMechanicsViewletName = "VMxMechanicsViewletUI";

        /// <summary>
        /// Servo selection field name
        /// </summary>
        public const string ServoSelectionFieldName = "ServoName";

        /// <summary>
        /// Axis type field name
        /// </summary>
        public const string AxisTypeFieldName = "AxisType";

        /// <summary>
        /// Transmission numerator field name
        /// </summary>
        public const string NumeratorFieldName = "PowerShiftNumerator";

        /// <summary>
        /// Transmission denominator field name
        /// </summary>
        public const string DenominatorFieldName = "PowerShiftDenominator";

        /// <summary>
        /// Spindle pitch field name
        /// </summary>
        public const string SpindlePitchFieldName = "SpindlePitch";

        /// <summary>
        /// Direction inversion field name
        /// </summary>
        public const string DirectionInversionFieldName = "DirectionInversion";

        /// <summary>
        /// Servo brake states field name
        /// </summary>
        public const string ServoBrakeStatesFieldName = "ServoBrakeStates";

        /// <summary>
        /// Virtual Commissioning Job List that contains all viewlet activations for the given station
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public const string VMxMechanicsViewletJobListName = "VMxMechanicsViewletJobList";

        /// <summary>
        /// The minimum size of the job list 
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public const ulong VMxMechanicsViewletJobListByteSize = 4096;

        /// <summary>
        /// OA symbol name of number of drives
        /// </summary>
        public const string OASymbolNameNumberOfServos = "DRV.NumberOfServos";

        /// <summary>
        /// OA symbol name of servo names
        /// </summary>
        public const string OASymbolNameServoNames = "DRV.ServoNames";

        /// <summary>
        /// OA symbol name of servo addresses
        /// </summary>
        public const string OASymbolNameServoAddresses = "DRV.ServoAddresses";

        /// <summary>
        /// OA symbol name of mechanical axis types
        /// </summary>
        public const string OASymbolNameMechanicsAxisTypes = "Mechanics.AxisTypes";

        /// <summary>
        /// OA symbol name of mechanical axis gear numerators
        /// </summary>
        public const string OASymbolNameMechanicsGearNumerators = "Mechanics.GearNumerators";

        /// <summary>
        /// OA symbol name of mechanical axis gear denominators
        /// </summary>
        public const string OASymbolNameMechanicsGearDenominators = "Mechanics.GearDenominators";

        /// <summary>
        /// OA symbol name of mechanical axis leadscrew pitches
        /// </summary>
        public const string OASymbolNameMechanicsLeadscrewPitches = "Mechanics.LeadscrewPitches";

        /// <summary>
        /// OA symbol name of mechanical axis direction inversions
        /// </summary>
        public const string OASymbolNameMechanicsDirectionInversions = "Mechanics.DirectionInversions";

        /// <summary>
        /// OA symbol name of servo brake states
        /// </summary>
        public const string OASymbolNameServoBrakeStates = "DRV.ServoBrakeStates";
    }

    /// <summary>
    /// VMxMechanicsViewlet UI Size Definitions
    /// </summary>
    static class VMxMechanicsViewletSizeDefinitions
    {
        /// <summary>
        /// Servo selection field column width [px]
        /// </summary>
        public const int ServoSelectionColumnWidthAll = 150;

        #region Axis Type column widths per language
        /// <summary>
        /// Axis Type field column width [px] for german
        /// </summary>
        public const int AxisTypeColumnWidthGerman = 155;

        /// <summary>
        /// Axis Type field column width [px] for english
        /// </summary>
        public const int AxisTypeColumnWidthEnglish = 135;

        /// <summary>
        /// Axis Type field column width [px] for spanish
        /// </summary>
        public const int AxisTypeColumnWidthSpanish = 145;

        /// <summary>
        /// Axis Type field column width [px] for french
        /// </summary>
        public const int AxisTypeColumnWidthFrench = 200;

        /// <summary>
        /// Axis Type field column width [px] for italian
        /// </summary>
        public const int AxisTypeColumnWidthItalian = 175;

        /// <summary>
        /// Axis Type field column width [px] for Chinese
        /// </summary>
        public const int AxisTypeColumnWidthChinese = 120;

        /// <summary>
        /// Axis Type field column width [px] for default
        /// </summary>
        public const int AxisTypeColumnWidthDefault = AxisTypeColumnWidthFrench;
        #endregion

        #region Transmission numerator column widths per language
        /// <summary>
        /// Transmission numerator field column width [px] for german
        /// </summary>
        public const int NumeratorColumnWidthGerman = 135;

        /// <summary>
        /// Transmission numerator field column width [px] for english
        /// </summary>
        public const int NumeratorColumnWidthEnglish = 155;

        /// <summary>
        /// Transmission numerator field column width [px] for spanish
        /// </summary>
        public const int NumeratorColumnWidthSpanish = 210;

        /// <summary>
        /// Transmission numerator field column width [px] for french
        /// </summary>
        public const int NumeratorColumnWidthFrench = 235;

        /// <summary>
        /// Transmission numerator field column width [px] for italian
        /// </summary>
        public const int NumeratorColumnWidthItalian = 200;

        /// <summary>
        /// Transmission numerator field column width [px] for Chinese
        /// </summary>
        public const int NumeratorColumnWidthChinese = 110;

        /// <summary>
        /// Transmission numerator field column width [px] for default
        /// </summary>
        public const int NumeratorColumnWidthDefault = 200;
        #endregion

        #region Transmission denominator column widths per language
        /// <summary>
        /// Transmission denominator field column width [px] for german
        /// </summary>
        public const int DenominatorColumnWidthGerman = 135;
        /// <summary>
        /// Transmission denominator field column width [px] for english
        /// </summary>
        public const int DenominatorColumnWidthEnglish = 155;
        /// <summary>
        /// Transmission denominator field column width [px] for spanish
        /// </summary>
        public const int DenominatorColumnWidthSpanish = 210;
        /// <summary>
        /// Transmission denominator field column width [px] for french
        /// </summary>
        public const int DenominatorColumnWidthFrench = 250;
        /// <summary>
        /// Transmission denominator field column width [px] for italian
        /// </summary>
        public const int DenominatorColumnWidthItalian = 215;
        /// <summary>
        /// Transmission denominator field column width [px] for chinese
        /// </summary>
        public const int DenominatorColumnWidthChinese = 110;
        /// <summary>
        /// Transmission denominator field column width [px] for default
        /// </summary>
        public const int DenominatorColumnWidthDefault = 200;

        #endregion

        #region Spindle pitch column widths per language
        /// <summary>
        /// Spindle pitch field column width [px] for german
        /// </summary>
        public const int SpindlePitchColumnWidthGerman = 160;

        /// <summary>
        /// Spindle pitch field column width [px] for english
        /// </summary>
        public const int SpindlePitchColumnWidthEnglish = 150;

        /// <summary>
        /// Spindle pitch field column width [px] for spanish
        /// </summary>
        public const int SpindlePitchColumnWidthSpanish = 155;

        /// <summary>
        /// Spindle pitch field column width [px] for french
        /// </summary>
        public const int SpindlePitchColumnWidthFrench = 235;

        /// <summary>
        /// Spindle pitch field column width [px] for italian
        /// </summary>
        public const int SpindlePitchColumnWidthItalian = 200;

        /// <summary>
        /// Spindle pitch field column width [px] for chinese
        /// </summary>
        public const int SpindlePitchColumnWidthChinese = 125;

        /// <summary>
        /// Spindle pitch field column width [px] for default
        /// </summary>
        public const int SpindlePitchColumnWidthDefault = 200;
        #endregion

        #region Direction inversion column widths per language
        /// <summary>
        /// Direction inversion field column width [px] for german
        /// </summary>
        public const int DirectionInversionColumnWidthGerman = 160;

        /// <summary>
        /// Direction inversion field column width [px] for english
        /// </summary>
        public const int DirectionInversionColumnWidthEnglish = 120;

        /// <summary>
        /// Direction inversion field column width [px] for spanish
        /// </summary>
        public const int DirectionInversionColumnWidthSpanish = 135;

        /// <summary>
        /// Direction inversion field column width [px] for french
        /// </summary>
        public const int DirectionInversionColumnWidthFrench = 120;

        /// <summary>
        /// Direction inversion field column width [px] for italian
        /// </summary>
        public const int DirectionInversionColumnWidthItalian = 170;

        /// <summary>
        /// Direction inversion field column width [px] for chinese
        /// </summary>
        public const int DirectionInversionColumnWidthChinese = 55;

        /// <summary>
        /// Direction inversion field column width [px] for default
        /// </summary>
        public const int DirectionInversionColumnWidthDefault = 200;
        #endregion

        #region Servo brake states column widths per language
        /// <summary>
        /// Servo brake states field column width [px] for german
        /// </summary>
        public const int ServoBrakeStatesColumnWidthGerman = 220;

        /// <summary>
        /// Servo brake states field column width [px] for english
        /// </summary>
        public const int ServoBrakeStatesColumnWidthEnglish = 185;

        /// <summary>
        /// Servo brake states field column width [px] for spanish
        /// </summary>
        public const int ServoBrakeStatesColumnWidthSpanish = 290;

        /// <summary>
        /// Servo brake states field column width [px] for french
        /// </summary>
        public const int ServoBrakeStatesColumnWidthFrench = 215;

        /// <summary>
        /// Servo brake states field column width [px] for italian
        /// </summary>
        public const int ServoBrakeStatesColumnWidthItalian = 180;

        /// <summary>
        /// Servo brake states field column width [px] for chinese
        /// </summary>
        public const int ServoBrakeStatesColumnWidthChinese = 165;

        /// <summary>
        /// Servo brake states field column width [px] for default
        /// </summary>
        public const int ServoBrakeStatesColumnWidthDefault = 200;
        #endregion
    }
}
