/*
 * Keeps an editable list view of per-servo mechanics data in step with a station object that reads
 * and writes the values. Lifecycle events arrive through OnVCEvent: a finished boot prepares
 * station access, communication readiness loads the rows on the dispatcher, and reset, boot start
 * or shutdown finish unloads them. Loading keeps two copies of each column: the arrays as read,
 * and parallel lists that edit handlers change cell by cell while recording the changed column
 * names. Activate writes every pending column back as a whole array and then reloads, and Reset
 * simply reloads to discard edits. One static lock guards the bound collection and the edit lists
 * across the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Siemens.SAF.Controls;
using Siemens.SAF.Controls.Interfaces;
using Siemens.VirtualCommisioning.Utilities;
using Siemens.VirtualPlatform.Middleware.Interfaces;
using Siemens.VirtualPlatform.Middleware.Interfaces.Internal;
using Siemens.SAF.Libraries.Infrastructure.BTrace;

namespace Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet
{
    /// <summary>
    /// View model behind the mechanics viewlet, exposing the row collection, five commands and
    /// bound flags. It owns the station object and dispatcher wrapper it creates in its
    /// constructor, and all state is rebuilt by LoadmachineDataInList and torn down by Unload.
    /// </summary>
    public sealed class VMxMechanicsViewletViewModel : SCViewModelBase
    {
        #region Data Members
        private readonly IMWServiceProvider _serviceProvider = null;
        /// <summary>
        /// Every read and write of mechanics data goes through this object; it is created once in
        /// the constructor and its access must be initialized by the boot-finished event before a
        /// load can succeed.
        /// </summary>
        private readonly VMxMechanicsViewletOAStation _oaStation = null;
        /// <summary>
        /// Event-driven load and unload run their work through this wrapper's Invoke, so changes to
        /// the bound collection and properties happen on the dispatcher thread.
        /// </summary>
        private readonly VCDispatcherWrapper _dispatcher = null;
        /// <summary>
        /// Backing fields for bound properties; each setter below raises a change notification on
        /// every assignment, even when the value is the same.
        /// </summary>
        private bool _bResetChanges = false;
        private bool _bChangedByUser = false;
        private bool _bListViewEnable = false;
        /// <summary>
        /// Backing value for ViewletMinimumHeight, recomputed from the row count whenever the
        /// collection changes.
        /// </summary>
        private double _viewletMinimumHeight;
        /// <summary>
        /// Last cell-value objects handed to the list view; a new instance is assigned each time so
        /// the binding is notified per cell.
        /// </summary>
        private SCListViewDropDownListElementIndexInfo _dropdownboxInfo = null;
        private SCListViewTextBoxContentInfo _textboxInfo = null;
        /// <summary>
        /// Static, so this one lock is shared by every instance of the view model. C# lock is
        /// reentrant on the same thread, which lets OnActivateCommand call LoadmachineDataInList,
        /// and through it ClearLists, while already holding it.
        /// </summary>
        private static readonly object _mechanicsDataLock = new object();
        /// <summary>
        /// One item per servo whose resolved name is not blank, in servo order; the list view binds
        /// to this collection.
        /// </summary>
        public ObservableCollection<VMxMechanicsViewletItem> ListViewMechanicsData { get; set; }
        /// <summary>
        /// Edit lists: filled with the read values during a load, in row order, then changed cell
        /// by cell by the drop-down and text box handlers, and written back by Activate as whole
        /// arrays.
        /// </summary>
        private List<int> _listMechanicsAxisTypes = new List<int>();
        private List<int> _listMechanicsGearNumerators = new List<int>();
        private List<int> _listMechanicsGearDenominators = new List<int>();
        private List<double> _listMechanicsLeadscrewPitches = new List<double>();
        private List<int> _listMechanicsDirectionInversions = new List<int>();
        private List<int> _listServoBrakeStates = new List<int>();
        /// <summary>
        /// Field names of columns holding at least one edit that differs from the read value; the
        /// Contains check before each Add keeps every name in it at most once.
        /// </summary>
        private List<string> _listChanged = new List<string>();
        /// <summary>
        /// Servo count and raw arrays from the last successful load. Handlers compare edits against
        /// them to decide whether a cell is back at its read value, and a count of zero makes the
        /// handlers return early.
        /// </summary>
        private int _numberOfServos = 0;
        private string[] _servoNames = null;
        private int[] _servoAddresses = null;
        private string[] _axisNames = null;
        private int[] _axisAddresses = null;
        private int[] _mechanicsAxisTypes = null;
        private int[] _mechanicsGearNumerators = null;
        private int[] _mechanicsGearDenominators = null;
        private double[] _mechanicsLeadscrewPitches = null;
        private int[] _mechanicsDirectionInversions = null;
        private int[] _servoBrakeStates = null;
        #endregion


        #region Constructor
        /// <summary>
        /// Wires the commands, hooks the collection so the minimum height follows the row count,
        /// and sets the height for zero rows before any data exists.
        /// </summary>
        public VMxMechanicsViewletViewModel(IMWServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
            _oaStation = new VMxMechanicsViewletOAStation(serviceProvider);
            _dispatcher = new VCDispatcherWrapper();

            // Only Reset and Activate have can-execute predicates; the three list view commands
            // are always executable and validate their parameter themselves.
            MechanicsDataResetCommand = new SCActionCommand(OnResetCommand, OnCanResetCommand);
            MechanicsDataActivateCommand = new SCActionCommand(OnActivateCommand, OnCanActivateCommand);
            DropDownListChangedCommand = new SCActionCommand(OnDropDownListChangedCommand);
            NewElementAddedCommand = new SCActionCommand(OnExecuteNewElementAddedCommand);
            TextBoxChangedCommand = new SCActionCommand(OnExecuteTextBoxChangedCommand);
            ListViewMechanicsData = new ObservableCollection<VMxMechanicsViewletItem>();
            // Subscribing before any row is added means every later Add and Clear updates the
            // minimum height.
            ListViewMechanicsData.CollectionChanged += ListViewMechanicsData_CollectionChanged;
            SetViewletMinimumHeight(0);
        }
        #endregion


        #region Command Properties
        public ICommand NewElementAddedCommand { get; private set; }
        public ICommand MechanicsDataResetCommand { get; private set; }
        public ICommand MechanicsDataActivateCommand { get; private set; }
        public ICommand DropDownListChangedCommand { get; private set; }
        public ICommand TextBoxChangedCommand { get; private set; }
        #endregion


        #region Event Handling
        /// <summary>
        /// Recomputes the minimum height from the current row count after any change to the
        /// collection.
        /// </summary>
        private void ListViewMechanicsData_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (ListViewMechanicsData == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access mechanics data!");
                return;
            }

            // During a load each Add fires this handler, so three rows give three calls ending
            // with a count of 3; the Clear at the start of a load fires it once with 0.
            SetViewletMinimumHeight(ListViewMechanicsData.Count);
        }
        /// <summary>
        /// Asks the size helper for the height of the given number of lines and assigns it through
        /// the property so the view is notified.
        /// </summary>
        private void SetViewletMinimumHeight(int numberOfLines) =>
            ViewletMinimumHeight = VMxMechanicsViewletSizeHelper.GetViewletMinHeight(numberOfLines);

        /// <summary>
        /// Public entry for lifecycle events. Null args or a null event are traced and ignored, and
        /// event types not listed in the switch are ignored as well.
        /// </summary>
        public void OnVCEvent(Object sender, IVMxEventArgsV1 args)
        {
            if (args == null || args.Event == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid event args!");
                return;
            }

            switch (args.Event.EventType)
            {
                // A load on communication readiness needs access initialized here first, so the
                // boot-finished event must precede it for rows to appear.
                case VMxEventTypeEnum.BootFinished:
                    OnBootFinished();
                    break;
                case VMxEventTypeEnum.NCKCommunicationReady:
                    OnNCKCommunicationReady();
                    break;
                case VMxEventTypeEnum.NCKShutdownStart:
                    OnNCKShutdownStart();
                    break;
                // Reset start, boot start and shutdown finish all share the same teardown: clear
                // local data and reset station access.
                case VMxEventTypeEnum.ResetStart:
                case VMxEventTypeEnum.BootStart:
                case VMxEventTypeEnum.NCKShutdownFinish:
                    Unload();
                    break;
            }
        }

        /// <summary>
        /// Initializes station access; a null station or a failed initialization is traced and
        /// reported as false, leaving later loads to stop at the initialized check.
        /// </summary>
        private bool OnBootFinished()
        {
            if (_oaStation == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access oa station!");
                return false;
            }
            if (_oaStation.InitializedOAAccess() == false)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't initialize oa station!");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Loads the rows only when station access was initialized earlier; otherwise it traces and
        /// returns false without touching the list.
        /// </summary>
        private bool OnNCKCommunicationReady()
        {
            if (_oaStation == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access oa station!");
                return false;
            }
            if (_oaStation.IsOAAccessInitialized == false)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Failed to initialize oa station!");
                return false;
            }

            // The load updates the bound collection and properties, so it runs through the
            // dispatcher rather than on the event's thread.
            _dispatcher.Invoke(() =>
            {
                LoadmachineDataInList();
            });
            return true;
        }
        /// <summary>
        /// Only disables the list view; rows stay visible until the later shutdown-finish event
        /// unloads them.
        /// </summary>
        private void OnNCKShutdownStart()
        {
            ListViewEnable = false;
        }
        /// <summary>
        /// The local data is cleared even when the station is unavailable, so stale rows never
        /// survive a reset or boot. Like the load, the clearing runs on the dispatcher thread,
        /// because the list view binds to the collection.
        /// </summary>
        private void Unload()
        {
            _dispatcher.Invoke(() =>
            {
                ResetParameters();
                ClearLists();
            });
            if (_oaStation == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access oa station!");
                return;
            }

            // Resetting access means the next boot-finished event has to initialize it again
            // before another load can read data.
            _oaStation.ResetOAAccess();
        }
        #endregion


        #region Property for ListView
        /// <summary>
        /// Minimum height for the viewlet, taken from the size helper for the current number of
        /// rows.
        /// </summary>
        public double ViewletMinimumHeight
        {
            get => _viewletMinimumHeight;
            set
            {
                _viewletMinimumHeight = value;
                OnPropertyChanged("ViewletMinimumHeight");
            }
        }
        /// <summary>
        /// Tells the list view which drop-down index to show for a given row and column; set by the
        /// new-element handler when a cell is created.
        /// </summary>
        public SCListViewDropDownListElementIndexInfo SelectDropDownListIndex
        {
            get => _dropdownboxInfo;
            set
            {
                _dropdownboxInfo = value;
                OnPropertyChanged("SelectDropDownListIndex");  // Trigger SCListView binding
            }
        }
        /// <summary>
        /// Tells the list view which text to show for a given row and column; set by the
        /// new-element handler for the numerator, denominator and pitch cells.
        /// </summary>
        public SCListViewTextBoxContentInfo ContentTextBox
        {
            get => _textboxInfo;
            set
            {
                _textboxInfo = value;
                OnPropertyChanged("ContentTextBox");  // Trigger SCListView binding
            }
        }
        /// <summary>
        /// Set to true by both Reset and Activate just before the reload; nothing in this class
        /// sets it back to false.
        /// </summary>
        public bool ResetChanges
        {
            get => _bResetChanges;
            set
            {
                _bResetChanges = value;
                OnPropertyChanged("ResetChanges");
            }
        }
        /// <summary>
        /// Set to true when text input fails to parse, and set to false at the end of each
        /// successful load with servos; it lets Reset be enabled even when no column is pending.
        /// </summary>
        public bool ChangedByUser
        {
            get => _bChangedByUser;
            set
            {
                _bChangedByUser = value;
                OnPropertyChanged("ChangedByUser");
            }
        }
        /// <summary>
        /// Becomes true once a load finds servos and false at shutdown start; a failed read or a
        /// zero-servo load leaves it as it was.
        /// </summary>
        public bool ListViewEnable
        {
            get => _bListViewEnable;
            set
            {
                _bListViewEnable = value;
                OnPropertyChanged("ListViewEnable");
            }
        }
        #endregion


        #region Business Methods
        /// <summary>
        /// Public because it also serves Reset and Activate. It clears everything first, so a
        /// failing read or a machine with no servos leaves an empty list rather than stale rows.
        /// </summary>
        public void LoadmachineDataInList()
        {
            ResetParameters();
            ClearLists();
            // The edit lists are only created in field initializers, but the check guards the
            // whole load before any station read is made.
            if (_oaStation == null || _listChanged == null ||
                _listMechanicsAxisTypes == null || _listMechanicsGearNumerators == null || _listMechanicsGearDenominators == null || _listMechanicsLeadscrewPitches == null ||
                _listMechanicsDirectionInversions == null || _listServoBrakeStates == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return;
            }

            // All eleven reads are issued before any result is checked, so one failing read does
            // not keep the others from running.
            IVCResult<int> numberOfServos = _oaStation.ReadNumberOfServos();
            IVCResult<string[]> servoNames = _oaStation.ReadServoNames();
            IVCResult<int[]> servoAddresses = _oaStation.ReadServoAddresses();
            IVCResult<string[]> axisNames = _oaStation.ReadAxisNames();
            IVCResult<int[]> axisAddresses = _oaStation.ReadAxisAddresses();
            IVCResult<int[]> mechanicsAxisTypes = _oaStation.ReadMechanicsAxisTypes();
            IVCResult<int[]> mechanicsGearNumerators = _oaStation.ReadMechanicsGearNumerators();
            IVCResult<int[]> mechanicsGearDenominators = _oaStation.ReadMechanicsGearDenominators();
            IVCResult<double[]> mechanicsLeadscrewPitches = _oaStation.ReadMechanicsLeadscrewPitches();
            IVCResult<int[]> mechanicsDirectionInversions = _oaStation.ReadMechanicsDirectionInversions();
            IVCResult<int[]> servoBrakeStates = _oaStation.ReadServoBrakeStates();

            // Loading is all or nothing: if any read failed, no row is built and the read arrays
            // stay null from the reset above.
            if (numberOfServos.Succeeded == false || servoNames.Succeeded == false || servoAddresses.Succeeded == false || axisNames.Succeeded == false || axisAddresses.Succeeded == false ||
                mechanicsAxisTypes.Succeeded == false || mechanicsGearNumerators.Succeeded == false || mechanicsGearDenominators.Succeeded == false || mechanicsLeadscrewPitches.Succeeded == false ||
                mechanicsDirectionInversions.Succeeded == false || servoBrakeStates.Succeeded == false)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Reading machine data with oa failed!");
                return;
            }

            // With zero servos the count stays 0, so the text box and drop-down handlers return
            // early until a later load finds servos.
            if (numberOfServos.Value == 0)
            {
                VCTracer.Trace(SLBTraceLevelProvider.T1(), "No servo data avaliable in this machine!");
                return;
            }

            // The raw arrays are kept so edit handlers can tell whether a new value equals the
            // value read.
            _numberOfServos = numberOfServos.Value;
            _servoNames = servoNames.Value;
            _servoAddresses = servoAddresses.Value;
            _axisNames = axisNames.Value;
            _axisAddresses = axisAddresses.Value;
            _mechanicsAxisTypes = mechanicsAxisTypes.Value;
            _mechanicsGearNumerators = mechanicsGearNumerators.Value;
            _mechanicsGearDenominators = mechanicsGearDenominators.Value;
            _mechanicsLeadscrewPitches = mechanicsLeadscrewPitches.Value;
            _mechanicsDirectionInversions = mechanicsDirectionInversions.Value;
            _servoBrakeStates = servoBrakeStates.Value;
            ListViewEnable = true;

            // Each array is checked against the row index before use, so arrays shorter than the
            // servo count give default cell values and a trace instead of an exception.
            for (int rowIndex = 0; rowIndex < _numberOfServos; rowIndex++)
            {
                string axisName = String.Empty;
                // Defaults used when a value is missing or out of range: axis type index 1, brake
                // and direction index 0, and empty text for the three text cells.
                int axisTypeIndex = 1;
                string powerShiftNumerator = String.Empty;
                string powerShiftDenominator = String.Empty;
                string spindlePitch = String.Empty;
                int directionInversionIndex = 0;
                int servoBrakeStatesIndex = 0;

                // If any address array or the axis names are empty, no match is possible and the
                // servo name is used alone.
                if (_servoAddresses.Length == 0 || _axisNames.Length == 0 || _axisAddresses.Length == 0)
                {
                    if (rowIndex < _servoNames.Length)
                    {
                        axisName = _servoNames[rowIndex];
                    }
                    else
                    {
                        VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't set servo name!");
                    }
                }
                else
                {
                    // Finds the axis whose address equals this servo's address. For servo
                    // addresses [10, 20], axis addresses [20, 10] and axis names [X, Y], row 0
                    // matches column 1 and becomes "Y / " followed by the servo name.
                    for (int colIndex = 0; colIndex < _axisNames.Length; colIndex++)
                    {
                        // The search stops once either address array, or the servo names, is
                        // shorter than the index in use.
                        if (rowIndex >= _servoAddresses.Length || colIndex >= _axisAddresses.Length || rowIndex >= _servoNames.Length)
                        {
                            VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access values!");
                            break;
                        }

                        if (_servoAddresses[rowIndex] == _axisAddresses[colIndex])
                        {
                            axisName = _axisNames[colIndex] + " / " + _servoNames[rowIndex];
                            break;
                        }
                    }

                    // A servo with no matching axis address still gets a row, named by its servo
                    // name alone.
                    if (String.IsNullOrEmpty(axisName) && rowIndex < _servoNames.Length)
                    {
                        axisName = _servoNames[rowIndex];
                    }
                }

                // Rows whose name ends up blank get no item and add nothing to the edit lists, so
                // those lists can end up shorter than the servo count, which Activate then refuses
                // to write.
                if (!string.IsNullOrWhiteSpace(axisName))
                {
                    if (rowIndex < _mechanicsAxisTypes.Length)
                    {
                        // Stored axis types 1 to 3 become combo indexes 0 to 2; for a stored 2 the
                        // index is 1. A stored 0 or 4 keeps the default index 1, yet the raw value
                        // is still added to the edit list unchanged.
                        if (_mechanicsAxisTypes[rowIndex] > 0 && _mechanicsAxisTypes[rowIndex] < 4)
                        {
                            axisTypeIndex = _mechanicsAxisTypes[rowIndex] - 1;
                        }

                        _listMechanicsAxisTypes.Add(_mechanicsAxisTypes[rowIndex]);
                    }
                    else
                    {
                        VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access axes type!");
                    }

                    if (rowIndex < _mechanicsGearNumerators.Length)
                    {
                        // Shown as text; the edit list keeps the integer so Activate can write it
                        // back without parsing.
                        powerShiftNumerator = _mechanicsGearNumerators[rowIndex].ToString();
                        _listMechanicsGearNumerators.Add(_mechanicsGearNumerators[rowIndex]);
                    }
                    else
                    {
                        VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access gear numerator!");
                    }

                    if (rowIndex < _mechanicsGearDenominators.Length)
                    {
                        powerShiftDenominator = _mechanicsGearDenominators[rowIndex].ToString();
                        _listMechanicsGearDenominators.Add(_mechanicsGearDenominators[rowIndex]);
                    }
                    else
                    {
                        VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access gear denominator!");
                    }

                    if (rowIndex < _mechanicsLeadscrewPitches.Length)
                    {
                        // double.ToString and Double.TryParse both use the current culture by
                        // default, so the text shown here parses back to the same value in the
                        // text box handler.
                        spindlePitch = _mechanicsLeadscrewPitches[rowIndex].ToString();
                        _listMechanicsLeadscrewPitches.Add(_mechanicsLeadscrewPitches[rowIndex]);
                    }
                    else
                    {
                        VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't leadscrew pitches!");
                    }

                    if (rowIndex < _mechanicsDirectionInversions.Length)
                    {
                        // Direction inversions are used as combo indexes directly, with no offset,
                        // unlike axis types and brake states.
                        directionInversionIndex = _mechanicsDirectionInversions[rowIndex];
                        _listMechanicsDirectionInversions.Add(_mechanicsDirectionInversions[rowIndex]);
                    }
                    else
                    {
                        VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't direction inversions!");
                    }

                    if (rowIndex < _servoBrakeStates.Length)
                    {
                        // Same mapping as the axis type: stored 1 to 3 become indexes 0 to 2,
                        // anything else keeps index 0, and the raw value is kept in the edit list.
                        if (_servoBrakeStates[rowIndex] > 0 && _servoBrakeStates[rowIndex] < 4)
                        {
                            servoBrakeStatesIndex = _servoBrakeStates[rowIndex] - 1;
                        }

                        _listServoBrakeStates.Add(_servoBrakeStates[rowIndex]);
                    }
                    else
                    {
                        VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't brake states!");
                    }

                    // Adding under the shared lock keeps row additions from interleaving with the
                    // edit handlers, which read the collection under the same lock.
                    lock (_mechanicsDataLock)
                    {
                        ListViewMechanicsData.Add(new VMxMechanicsViewletItem(axisName, axisTypeIndex, powerShiftNumerator, powerShiftDenominator, spindlePitch, directionInversionIndex, servoBrakeStatesIndex));
                    }
                }
            }

            // A successful load starts with no pending columns and with ChangedByUser cleared, so
            // Reset and Activate become disabled until the next edit.
            if (_listChanged.Count > 0)
            {
                _listChanged.Clear();
            }
            ChangedByUser = false;
        }
        /// <summary>
        /// Dropping the read arrays and the count makes the edit handlers return early until the
        /// next successful load fills them again.
        /// </summary>
        private void ResetParameters()
        {
            _numberOfServos = 0;
            _servoNames = null;
            _servoAddresses = null;
            _axisNames = null;
            _axisAddresses = null;
            _mechanicsAxisTypes = null;
            _mechanicsGearNumerators = null;
            _mechanicsGearDenominators = null;
            _mechanicsLeadscrewPitches = null;
            _mechanicsDirectionInversions = null;
            _servoBrakeStates = null;
        }
        /// <summary>
        /// Empties the rows and every edit list together under the lock; clearing the collection
        /// also fires the height update for zero rows.
        /// </summary>
        private void ClearLists()
        {
            if (ListViewMechanicsData == null || _listMechanicsAxisTypes == null || _listMechanicsGearNumerators == null || _listMechanicsGearDenominators == null || _listMechanicsLeadscrewPitches == null ||
                _listMechanicsDirectionInversions == null || _listServoBrakeStates == null || _listChanged == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid initialization!");
                return;
            }

            lock (_mechanicsDataLock)
            {
                ListViewMechanicsData.Clear();
                _listMechanicsAxisTypes.Clear();
                _listMechanicsGearNumerators.Clear();
                _listMechanicsGearDenominators.Clear();
                _listMechanicsLeadscrewPitches.Clear();
                _listMechanicsDirectionInversions.Clear();
                _listServoBrakeStates.Clear();
                _listChanged.Clear();
            }
        }
        /// <summary>
        /// Puts one cell's edit back to the value read, and drops its column from the pending list
        /// once no row of it differs from the values read.
        /// </summary>
        private void RestoreReadValue<T>(string columnName, List<T> edits, T[] read, int row)
        {
            edits[row] = read[row];
            // Only as many read values as there are edits are compared. With edits [2, 3] and read
            // values [2, 5], restoring row 1 gives [2, 5], which matches, so the column is no
            // longer pending.
            if (edits.SequenceEqual(read.Take(edits.Count)))
            {
                _listChanged.Remove(columnName);
            }
        }
        #endregion


        #region TextBox (TextBox)
        /// <summary>
        /// Handles a committed text box edit: finds the edited row, parses the text for its column
        /// and either records the new value, restores the read value, or flags bad input.
        /// </summary>
        private void OnExecuteTextBoxChangedCommand(object parameter)
        {
            lock (_mechanicsDataLock)
            {
                if (this.ListViewMechanicsData == null || _listMechanicsGearNumerators == null || _listMechanicsGearDenominators == null || _listMechanicsLeadscrewPitches == null || _listChanged == null)
                {
                    VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid initialization!");
                    return;
                }

                // The parameter must be the text box info object; anything else is traced and
                // dropped.
                if (parameter == null || !(parameter is SCListViewTextBoxContentInfo))
                {
                    VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't get the changed text box content!");
                    return;
                }
                SCListViewTextBoxContentInfo textBoxValue = (SCListViewTextBoxContentInfo)parameter;

                // Before a load with servos there is nothing to compare against, so edits are
                // ignored.
                if (_numberOfServos == 0)
                {
                    VCTracer.Trace(SLBTraceLevelProvider.T1(), "Initialze the text box!");
                    return;
                }
                int numberOfLines = this.ListViewMechanicsData.Count;
                // Every array and edit list must hold at least one entry per displayed row, so the
                // row index used below is always in range.
                if (_mechanicsGearNumerators == null || _mechanicsGearNumerators.Length < numberOfLines || _mechanicsGearDenominators == null || _mechanicsGearDenominators.Length < numberOfLines ||
                    _mechanicsLeadscrewPitches == null || _mechanicsLeadscrewPitches.Length < numberOfLines || _listMechanicsGearNumerators.Count < numberOfLines || _listMechanicsLeadscrewPitches.Count < numberOfLines)
                {
                    VCTracer.Trace(SLBTraceLevelProvider.Wrn(), "Data not available or not plausible!");
                    return;
                }
                for (int row = 0; row < numberOfLines; row++)
                {
                    // Rows are matched by reference, so the item in the info object must be the
                    // very object held in the collection.
                    if (this.ListViewMechanicsData[row] == (VMxMechanicsViewletItem)textBoxValue.ListViewRowItemChangedInterface)
                    {
                        switch (textBoxValue.ColumnFieldName)
                        {
                            case VMxMechanicsViewletDefinitions.NumeratorFieldName:
                                // Int32.TryParse rejects text such as "1.5" or an empty box, which
                                // goes to the else branch below.
                                if (Int32.TryParse(textBoxValue.TextContent, out int axisGearNumerator))
                                {
                                    // If the parsed value equals the value read from the control,
                                    // the cell's edit goes back to that value, and the column
                                    // stays pending only while another row of it differs.
                                    if (_mechanicsGearNumerators[row] == axisGearNumerator)
                                    {
                                        RestoreReadValue(textBoxValue.ColumnFieldName, _listMechanicsGearNumerators, _mechanicsGearNumerators, row);
                                        // Continuing moves on to later rows, which do not match
                                        // this item, so the loop ends without marking the column.
                                        continue;
                                    }

                                    // The new value replaces this row's cell in the edit list, and
                                    // the column name is added once to the pending list.
                                    _listMechanicsGearNumerators[row] = axisGearNumerator;

                                    if (!_listChanged.Contains(textBoxValue.ColumnFieldName))
                                    {
                                        _listChanged.Add(textBoxValue.ColumnFieldName);
                                    }
                                    VCTracer.Trace(SLBTraceLevelProvider.T1(), $"The value of {textBoxValue.ColumnFieldName} in row {row.ToString()} was changed!");
                                }
                                else
                                {
                                    VCTracer.Trace(SLBTraceLevelProvider.Err(), $"The input of {textBoxValue.ColumnFieldName} in row {row.ToString()} was no a number!");
                                    // A value that does not parse is not stored; setting this flag
                                    // enables Reset so the user can reload the read values.
                                    ChangedByUser = true;
                                }
                                // Only one row can match, so the handler ends after the first
                                // matching cell.
                                return;
                            case VMxMechanicsViewletDefinitions.DenominatorFieldName:
                                if (Int32.TryParse(textBoxValue.TextContent, out int axisGearDenominator))
                                {
                                    if (_mechanicsGearDenominators[row] == axisGearDenominator)
                                    {
                                        RestoreReadValue(textBoxValue.ColumnFieldName, _listMechanicsGearDenominators, _mechanicsGearDenominators, row);
                                        continue;
                                    }

                                    _listMechanicsGearDenominators[row] = axisGearDenominator;
                                    if (!_listChanged.Contains(textBoxValue.ColumnFieldName))
                                    {
                                        _listChanged.Add(textBoxValue.ColumnFieldName);
                                    }
                                    VCTracer.Trace(SLBTraceLevelProvider.T1(), $"The value of {textBoxValue.ColumnFieldName} in row {row.ToString()} was changed!");
                                }
                                else
                                {
                                    VCTracer.Trace(SLBTraceLevelProvider.Err(), $"The input of {textBoxValue.ColumnFieldName} in row {row.ToString()} was no a number!");
                                    ChangedByUser = true;
                                }
                                return;
                            case VMxMechanicsViewletDefinitions.SpindlePitchFieldName:
                                // Equality is exact, so text such as "2.50" parses to the same
                                // double as 2.5 and counts as a return to the read value.
                                if (Double.TryParse(textBoxValue.TextContent, out double leadscrewPitch))
                                {
                                    if (_mechanicsLeadscrewPitches[row] == leadscrewPitch)
                                    {
                                        RestoreReadValue(textBoxValue.ColumnFieldName, _listMechanicsLeadscrewPitches, _mechanicsLeadscrewPitches, row);
                                        continue;
                                    }

                                    _listMechanicsLeadscrewPitches[row] = leadscrewPitch;
                                    if (!_listChanged.Contains(textBoxValue.ColumnFieldName))
                                    {
                                        _listChanged.Add(textBoxValue.ColumnFieldName);
                                    }
                                    VCTracer.Trace(SLBTraceLevelProvider.T1(), $"The value of {textBoxValue.ColumnFieldName} in row {row.ToString()} was changed!");
                                }
                                else
                                {
                                    VCTracer.Trace(SLBTraceLevelProvider.Err(), $"The input of {textBoxValue.ColumnFieldName} in row {row.ToString()} was no a number!");
                                    ChangedByUser = true;
                                }
                                return;
                            default:
                                // An unknown column only breaks out of the switch, so the loop
                                // keeps checking the remaining rows.
                                VCTracer.Text(SLBTraceLevelProvider.Wrn(), "Can't find the column field name for text box: {0}!", textBoxValue.ColumnFieldName);
                                break;
                        }
                    }
                }
            }
        }
        #endregion


        #region ComboBox (DropDownList)
        /// <summary>
        /// Runs when the list view creates a cell element and pushes that cell's current value back
        /// to it, taken from the row item rather than from the edit lists.
        /// </summary>
        private void OnExecuteNewElementAddedCommand(object parameter)
        {
            // Only the raw parameter is checked for null; the as-cast result is used as is.
            ISCListViewRowItemChanged rowItem = parameter as ISCListViewRowItemChanged;
            if (parameter == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't get the input parameter!");
                return;
            }

            lock (_mechanicsDataLock)
            {
                if (this.ListViewMechanicsData == null)
                {
                    VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid initialization!");
                    return;
                }

                // Rows are compared by reference with the item carried by the parameter.
                foreach (VMxMechanicsViewletItem rowData in this.ListViewMechanicsData)
                {
                    if (rowData == rowItem)
                    {
                        switch (rowItem.ColumnFieldName)
                        {
                            case VMxMechanicsViewletDefinitions.AxisTypeFieldName:
                                // Drop-down cells get their index through SelectDropDownListIndex,
                                // text cells below get their text through ContentTextBox.
                                SelectDropDownListIndex = new SCListViewDropDownListElementIndexInfo(rowData, rowItem.ColumnFieldName, rowData.AxisTypeIndex);
                                break;
                            case VMxMechanicsViewletDefinitions.DirectionInversionFieldName:
                                SelectDropDownListIndex = new SCListViewDropDownListElementIndexInfo(rowData, rowItem.ColumnFieldName, rowData.DirectionInversionIndex);
                                break;
                            case VMxMechanicsViewletDefinitions.ServoBrakeStatesFieldName:
                                SelectDropDownListIndex = new SCListViewDropDownListElementIndexInfo(rowData, rowItem.ColumnFieldName, rowData.ServoBrakeStatesIndex);
                                break;
                            case VMxMechanicsViewletDefinitions.NumeratorFieldName:
                                ContentTextBox = new SCListViewTextBoxContentInfo(rowData, VMxMechanicsViewletDefinitions.NumeratorFieldName, rowData.PowerShiftNumerator.ToString(), false);
                                break;
                            case VMxMechanicsViewletDefinitions.DenominatorFieldName:
                                ContentTextBox = new SCListViewTextBoxContentInfo(rowData, VMxMechanicsViewletDefinitions.DenominatorFieldName, rowData.PowerShiftDenominator.ToString(), false);
                                break;
                            case VMxMechanicsViewletDefinitions.SpindlePitchFieldName:
                                ContentTextBox = new SCListViewTextBoxContentInfo(rowData, VMxMechanicsViewletDefinitions.SpindlePitchFieldName, rowData.SpindlePitch.ToString(), false);
                                break;
                            default:
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Unkown Column name of the list view!");
                                break;
                        }
                        // Only the first matching row is handled.
                        return;
                    }
                }
            }
        }
        #endregion


        #region References (Buttons)
        /// <summary>
        /// Writes each pending column to the station as a whole array, then reloads so the display
        /// and edit lists match what the station now holds. The first check or write that fails
        /// returns at once, leaving pending columns and edits as they were and skipping the reload.
        /// </summary>
        private void OnActivateCommand(object parameter)
        {
            lock (_mechanicsDataLock)
            {
                if (_listChanged == null || _listMechanicsAxisTypes == null || _listMechanicsDirectionInversions == null || _listServoBrakeStates == null || _listMechanicsGearNumerators == null || _listMechanicsGearDenominators == null || _listMechanicsLeadscrewPitches == null)
                {
                    VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid initialization!");
                    return;
                }

                // The pending list is cleared by the reload only after this loop ends, so
                // iterating it here is not disturbed.
                foreach (string columnName in _listChanged)
                {
                    switch (columnName)
                    {
                        case VMxMechanicsViewletDefinitions.AxisTypeFieldName:
                            // The list must hold one entry per servo; with four servos and one row
                            // skipped for a blank name it holds three, and the write is refused.
                            if (_listMechanicsAxisTypes.Count == 0 || _listMechanicsAxisTypes.Count != _numberOfServos)
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "invalid list of Mechanics Axis Types to write!");
                                return;
                            }
                            // The whole column is written, including rows the user did not change,
                            // since the edit list starts as a copy of the read values.
                            if (!_oaStation.SetMechanicsAxisTypes(_listMechanicsAxisTypes.ToArray()))
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Failed to write the Mechanics Axis Type values with oa interface!");
                                return;
                            }
                            break;
                        case VMxMechanicsViewletDefinitions.DirectionInversionFieldName:
                            if (_listMechanicsDirectionInversions.Count == 0 || _listMechanicsDirectionInversions.Count != _numberOfServos)
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "invalid list of Mechanics Direction Inversions to write!");
                                return;
                            }
                            if (!_oaStation.SetMechanicsDirectionInversions(_listMechanicsDirectionInversions.ToArray()))
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Failed to write the Mechanics Direction Inversion values with oa interface!");
                                return;
                            }
                            break;
                        case VMxMechanicsViewletDefinitions.ServoBrakeStatesFieldName:
                            if (_listServoBrakeStates.Count == 0 || _listServoBrakeStates.Count != _numberOfServos)
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "invalid list of servo brake states to write!");
                                return;
                            }
                            if (!_oaStation.SetServoBrakeStates(_listServoBrakeStates.ToArray()))
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Failed to write the servo brake state values with oa interface!");
                                return;
                            }
                            break;
                        case VMxMechanicsViewletDefinitions.NumeratorFieldName:
                            if (_listMechanicsGearNumerators.Count == 0 || _listMechanicsGearNumerators.Count != _numberOfServos)
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "invalid list of Mechanics Gear Numerators to write!");
                                return;
                            }
                            if (!_oaStation.SetMechanicsGearNumerators(_listMechanicsGearNumerators.ToArray()))
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Failed to write the Mechanics Gear Numerator values with oa interface!");
                                return;
                            }
                            break;
                        case VMxMechanicsViewletDefinitions.DenominatorFieldName:
                            if (_listMechanicsGearDenominators.Count == 0 || _listMechanicsGearDenominators.Count != _numberOfServos)
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "invalid list of Mechanics Gear Denominators to write!");
                                return;
                            }
                            if (!_oaStation.SetMechanicsGearDenominators(_listMechanicsGearDenominators.ToArray()))
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Failed to write the Mechanics Gear Denominator values with oa interface!");
                                return;
                            }
                            break;
                        case VMxMechanicsViewletDefinitions.SpindlePitchFieldName:
                            if (_listMechanicsLeadscrewPitches.Count == 0 || _listMechanicsLeadscrewPitches.Count != _numberOfServos)
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "invalid list of Mechanics Leadscrew Pitches to write!");
                                return;
                            }
                            if (!_oaStation.SetMechanicsLeadscrewPitches(_listMechanicsLeadscrewPitches.ToArray()))
                            {
                                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Failed to write the Mechanics Leadscrew Pitche values with oa interface!");
                                return;
                            }
                            break;
                        default:
                            VCTracer.Text(SLBTraceLevelProvider.Wrn(), "Unkown column name in changed list: {0}!", columnName);
                            break;
                    }
                }

                // The reload runs while the lock is still held, which works because the lock is
                // reentrant on the same thread.
                ResetChanges = true;
                LoadmachineDataInList();
            }
        }
        /// <summary>
        /// Activate is enabled only when rows exist and at least one column differs from its read
        /// values.
        /// </summary>
        private bool OnCanActivateCommand(object parameter)
        {
            if (this.ListViewMechanicsData == null || _listChanged == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid initialization!");
                return false;
            }

            if (this.ListViewMechanicsData.Count == 0 || _listChanged.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Discards all edits by reading every value from the station again.
        /// </summary>
        private void OnResetCommand(object parameter)
        {
            ResetChanges = true;
            LoadmachineDataInList();
        }
        /// <summary>
        /// Reset is enabled for pending columns and also for a failed text parse, which leaves
        /// ChangedByUser set without any pending column.
        /// </summary>
        private bool OnCanResetCommand(object parameter)
        {
            if (this.ListViewMechanicsData == null || _listChanged == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid initialization!");
                return false;
            }

            if (this.ListViewMechanicsData.Count == 0 || (_listChanged.Count == 0 && ChangedByUser == false))
            {
                return false;
            }

            return true;
        }
        #endregion


        #region DropDown (ComboBox)
        /// <summary>
        /// Handles a new drop-down selection: finds the edited row and records the chosen value for
        /// its column, or restores the read value when they match.
        /// </summary>
        private void OnDropDownListChangedCommand(object parameter)
        {
            if (parameter == null || !(parameter is SCListViewDropDownListElementIndexInfo))
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't get the changed drop down list!");
                return;
            }
            SCListViewDropDownListElementIndexInfo newDropDownList = (SCListViewDropDownListElementIndexInfo)parameter;

            // Before a load with servos there is nothing to compare against, so selections are
            // ignored.
            if (_numberOfServos == 0)
            {
                VCTracer.Trace(SLBTraceLevelProvider.T1(), "Initialze the drop down list!");
                return;
            }
            if (this.ListViewMechanicsData == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't get the Mechanics data list!");
                return;
            }

            // The count is read before taking the lock, and the checks inside the lock confirm
            // every array and edit list still covers that many rows.
            int numberOfLines = this.ListViewMechanicsData.Count;
            lock (_mechanicsDataLock)
            {
                if (this.ListViewMechanicsData == null || _listMechanicsAxisTypes == null || _listMechanicsDirectionInversions == null || _listServoBrakeStates == null || _listChanged == null ||
                    _mechanicsAxisTypes == null || _mechanicsAxisTypes.Length < numberOfLines || _mechanicsDirectionInversions == null || _mechanicsDirectionInversions.Length < numberOfLines ||
                    _servoBrakeStates == null || _servoBrakeStates.Length < numberOfLines || _listMechanicsAxisTypes.Count < numberOfLines || _listMechanicsDirectionInversions.Count < numberOfLines ||
                    _listServoBrakeStates.Count < numberOfLines)
                {
                    VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invalid initialization!");
                    return;
                }
                for (int row = 0; row < numberOfLines; row++)
                {
                    // Rows are matched by reference with the item carried by the selection info.
                    if (this.ListViewMechanicsData[row] == (VMxMechanicsViewletItem)newDropDownList.ListViewRowItemChangedInterface)
                    {
                        switch (newDropDownList.ColumnFieldName)
                        {
                            case VMxMechanicsViewletDefinitions.AxisTypeFieldName:
                                // The combo box index is zero based while the control stores axis
                                // types from 1, so index 0 is stored as 1. This mirrors the load
                                // step, which subtracts 1. If the chosen value equals the value
                                // read from the control, the cell's edit goes back to that value,
                                // and the column stays pending only while another row of it
                                // differs.
                                if (_mechanicsAxisTypes[row] == (newDropDownList.DropDownIndex + 1))
                                {
                                    RestoreReadValue(newDropDownList.ColumnFieldName, _listMechanicsAxisTypes, _mechanicsAxisTypes, row);
                                    continue;
                                }

                                _listMechanicsAxisTypes[row] = newDropDownList.DropDownIndex + 1;
                                if (!_listChanged.Contains(newDropDownList.ColumnFieldName))
                                {
                                    _listChanged.Add(newDropDownList.ColumnFieldName);
                                }
                                VCTracer.Trace(SLBTraceLevelProvider.T1(), $"The value of {newDropDownList.ColumnFieldName} in row {row.ToString()} was changed!");
                                return;
                            case VMxMechanicsViewletDefinitions.DirectionInversionFieldName:
                                // Direction inversions compare and store the combo index itself,
                                // matching the load, which used the stored value as the index
                                // without an offset.
                                if (_mechanicsDirectionInversions[row] == newDropDownList.DropDownIndex)
                                {
                                    RestoreReadValue(newDropDownList.ColumnFieldName, _listMechanicsDirectionInversions, _mechanicsDirectionInversions, row);
                                    continue;
                                }

                                _listMechanicsDirectionInversions[row] = newDropDownList.DropDownIndex;
                                if (!_listChanged.Contains(newDropDownList.ColumnFieldName))
                                {
                                    _listChanged.Add(newDropDownList.ColumnFieldName);
                                }
                                VCTracer.Trace(SLBTraceLevelProvider.T1(), $"The value of {newDropDownList.ColumnFieldName} in row {row.ToString()} was changed!");
                                return;
                            case VMxMechanicsViewletDefinitions.ServoBrakeStatesFieldName:
                                // Brake states store the index plus one, like axis types; choosing
                                // index 2 stores 3, which the load maps back to index 2.
                                if (_servoBrakeStates[row] == (newDropDownList.DropDownIndex + 1))
                                {
                                    RestoreReadValue(newDropDownList.ColumnFieldName, _listServoBrakeStates, _servoBrakeStates, row);
                                    continue;
                                }

                                _listServoBrakeStates[row] = newDropDownList.DropDownIndex + 1;
                                if (!_listChanged.Contains(newDropDownList.ColumnFieldName))
                                {
                                    _listChanged.Add(newDropDownList.ColumnFieldName);
                                }
                                VCTracer.Trace(SLBTraceLevelProvider.T1(), $"The value of {newDropDownList.ColumnFieldName} in row {row.ToString()} was changed!");
                                return;
                            // An unknown column only breaks out of the switch, so the loop keeps
                            // checking the remaining rows.
                            default:
                                VCTracer.Text(SLBTraceLevelProvider.Wrn(), "Can't find the column field name for drop down list: {0}!", newDropDownList.ColumnFieldName);
                                break;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
