// Stand-in for the host's OA station (the host can't be had here). It does the station's work
// over the data dictionary and command services that its data provider hands on.
using Siemens.VirtualPlatform.Middleware.Interfaces;

namespace Siemens.VirtualPlatform.Middleware.Interfaces.Internal
{
    /// <summary>
    /// What a station takes from its owner: the services and the job list to open.
    /// </summary>
    public interface IVMxIOOAStationDataProvider
    {
        IVMxOADataDictionaryAccessServiceV1 DataDictionaryAccessService { get; }
        IVMxOACommandServiceV1 OACommandService { get; }
        string JobListName { get; }
        ulong JobListByteSize { get; }
    }

    /// <summary>
    /// A resolved data dictionary element.
    /// </summary>
    public interface IVMxIOOAElementIdentity
    {
    }

    public class VMxIOOAStation
    {
        private readonly IVMxIOOAStationDataProvider _provider;
        private bool _initialized;

        public VMxIOOAStation(IVMxIOOAStationDataProvider provider)
        {
            _provider = provider;
        }

        /// <summary>
        /// Opens the provider's job list on the command service; true when the station is open.
        /// </summary>
        public bool Initialize()
        {
            if (_initialized)
            {
                return true;
            }

            if (_provider.DataDictionaryAccessService == null || _provider.OACommandService == null)
            {
                return false;
            }

            _initialized = _provider.OACommandService.OpenJobList(_provider.JobListName, _provider.JobListByteSize);
            return _initialized;
        }

        /// <summary>
        /// Closes the job list opened by Initialize.
        /// </summary>
#pragma warning disable CS0465 // the station's own name for closing, not a destructor
        public void Finalize()
#pragma warning restore CS0465
        {
            if (_initialized)
            {
                _provider.OACommandService?.CloseJobList(_provider.JobListName);
                _initialized = false;
            }
        }

        /// <summary>
        /// Resolves a symbol, whatever its visibility; fails for a symbol the data dictionary does
        /// not hold.
        /// </summary>
        public IVCResult<IVMxIOOAElementIdentity> ReadIdentityIgnoreVisibility(string symbol)
        {
            if (_provider.DataDictionaryAccessService == null || !_provider.DataDictionaryAccessService.TryGetValue(symbol, out _))
            {
                return new VCResult<IVMxIOOAElementIdentity>();
            }

            return new VCResult<IVMxIOOAElementIdentity>(new ElementIdentity(symbol));
        }

        public IVCResult<T> GetValue<T>(IVMxIOOAElementIdentity identity)
        {
            if (TryRead(identity, out object value) && value is T typed)
            {
                return new VCResult<T>(typed);
            }

            return new VCResult<T>();
        }

        public IVCResult<T[]> GetArrayValue<T>(IVMxIOOAElementIdentity identity) => GetValue<T[]>(identity);

        public IVCResult<string[]> GetStringArray(IVMxIOOAElementIdentity identity) => GetValue<string[]>(identity);

        /// <summary>
        /// Stores the array when the symbol holds an array of the same element type.
        /// </summary>
        public bool SetArrayValue<T>(IVMxIOOAElementIdentity identity, T[] value)
        {
            if (!TryRead(identity, out object current) || !(current is T[]))
            {
                return false;
            }

            _provider.DataDictionaryAccessService[((ElementIdentity)identity).Symbol] = value;
            return true;
        }

        private bool TryRead(IVMxIOOAElementIdentity identity, out object value)
        {
            value = null;
            return identity is ElementIdentity element
                && _provider.DataDictionaryAccessService != null
                && _provider.DataDictionaryAccessService.TryGetValue(element.Symbol, out value);
        }

        private sealed class ElementIdentity : IVMxIOOAElementIdentity
        {
            public ElementIdentity(string symbol)
            {
                Symbol = symbol;
            }

            public string Symbol { get; }
        }
    }
}
