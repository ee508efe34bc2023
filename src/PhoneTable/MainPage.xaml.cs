/*
 * Code-behind for the main page. Its only logic is a menu click handler that opens the about page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using PhoneTable.ViewModel;
using System.Windows.Navigation;

namespace PhoneTable
{
    public partial class MainPage : PhoneApplicationPage
    {
        // 构造函数
        public MainPage()
        {
            InitializeComponent();
        }
        private void menuItem1_Click(object sender, EventArgs e)
        {
            // The relative URI resolves against the app package root, and the current page goes
            // onto the back stack.
            NavigationService.Navigate(new Uri("/AboutPage.xaml", UriKind.Relative));
        }
    }
}
