// Stand-in for System.Windows.Controls of Silverlight for Windows Phone 7.1, which these machines
// lack: no layout or rendering, only what the pages hold and what a tap runs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public ICommand Command { get; set; }

        public event RoutedEventHandler Click;

        /// <summary>What a finger on the button does: Click, then the command.</summary>
        public void Tap()
        {
            Click?.Invoke(this, new RoutedEventArgs());
            if (Command != null && Command.CanExecute(null))
            {
                Command.Execute(null);
            }
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class StackPanel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class ListBox : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        /// <summary>The shown entries: built anew on each read, one from the template per item, with the item as DataContext.</summary>
        public IEnumerable<UIElement> Items
        {
            get { return ItemsSource.Cast<object>().Select(ItemTemplate.LoadContent).ToList(); }
        }
    }
}
