/*
 * Code-behind for an about page with two click handlers. One opens the phone's email composer with
 * a recipient, subject and body already filled in. The other opens the web browser at a fixed
 * page.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace InWeb
{
    public partial class AboutPage : PhoneApplicationPage
    {
        public AboutPage()
        {
            InitializeComponent();
        }
        private void sendEmail(object sender, RoutedEventArgs e)
        {
            EmailComposeTask email = new EmailComposeTask();
            email.To = "feedback@mail.example";
            email.Body = "我有个建议想告诉你：";
            email.Subject = "InWeb应用反馈";
            // Show hands off to the system composer, where the user can still edit or cancel the
            // message.
            email.Show();
        }
        private void OpenAcknowled(object sender, RoutedEventArgs e)
        {
            WebBrowserTask webtask = new WebBrowserTask();
            webtask.URL = "http://www.openxlive.com";
            webtask.Show();
        }
    }
}
