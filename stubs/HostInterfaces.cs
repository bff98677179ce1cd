// Stand-in for the interfaces of the machine-control host that loads the viewlet (it can't be
// had here): only the members the viewlet and the example host call.
using System.Windows.Media;

namespace Siemens.VirtualPlatform.Middleware.Interfaces
{
    /// <summary>
    /// A plug-in view the host shows in one of its windows.
    /// </summary>
    public interface IMWViewlet
    {
        string Name { get; }
        string WindowTitle { get; }
        Visual Visual { get; }
        bool Save(string projectFilePath);
        bool Load(string projectFilePath);
        bool UpdateViewletSize(double Width, double Height);
    }

    /// <summary>
    /// The services the host hands to a viewlet.
    /// </summary>
    public interface IMWServiceProvider
    {
        IVMxOADataDictionaryAccessServiceV1 DataDictionaryAccessService { get; }
        IVMxOACommandServiceV1 OACommandService { get; }
    }

    /// <summary>
    /// The control's data dictionary: symbol values by symbol name.
    /// </summary>
    public interface IVMxOADataDictionaryAccessServiceV1
    {
        bool TryGetValue(string symbol, out object value);
        object this[string symbol] { get; set; }
    }

    /// <summary>
    /// The control's command service, on which a station opens its job list.
    /// </summary>
    public interface IVMxOACommandServiceV1
    {
        bool OpenJobList(string name, ulong byteSize);
        bool CloseJobList(string name);
    }

    public enum VMxEventTypeEnum
    {
        BootStart,
        BootFinished,
        NCKCommunicationReady,
        NCKShutdownStart,
        NCKShutdownFinish,
        ResetStart
    }

    public class VMxEventV1
    {
        public VMxEventTypeEnum EventType { get; set; }
    }

    /// <summary>
    /// A control event the host forwards to its viewlets.
    /// </summary>
    public interface IVMxEventArgsV1
    {
        VMxEventV1 Event { get; }
    }

    public class VMxEventArgsV1 : IVMxEventArgsV1
    {
        public VMxEventArgsV1(VMxEventTypeEnum eventType)
        {
            Event = new VMxEventV1 { EventType = eventType };
        }

        public VMxEventV1 Event { get; }
    }

    /// <summary>
    /// The outcome of an OA call: the value, and whether the call succeeded.
    /// </summary>
    public interface IVCResult<T>
    {
        bool Succeeded { get; }
        T Value { get; }
    }

    public class VCResult<T> : IVCResult<T>
    {
        /// <summary>
        /// A failed result.
        /// </summary>
        public VCResult()
        {
        }

        /// <summary>
        /// A succeeded result holding its value.
        /// </summary>
        public VCResult(T value)
        {
            Succeeded = true;
            Value = value;
        }

        public bool Succeeded { get; }
        public T Value { get; }
    }
}
