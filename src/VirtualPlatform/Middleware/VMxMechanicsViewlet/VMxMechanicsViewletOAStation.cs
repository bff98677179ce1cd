/*
 * Reads and writes eleven servo, axis and mechanics values through a VMxIOOAStation, addressing
 * each value by a symbol name. InitializedOAAccess initializes the station and resolves every
 * symbol to an element identity, keeping either all eleven or none. Each Read method passes its
 * stored identity to GetValue, GetStringArray or GetArrayValue, and each Set method passes it to
 * SetArrayValue. InitializedOAAccess must return true before any read or write can succeed, and
 * ResetOAAccess clears the identities and finalizes the station so that access can be initialized
 * again. The class also hands itself to the station as its IVMxIOOAStationDataProvider, exposing
 * the services of the service provider and the job list name and byte size from
 * VMxMechanicsViewletDefinitions.
 */
namespace Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet
{
    using Siemens.SAF.Libraries.Infrastructure.BTrace;
    using Siemens.VirtualCommisioning.Utilities;
    using Siemens.VirtualCommisioning.Utilities.Interfaces;
    using Siemens.VirtualPlatform.Middleware.Interfaces;
    using Siemens.VirtualPlatform.Middleware.Interfaces.Internal;
    using System;

    /// <summary>
    /// VMxMechanicsViewlet OA station.
    /// </summary>
    internal class VMxMechanicsViewletOAStation : IVMxIOOAStationDataProvider, IVMxMechanicsViewletOAStation
    {
        /// <summary>
        /// May be null; the two service properties then yield null through the null-conditional
        /// access instead of throwing.
        /// </summary>
        private readonly IMWServiceProvider _serviceProvider;
        /// <summary>
        /// Assigned once in the constructor from a new expression and never replaced, so a single
        /// station lives for the whole lifetime of this object and is reused across every
        /// initialize and reset cycle.
        /// </summary>
        private readonly VMxIOOAStation _oaStation;

        /// <summary>
        /// These eleven identities are the only state that changes after construction. They are all
        /// non-null after a successful InitializedOAAccess and all null after ResetOAAccess, and
        /// each Read or Set method checks only the one identity it uses.
        /// </summary>
        private IVMxIOOAElementIdentity _idNumberOfServos;
        private IVMxIOOAElementIdentity _idServoNames;
        private IVMxIOOAElementIdentity _idServoAddresses;
        private IVMxIOOAElementIdentity _idAxisNames;
        private IVMxIOOAElementIdentity _idAxisAddresses;
        private IVMxIOOAElementIdentity _idMechanicsAxisTypes;
        private IVMxIOOAElementIdentity _idMechanicsGearNumerators;
        private IVMxIOOAElementIdentity _idMechanicsGearDenominators;
        private IVMxIOOAElementIdentity _idMechanicsLeadscrewPitches;
        private IVMxIOOAElementIdentity _idMechanicsDirectionInversions;
        private IVMxIOOAElementIdentity _idServoBrakeStates;

        /// <summary>
        /// Initializes a new instance of the <see cref="VMxMechanicsViewletOAStation"/> class.
        /// </summary>
        /// <param name="serviceProvider">MW service provider.</param>
        public VMxMechanicsViewletOAStation(IMWServiceProvider serviceProvider)
        {
            // The provider is stored without a null check; the service properties tolerate a null
            // provider by returning null.
            this._serviceProvider = serviceProvider;
            // The station receives this instance at construction, before any identity is resolved,
            // so it can already see the provider services and the job list name and size exposed
            // below.
            this._oaStation = new VMxIOOAStation(this);
        }

        /// <summary>
        /// Gets OA data dictionary access service.
        /// </summary>
        public IVMxOADataDictionaryAccessServiceV1 DataDictionaryAccessService => this._serviceProvider?.DataDictionaryAccessService;

        /// <summary>
        /// Gets OA command transfer service.
        /// </summary>
        public IVMxOACommandServiceV1 OACommandService => this._serviceProvider?.OACommandService;

        /// <summary>
        /// Gets OA job list name.
        /// </summary>
        public string JobListName => VMxMechanicsViewletDefinitions.VMxMechanicsViewletJobListName;

