/*
 * Holds one row of the mechanics grid: a servo name, three selection indices and three values kept
 * as text. The constructor copies its arguments unchanged. All the properties are plain
 * auto-properties, so setting one later raises no change notification from this class.
 */
using Siemens.SAF.Controls;
using Siemens.SAF.Controls.Interfaces;

namespace Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet
{
    public class VMxMechanicsViewletItem : SCViewModelBase, ISCListViewRowItemChanged
    {
        public string ColumnFieldName { get; set; }

        /// <summary>
        /// Parameter and property names differ: the gear numerator and denominator go into
        /// PowerShiftNumerator and PowerShiftDenominator, and the leadscrew pitch goes into
        /// SpindlePitch. ColumnFieldName is not set here and stays null until it is assigned.
        /// </summary>
        public VMxMechanicsViewletItem(string servoName, int mechanicsAxisTypeIndex, string mechanicsGearNumerator, string mechanicsGearDenominator, string mechanicsLeadscrewPitch, int mechanicsDirectionInversionIndex, int servoBrakeStatesIndex)
        {
            ServoName = servoName;
            AxisTypeIndex = mechanicsAxisTypeIndex;
            PowerShiftNumerator = mechanicsGearNumerator;
            PowerShiftDenominator = mechanicsGearDenominator;
            SpindlePitch = mechanicsLeadscrewPitch;
            DirectionInversionIndex = mechanicsDirectionInversionIndex;
            ServoBrakeStatesIndex = servoBrakeStatesIndex;
        }
        public string ServoName { get; set; }
        public int AxisTypeIndex { get; set; }
        public string PowerShiftNumerator { get; set; }
        public string PowerShiftDenominator { get; set; }
        public string SpindlePitch { get; set; }
        public int DirectionInversionIndex { get; set; }
        public int ServoBrakeStatesIndex { get; set; }
    }
}
