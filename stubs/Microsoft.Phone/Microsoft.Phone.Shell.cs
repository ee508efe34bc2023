// Stand-in for Microsoft.Phone.Shell of Windows Phone 7.1, which these machines lack: the app's
// lifetime events, which the phone raises, and the application bar's menu.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public event EventHandler<LaunchingEventArgs> Launching;

        /// <summary>
        /// Activated and Deactivated are never raised by this stub; on the phone they come when the
        /// app is resumed or left.
        /// </summary>
        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;

        public void RaiseLaunching()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        public void RaiseClosing()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ApplicationBar
    {
        public IList MenuItems { get; } = new List<object>();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }

        public event EventHandler Click;

        public void Tap()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}
