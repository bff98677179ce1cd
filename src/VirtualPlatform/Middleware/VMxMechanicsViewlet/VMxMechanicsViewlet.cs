/*
 * Hosts a mechanics settings panel: the constructor builds a view model from the service provider
 * and then a UI around that view model, so the view model must exist first. The host reads the UI
 * through Visual, resizes it through UpdateViewletSize and pushes events through OnVCEvent, which
 * passes them to the view model. Save and Load touch nothing and report success.
 */
using System.Windows.Media;
using Siemens.SAF.Libraries.Infrastructure.BTrace;
using Siemens.VirtualCommisioning.Utilities;
using Siemens.VirtualCommisioning.Utilities.Interfaces;
using Siemens.VirtualPlatform.Middleware.Interfaces;
using Siemens.VirtualPlatform.Middleware.Interfaces.Internal;

namespace Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet
{
    public class VMxMechanicsViewlet : IMWViewlet, IVCEventListener
    {
        private readonly VMxMechanicsViewletViewModel _vmxMechanicsViewletViewModel;
        private readonly VMxMechanicsViewletUI _vmxMechanicsViewletUI;
        private readonly IMWServiceProvider _serviceProvider;


        public VMxMechanicsViewlet(IMWServiceProvider mwServiceProvider)
        {
            _vmxMechanicsViewletViewModel = new VMxMechanicsViewletViewModel(mwServiceProvider);
            _vmxMechanicsViewletUI = new VMxMechanicsViewletUI(_vmxMechanicsViewletViewModel);
            _serviceProvider = mwServiceProvider;
        }

        #region IMWViewlet
        /// <summary>
        /// The name is the UI class's name, not this class's name.
        /// </summary>
        public string Name => nameof(VMxMechanicsViewletUI);

        public string WindowTitle => "Siemens.Automation.Sinumerik.One.VMx.Open.Mechanics";

        public Visual Visual => _vmxMechanicsViewletUI;

        /// <summary>
        /// Both Save and Load ignore the path and return true, so nothing is saved with the project
        /// and nothing is restored from it.
        /// </summary>
        public bool Save(string projectFilePath) => true;

        public bool Load(string projectFilePath) => true;

        /// <summary>
        /// Sets the viewlet width and height.
        /// </summary>
        /// <param name="Width">Desired width</param>
        /// <param name="Height">Desired height</param>
        /// <returns>If the viewlet exists and the size was set.</returns>
        public bool UpdateViewletSize(double Width, double Height)
        {
            // Reports false instead of throwing when there is no UI to size.
            if (_vmxMechanicsViewletUI == null)
                return false;

            _vmxMechanicsViewletUI.Width = Width;
            _vmxMechanicsViewletUI.Height = Height;
            return true;

        }
        #endregion

        #region IVCEventListener
        public void OnVCEvent(object sender, IVMxEventArgsV1 args)
        {
            // With no view model the event is traced as an error and dropped, so the caller never
            // sees an exception.
            if (_vmxMechanicsViewletViewModel == null)
            {
                VCTracer.Trace(SLBTraceLevelProvider.Err(), "Can't access view model!");
                return;
            }

            _vmxMechanicsViewletViewModel.OnVCEvent(sender, args);
        }
        #endregion

    }
}
