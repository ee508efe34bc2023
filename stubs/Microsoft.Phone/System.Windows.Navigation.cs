// Stand-in for System.Windows.Navigation of Silverlight for Windows Phone 7.1, which these machines lack.
using Microsoft.Phone.Controls;

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        private readonly PhoneApplicationFrame _frame;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            _frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return _frame.Navigate(source);
        }
    }

    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }
}
