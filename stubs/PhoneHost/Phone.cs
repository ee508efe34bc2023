// Stand-in for the phone, which these machines lack: it creates the app, raises Launching, opens the
// manifest's first page and prints the screen; then each argument taps the first button or menu
// item whose text holds it, or is "back".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using PhoneTable;

namespace PhoneHost
{
    public static class Phone
    {
        public static void Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            Launch();
            foreach (var arg in args)
            {
                if (!Press(arg))
                {
                    return;
                }
            }
        }

        private static App App
        {
            get { return (App)Application.Current; }
        }

        private static PhoneApplicationService Service
        {
            get { return App.ApplicationLifetimeObjects.OfType<PhoneApplicationService>().First(); }
        }

        public static App Launch()
        {
            new App();
            Service.RaiseLaunching();
            var manifest = XElement.Load(typeof(App).Assembly.GetManifestResourceStream("WMAppManifest.xml"));
            var page = manifest.Descendants("DefaultTask").First().Attribute("NavigationPage").Value;
            App.RootFrame.Navigate(new Uri("/" + page, UriKind.Relative));
            PrintScreen();
            return App;
        }

        /// <summary>Presses Back or taps the text; false once the app has closed.</summary>
        public static bool Press(string text)
        {
            // An exception that no handler marks handled propagates out of Press and ends the run,
            // as the phone ends the app in that case.
            try
            {
                if (text == "back")
                {
                    if (!App.RootFrame.CanGoBack)
                    {
                        Service.RaiseClosing();
                        Console.WriteLine("The app closed.");
                        return false;
                    }
                    App.RootFrame.GoBack();
                }
                else if (!Tap(text))
                {
                    Console.WriteLine("Nothing on the screen holds \"" + text + "\".");
                    return true;
                }
            }
            catch (Exception) when (App.RaiseUnhandledException())
            {
            }
            PrintScreen();
            return true;
        }

        private static bool Tap(string text)
        {
            var page = (PhoneApplicationPage)((ContentControl)App.RootVisual).Content;
            var button = Elements(page).OfType<Button>().FirstOrDefault(b => b.Content.ToString().Contains(text));
            if (button != null)
            {
                button.Tap();
                return true;
            }
            var item = MenuItems(page).FirstOrDefault(m => m.Text.Contains(text));
            item?.Tap();
            return item != null;
        }

        private static void PrintScreen()
        {
            var page = (PhoneApplicationPage)((ContentControl)App.RootVisual).Content;
            Console.WriteLine("== " + page.GetType().Name + " ==");
            foreach (var element in Elements(page))
            {
                switch (element)
                {
                    case Pivot pivot: Console.WriteLine(pivot.Title); break;
                    case PivotItem pivotItem: Console.WriteLine("-- " + pivotItem.Header + " --"); break;
                    case TextBlock textBlock: Console.WriteLine(textBlock.Text); break;
                    case Button button: Console.WriteLine("[" + button.Content + "]"); break;
                }
            }
            foreach (var item in MenuItems(page))
            {
                Console.WriteLine("menu: " + item.Text);
            }
        }

        private static IEnumerable<ApplicationBarMenuItem> MenuItems(PhoneApplicationPage page)
        {
            return page.ApplicationBar == null
                ? Enumerable.Empty<ApplicationBarMenuItem>()
                : page.ApplicationBar.MenuItems.Cast<ApplicationBarMenuItem>();
        }

        /// <summary>The element and all it shows, in screen order.</summary>
        private static IEnumerable<object> Elements(object element)
        {
            IEnumerable<object> children;
            switch (element)
            {
                case ContentControl control: children = new[] { control.Content }; break;
                case StackPanel panel: children = panel.Children; break;
                case Pivot pivot: children = pivot.Items; break;
                case ListBox listBox: children = listBox.Items; break;
                default: children = Enumerable.Empty<object>(); break;
            }
            return new[] { element }.Concat(children.SelectMany(Elements));
        }
    }
}
