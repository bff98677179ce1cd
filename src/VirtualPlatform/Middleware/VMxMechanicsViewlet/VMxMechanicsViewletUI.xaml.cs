/*
 * Builds the mechanics table. It takes the view model as data context and applies fixed sizes to
 * the view and its two buttons. It then declares seven columns on the list view: one read-only
 * servo column, three text box columns for numerator, denominator and spindle pitch, and three
 * drop-down columns for axis type, direction inversion and brake state.
 */
using System.Windows.Controls;

namespace Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet
{
    /// <summary>
    /// The viewlet's view: one row per servo drive, with Reset and Activate below.
    /// </summary>
    public partial class VMxMechanicsViewletUI : UserControl
    {
        public VMxMechanicsViewletUI(VMxMechanicsViewletViewModel viewModel)
        {
            // InitializeComponent creates ResetButton, ActivateButton and MechanicsListView from
            // the XAML, so it has to run before any of them is touched.
            InitializeComponent();
            DataContext = viewModel;
            MinWidth = VMxMechanicsViewletSizeHelper.ViewletMinWidth;
            ResetButton.Margin = VMxMechanicsViewletSizeHelper.ButtonMargin;
            ActivateButton.Margin = VMxMechanicsViewletSizeHelper.ButtonMargin;

            // Axis type and brake state store the entry's index + 1; direction inversion stores
            // the index itself.
            MechanicsListView.AddTextColumn(VMxMechanicsViewletDefinitions.ServoSelectionFieldName, Properties.Resources.listViewColumn_ServoSelection, VMxMechanicsViewletSizeHelper.ServoSelectionColumnRelativeWidth);
            // The order of the entries fixes what each stored value means, so reordering them
            // changes how existing values read; here the third entry stands for 3.
            MechanicsListView.AddDropDownListColumn(VMxMechanicsViewletDefinitions.AxisTypeFieldName, Properties.Resources.listViewColumn_AxisType, VMxMechanicsViewletSizeHelper.AxisTypeColumnRelativeWidth,
                Properties.Resources.listAxisTypes_Linear, Properties.Resources.listAxisTypes_Rotary, Properties.Resources.listAxisTypes_BallScrewDrive);
            MechanicsListView.AddTextBoxColumn(VMxMechanicsViewletDefinitions.NumeratorFieldName, Properties.Resources.listViewColumn_PowerShiftNumerator, VMxMechanicsViewletSizeHelper.NumeratorColumnRelativeWidth);
            MechanicsListView.AddTextBoxColumn(VMxMechanicsViewletDefinitions.DenominatorFieldName, Properties.Resources.listViewColumn_PowerShiftDenominator, VMxMechanicsViewletSizeHelper.DenominatorColumnRelativeWidth);
            MechanicsListView.AddTextBoxColumn(VMxMechanicsViewletDefinitions.SpindlePitchFieldName, Properties.Resources.listViewColumn_SpindlePitch, VMxMechanicsViewletSizeHelper.SpindlePitchColumnRelativeWidth);
            // By the rule above, the first entry stands for 0 and the second for 1.
            MechanicsListView.AddDropDownListColumn(VMxMechanicsViewletDefinitions.DirectionInversionFieldName, Properties.Resources.listViewColumn_DirectionInversion, VMxMechanicsViewletSizeHelper.DirectionInversionColumnRelativeWidth,
                Properties.Resources.listDirectionInversion_No, Properties.Resources.listDirectionInversion_Yes);
            // Three entries, stored as 1 to 3 in this order.
            MechanicsListView.AddDropDownListColumn(VMxMechanicsViewletDefinitions.ServoBrakeStatesFieldName, Properties.Resources.listViewColumn_ServoBrakeStates, VMxMechanicsViewletSizeHelper.ServoBrakeStatesColumnRelativeWidth,
                Properties.Resources.listServoBrakeStates_OK, Properties.Resources.listServoBrakeStates_InternalErr, Properties.Resources.listServoBrakeStates_ExternalErr);
        }
    }
}
