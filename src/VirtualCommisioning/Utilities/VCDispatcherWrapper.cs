using System;
using System.Windows.Threading;

namespace Siemens.VirtualCommisioning.Utilities
{
    /// <summary>
    /// Runs actions on the dispatcher of the thread that created the wrapper, which for a viewlet
    /// is the host's UI thread.
    /// </summary>
    class VCDispatcherWrapper
    {
        private readonly Dispatcher _dispatcher = Dispatcher.CurrentDispatcher;

        /// <summary>
        /// Runs the action on the dispatcher thread and returns when it is done.
        /// </summary>
        /// <param name="action">The action to run</param>
        internal void Invoke(Action action)
        {
            if (_dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                _dispatcher.Invoke(action);
            }
        }
    }
}