        /// <summary>
        /// Gets OA job list byte size.
        /// </summary>
        public UInt64 JobListByteSize => VMxMechanicsViewletDefinitions.VMxMechanicsViewletJobListByteSize;

        /// <summary>
        /// Initialized an access to OA station.
        /// </summary>
        /// <returns>Initialized result.</returns>
        public bool InitializedOAAccess()
        {
            // Re-initializing while the identities are still held is refused rather than repeated.
            // A caller that wants fresh identities must call ResetOAAccess first, which also
            // finalizes the station.
            if (this.IsOAAccessInitialized)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "OA accessis already initialized!");
                return false;
            }

            // This check only matters if the station field could be null; it is set once in the
            // constructor from a new expression.
            if (this._oaStation == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access oa station!");
                return false;
            }

            // The station must be initialized before any identity can be read. If this fails,
            // nothing has been stored, so IsOAAccessInitialized stays false.
            if (!this._oaStation.Initialize())
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Failed to initialize oa station!");
                return false;
            }

            // Each lookup returns a result object whose Succeeded flag and Value are checked
            // below. The results are held in locals so that the fields change only after all
            // eleven lookups have been checked.
            var idNumberOfServos = this._oaStation.ReadIdentityIgnoreVisibility(VMxMechanicsViewletDefinitions.OASymbolNameNumberOfServos);
            var idServoNames = this._oaStation.ReadIdentityIgnoreVisibility(VMxMechanicsViewletDefinitions.OASymbolNameServoNames);
            var idServoAddresses = this._oaStation.ReadIdentityIgnoreVisibility(VMxMechanicsViewletDefinitions.OASymbolNameServoAddresses);
            // These two symbol names are string literals rather than
            // VMxMechanicsViewletDefinitions constants, so changing a definitions constant does
            // not affect the axis name and axis address lookups.
            var idAxisNames = this._oaStation.ReadIdentityIgnoreVisibility("NCK.AxisNames");
            var idAxisAddresses = this._oaStation.ReadIdentityIgnoreVisibility("NCK.AxisAddresses");
            var idMechanicsAxisTypes = this._oaStation.ReadIdentityIgnoreVisibility(VMxMechanicsViewletDefinitions.OASymbolNameMechanicsAxisTypes);
            var idMechanicsGearNumerators = this._oaStation.ReadIdentityIgnoreVisibility(VMxMechanicsViewletDefinitions.OASymbolNameMechanicsGearNumerators);
            var idMechanicsGearDenominators = this._oaStation.ReadIdentityIgnoreVisibility(VMxMechanicsViewletDefinitions.OASymbolNameMechanicsGearDenominators);
            var idMechanicsLeadscrewPitches = this._oaStation.ReadIdentityIgnoreVisibility(VMxMechanicsViewletDefinitions.OASymbolNameMechanicsLeadscrewPitches);
            var idMechanicsDirectionInversions = this._oaStation.ReadIdentityIgnoreVisibility(VMxMechanicsViewletDefinitions.OASymbolNameMechanicsDirectionInversions);
            var idServoBrakeStates = this._oaStation.ReadIdentityIgnoreVisibility(VMxMechanicsViewletDefinitions.OASymbolNameServoBrakeStates);
            // All eleven identities must resolve or none are kept; a partial set would let some
            // Read and Set calls work while others silently fail their null check. The station
            // is finalized again, so its job list does not stay open.
            if (!idNumberOfServos.Succeeded
                || !idServoNames.Succeeded
                || !idServoAddresses.Succeeded
                || !idAxisNames.Succeeded
                || !idAxisAddresses.Succeeded
                || !idMechanicsAxisTypes.Succeeded
                || !idMechanicsGearNumerators.Succeeded
                || !idMechanicsGearDenominators.Succeeded
                || !idMechanicsLeadscrewPitches.Succeeded
                || !idMechanicsDirectionInversions.Succeeded
                || !idServoBrakeStates.Succeeded)
            {
                // Example: if ten lookups succeed and only the brake states fail, no field is
                // written, the station is finalized, and every later Read call traces an
                // initialization error and returns a default result.
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Get indentities failed!");
                this._oaStation.Finalize();
                return false;
            }

            // Reached only when all eleven lookups succeeded. From here on IsOAAccessInitialized
            // returns true, and any further InitializedOAAccess call is rejected at the first
            // check.
            this._idNumberOfServos = idNumberOfServos.Value;
            this._idServoNames = idServoNames.Value;
            this._idServoAddresses = idServoAddresses.Value;
            this._idAxisNames = idAxisNames.Value;
            this._idAxisAddresses = idAxisAddresses.Value;
            this._idMechanicsAxisTypes = idMechanicsAxisTypes.Value;
            this._idMechanicsGearNumerators = idMechanicsGearNumerators.Value;
            this._idMechanicsGearDenominators = idMechanicsGearDenominators.Value;
            this._idMechanicsLeadscrewPitches = idMechanicsLeadscrewPitches.Value;
            this._idMechanicsDirectionInversions = idMechanicsDirectionInversions.Value;
            this._idServoBrakeStates = idServoBrakeStates.Value;

            return true;
        }

        /// <summary>
        /// Gets a value indicating whether a connection to OA station has been established.
        /// </summary>
        public bool IsOAAccessInitialized
        {
            get
            {
                // True only when every one of the eleven identities is set. Because
                // InitializedOAAccess stores all of them or none, this reports whether the last
                // initialization succeeded and has not been reset since.
                if (this._idNumberOfServos == null
                    || this._idServoNames == null
                    || this._idServoAddresses == null
                    || this._idAxisNames == null
                    || this._idAxisAddresses == null
                    || this._idMechanicsAxisTypes == null
                    || this._idMechanicsGearNumerators == null
                    || this._idMechanicsGearDenominators == null
                    || this._idMechanicsLeadscrewPitches == null
                    || this._idMechanicsDirectionInversions == null
                    || this._idServoBrakeStates == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Reset OA access.
        /// </summary>
        public void ResetOAAccess()
        {
            // Uses && where IsOAAccessInitialized uses ||, so the early return happens only when
            // every identity is already null. Any mix of set and null identities still goes on to
            // clear the fields and finalize the station.
            if (this._idNumberOfServos == null
                && this._idServoNames == null
                && this._idServoAddresses == null
                && this._idAxisNames == null
                && this._idAxisAddresses == null
                && this._idMechanicsAxisTypes == null
                && this._idMechanicsGearNumerators == null
                && this._idMechanicsGearDenominators == null
                && this._idMechanicsLeadscrewPitches == null
                && this._idMechanicsDirectionInversions == null
                && this._idServoBrakeStates == null)
            {
                // A repeated reset is logged at trace level T1 rather than as an error, and
                // returns without finalizing the station a second time.
                VCTracer.Trace(SLBTraceLevelProvider.T1(), "OA accessis already Finalized!");
                return;
            }

            // The identities are cleared before the station is finalized, so from this point every
            // Read and Set call fails its own null check.
            this._idNumberOfServos = null;
            this._idServoNames = null;
            this._idServoAddresses = null;
            this._idAxisNames = null;
            this._idAxisAddresses = null;
            this._idMechanicsAxisTypes = null;
            this._idMechanicsGearNumerators = null;
            this._idMechanicsGearDenominators = null;
            this._idMechanicsLeadscrewPitches = null;
            this._idMechanicsDirectionInversions = null;
            this._idServoBrakeStates = null;

            // Finalize runs only after at least one identity was held. This pairs each successful
            // Initialize that led to stored identities with exactly one Finalize here.
            if (this._oaStation != null)
            {
                this._oaStation.Finalize();
            }
        }

        /// <summary>
        /// Read number of servos from OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<int> ReadNumberOfServos()
        {
            // Every Read method follows this pattern: if its identity is missing, it traces an
            // error and returns a default-constructed result instead of throwing. The result's
            // status is set by VCResult, so callers should check that status rather than rely on
            // the value.
            if (this._oaStation == null || this._idNumberOfServos == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<int>();
            }

            // The station returns a result carrying the value and its status, and this method
            // passes it through unchanged. A read that fails inside the station shows up only in
            // that status, with no trace from this class.
            return this._oaStation.GetValue<int>(this._idNumberOfServos);
        }

        /// <summary>
        /// Read servo names from OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<string[]> ReadServoNames()
        {
            if (this._oaStation == null || this._idServoNames == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<string[]>();
            }

            // Names are read with the dedicated string-array accessor rather than GetArrayValue,
            // which here serves only the numeric arrays.
            return this._oaStation.GetStringArray(this._idServoNames);
        }

        /// <summary>
        /// Read servo addresses fron OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<int[]> ReadServoAddresses()
        {
            if (this._oaStation == null || this._idServoAddresses == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<int[]>();
            }

            // Addresses are read as an int array. Nothing here checks that its length matches the
            // servo names or ReadNumberOfServos; that is left to the caller.
            return this._oaStation.GetArrayValue<int>(this._idServoAddresses);
        }

        /// <summary>
        /// Read servo brake states from OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<int[]> ReadServoBrakeStates()
        {
            if (this._oaStation == null || this._idServoBrakeStates == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<int[]>();
            }

            // Brake states are both read here and written by SetServoBrakeStates through the same
            // identity and element type, int.
            return this._oaStation.GetArrayValue<int>(this._idServoBrakeStates);
        }

        /// <summary>
        /// Read axis names from OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<string[]> ReadAxisNames()
        {
            if (this._oaStation == null || this._idAxisNames == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<string[]>();
            }

            // Axis names use the identity resolved from the literal symbol name in
            // InitializedOAAccess, not one from a definitions constant.
            return this._oaStation.GetStringArray(this._idAxisNames);
        }

        /// <summary>
        /// Read axis addresses fron OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<int[]> ReadAxisAddresses()
        {
            if (this._oaStation == null || this._idAxisAddresses == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<int[]>();
            }

            return this._oaStation.GetArrayValue<int>(this._idAxisAddresses);
        }

        /// <summary>
        /// Read mechanics axis types from OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<int[]> ReadMechanicsAxisTypes()
        {
            if (this._oaStation == null || this._idMechanicsAxisTypes == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<int[]>();
            }

            // Axis types are read as int values; the meaning of each value is not interpreted in
            // this class.
            return this._oaStation.GetArrayValue<int>(this._idMechanicsAxisTypes);
        }

        /// <summary>
        /// Read mechanics gear numerators fron OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<int[]> ReadMechanicsGearNumerators()
        {
            if (this._oaStation == null || this._idMechanicsGearNumerators == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<int[]>();
            }

            return this._oaStation.GetArrayValue<int>(this._idMechanicsGearNumerators);
        }

        /// <summary>
        /// Read mechanics gear denominators fron OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<int[]> ReadMechanicsGearDenominators()
        {
            if (this._oaStation == null || this._idMechanicsGearDenominators == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<int[]>();
            }

            return this._oaStation.GetArrayValue<int>(this._idMechanicsGearDenominators);
        }

        /// <summary>
        /// Read mechanics leadscrew pitches fron OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<double[]> ReadMechanicsLeadscrewPitches()
        {
            if (this._oaStation == null || this._idMechanicsLeadscrewPitches == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<double[]>();
            }

            // Leadscrew pitches are the only double array. The read here and
            // SetMechanicsLeadscrewPitches both use double, so the element type must be kept the
            // same in both places if either one changes.
            return this._oaStation.GetArrayValue<double>(this._idMechanicsLeadscrewPitches);
        }

        /// <summary>
        /// Read mechanics direction inversions from OA station.
        /// </summary>
        /// <returns>Value and status.</returns>
        public IVCResult<int[]> ReadMechanicsDirectionInversions()
        {
            if (this._oaStation == null || this._idMechanicsDirectionInversions == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return new VCResult<int[]>();
            }

            return this._oaStation.GetArrayValue<int>(this._idMechanicsDirectionInversions);
        }

        /// <summary>
        /// Update mechanics axis types.
        /// </summary>
        /// <param name="data">Mechanics axis types.</param>
        /// <returns>Whether mechanics axis types has been updated successfully.</returns>
        public bool SetMechanicsAxisTypes(int[] data)
        {
            if (this._oaStation == null || this._idMechanicsAxisTypes == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return false;
            }

            // A null array is rejected before any station call, while an empty array is passed on
            // to SetArrayValue, and whether that succeeds is up to the station.
            if (data == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Invaild data of {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsAxisTypes}!");
                return false;
            }

            // The station's boolean is the only success signal. On failure the symbol name is
            // traced so the log shows which value could not be written.
            if (!this._oaStation.SetArrayValue<int>(this._idMechanicsAxisTypes, data))
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Can't update {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsAxisTypes}!");
                return false;
            }

            // Every Set method follows the same order: check the identity, then the data, then
            // write. As a result, an uninitialized station returns false even for null data, and
            // only the initialization error is traced.
            return true;
        }

        /// <summary>
        /// Update mechanics gear numerators.
        /// </summary>
        /// <param name="data">Gear numerators.</param>
        /// <returns>Whether gear numerators has been updated successfully.</returns>
        public bool SetMechanicsGearNumerators(int[] data)
        {
            if (this._oaStation == null || this._idMechanicsGearNumerators == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return false;
            }

            if (data == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Invaild data of {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsGearNumerators}!");
                return false;
            }

            // Numerators and denominators are written by separate calls. Nothing here checks them
            // against each other, so a zero denominator or a length mismatch is passed on as
            // given.
            if (!this._oaStation.SetArrayValue<int>(this._idMechanicsGearNumerators, data))
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Can't update {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsGearNumerators}!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update mechanics gear denominators.
        /// </summary>
        /// <param name="data">Gear denominators.</param>
        /// <returns>Whether gear denominators has been updated successfully.</returns>
        public bool SetMechanicsGearDenominators(int[] data)
        {
            if (this._oaStation == null || this._idMechanicsGearDenominators == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return false;
            }

            if (data == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Invaild data of {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsGearDenominators}!");
                return false;
            }

            if (!this._oaStation.SetArrayValue<int>(this._idMechanicsGearDenominators, data))
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Can't update {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsGearDenominators}!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update mechanics leadscrew pitches.
        /// </summary>
        /// <param name="data">Mechanics leadscrew pitches.</param>
        /// <returns>Whether leadscrew pitches has been updated successfully.</returns>
        public bool SetMechanicsLeadscrewPitches(double[] data)
        {
            if (this._oaStation == null || this._idMechanicsLeadscrewPitches == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return false;
            }

            if (data == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Invaild data of {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsLeadscrewPitches}!");
                return false;
            }

            // Writes double values to match the double identity type used in
            // ReadMechanicsLeadscrewPitches.
            if (!this._oaStation.SetArrayValue<double>(this._idMechanicsLeadscrewPitches, data))
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Can't update {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsLeadscrewPitches}!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update mechanics direction inversions.
        /// </summary>
        /// <param name="data">Mechanics direction inversions.</param>
        /// <returns>Whether mechanics direction inversions has been updated successfully.</returns>
        public bool SetMechanicsDirectionInversions(int[] data)
        {
            if (this._oaStation == null || this._idMechanicsDirectionInversions == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return false;
            }

            if (data == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Invaild data of {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsDirectionInversions}!");
                return false;
            }

            // Direction inversions are written as int values. Nothing here limits them to
            // particular values.
            if (!this._oaStation.SetArrayValue<int>(this._idMechanicsDirectionInversions, data))
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Can't update {VMxMechanicsViewletDefinitions.OASymbolNameMechanicsDirectionInversions}!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update servo brake states.
        /// </summary>
        /// <param name="data">Servo brake states.</param>
        /// <returns>Whether servo brake states has been updated successfully.</returns>
        public bool SetServoBrakeStates(int[] data)
        {
            if (this._oaStation == null || this._idServoBrakeStates == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Invaild initialization!");
                return false;
            }

            if (data == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Invaild data of {VMxMechanicsViewletDefinitions.OASymbolNameServoBrakeStates}!");
                return false;
            }

            // Brake states are written as the whole int array in one call, so a caller updating a
            // single servo has to send the complete array, for example one first read with
            // ReadServoBrakeStates.
            if (!this._oaStation.SetArrayValue<int>(this._idServoBrakeStates, data))
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), $"Can't update {VMxMechanicsViewletDefinitions.OASymbolNameServoBrakeStates}!");
                return false;
            }

            return true;
        }

    }
}
