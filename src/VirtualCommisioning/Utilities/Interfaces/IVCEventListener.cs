using Siemens.VirtualPlatform.Middleware.Interfaces;

namespace Siemens.VirtualCommisioning.Utilities.Interfaces
{
    /// <summary>
    /// Receives the control events that the host forwards.
    /// </summary>
    public interface IVCEventListener
    {
        void OnVCEvent(object sender, IVMxEventArgsV1 args);
    }
}
