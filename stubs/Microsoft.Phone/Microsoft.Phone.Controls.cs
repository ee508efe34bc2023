// Stand-in for Microsoft.Phone.Controls of Windows Phone 7.1, which these machines lack: the frame
// that navigates between the app's embedded pages, the page, and the Pivot.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<object> _backStack = new Stack<object>();

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack
        {
            get { return _backStack.Count > 0; }
        }

        /// <summary>Shows the page whose XAML the app embeds at this path; an unknown path raises NavigationFailed and keeps the page.</summary>
        public bool Navigate(Uri source)
        {
            var xaml = Xaml.Open(Application.Current.GetType().Assembly, source.OriginalString);
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            var page = (PhoneApplicationPage)Activator.CreateInstance(
                Application.Current.GetType().Assembly.GetType((string)xaml.Attribute(Xaml.X + "Class")));
            page.NavigationService = new NavigationService(this);
            if (Content != null)
            {
                _backStack.Push(Content);
            }
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
            return true;
        }

        public void GoBack()
        {
            Content = _backStack.Pop();
        }
    }

    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }

        public ApplicationBar ApplicationBar { get; set; }

        /// <summary>The phone SDK generates this from the page's XAML.</summary>
        protected void InitializeComponent()
        {
            Xaml.InitializeComponent(this);
        }
    }

    public class Pivot : FrameworkElement
    {
        public object Title { get; set; }

        public List<object> Items { get; } = new List<object>();
    }

    public class PivotItem : ContentControl
    {
        public object Header { get; set; }
    }
}
