// Plain in-memory stand-in for the machine control (a device, not rebuilt here): a data
// dictionary filled by its user, a command service that keeps the open job lists, and the
// service provider that hands both on, as the host would.
using System.Collections.Generic;
using Siemens.VirtualPlatform.Middleware.Interfaces;

namespace Siemens.VirtualPlatform.Middleware.Interfaces.Internal
{
    /// <summary>
    /// Symbol values by symbol name, such as "DRV.ServoNames".
    /// </summary>
    public class VMxOADataDictionary : Dictionary<string, object>, IVMxOADataDictionaryAccessServiceV1
    {
    }

    public class VMxOACommandService : IVMxOACommandServiceV1
    {
        private readonly HashSet<string> _openJobLists = new HashSet<string>();

        /// <summary>
        /// Refuses a second open of a job list of the same name.
        /// </summary>
        public bool OpenJobList(string name, ulong byteSize) => _openJobLists.Add(name);

        public bool CloseJobList(string name) => _openJobLists.Remove(name);
    }

    public class VMxServiceProvider : IMWServiceProvider
    {
        public VMxServiceProvider(IVMxOADataDictionaryAccessServiceV1 dataDictionary, IVMxOACommandServiceV1 commandService)
        {
            DataDictionaryAccessService = dataDictionary;
            OACommandService = commandService;
        }

        public IVMxOADataDictionaryAccessServiceV1 DataDictionaryAccessService { get; }
        public IVMxOACommandServiceV1 OACommandService { get; }
    }
}
