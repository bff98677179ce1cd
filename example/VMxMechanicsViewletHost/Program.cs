/*
 * Starts the viewlet without its host. It fills an in-memory data dictionary for three servos and
 * hands it, with a command service, to the viewlet through a service provider. It then replays two
 * control events and shows the viewlet's visual in a WPF window.
 */
using System;
using System.Windows;
using Siemens.VirtualPlatform.Middleware.Interfaces;
using Siemens.VirtualPlatform.Middleware.Interfaces.Internal;
using Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet;

namespace VMxMechanicsViewletHost
{
    /// <summary>
    /// Does the host's part for the viewlet over the stand-in control from stubs/.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// WPF's Application and Window need a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // A small machine: servos 1 and 2 drive axes X1 and Y1, the spindle servo has no axis.
            var dataDictionary = new VMxOADataDictionary
            {
                ["DRV.NumberOfServos"] = 3,
                ["DRV.ServoNames"] = new[] { "SERVO_X1", "SERVO_Y1", "SERVO_SP1" },
                ["DRV.ServoAddresses"] = new[] { 3, 4, 5 },
                ["NCK.AxisNames"] = new[] { "X1", "Y1" },
                ["NCK.AxisAddresses"] = new[] { 3, 4 },
                ["Mechanics.AxisTypes"] = new[] { 1, 1, 2 },
                ["Mechanics.GearNumerators"] = new[] { 1, 1, 3 },
                ["Mechanics.GearDenominators"] = new[] { 1, 1, 2 },
                ["Mechanics.LeadscrewPitches"] = new[] { 10.0, 10.0, 5.0 },
                ["Mechanics.DirectionInversions"] = new[] { 0, 1, 0 },
                ["DRV.ServoBrakeStates"] = new[] { 1, 1, 1 },
            };
            // The viewlet gets the dictionary and the command service only through this provider.
            var viewlet = new VMxMechanicsViewlet(new VMxServiceProvider(dataDictionary, new VMxOACommandService()));

            // The events go in startup order, boot finished before communication ready, each with
            // a null sender.
            viewlet.OnVCEvent(null, new VMxEventArgsV1(VMxEventTypeEnum.BootFinished));
            viewlet.OnVCEvent(null, new VMxEventArgsV1(VMxEventTypeEnum.NCKCommunicationReady));

            // Run blocks until the window closes; the title and visual are read only after both
            // events were sent.
            new Application().Run(new Window { Title = viewlet.WindowTitle, Content = viewlet.Visual, SizeToContent = SizeToContent.WidthAndHeight });
        }
    }
}
