// Stand-in for Microsoft.Phone.Tasks of Windows Phone 7.1, which these machines lack: Show() prints
// what the phone's dialler, mail composer or browser would show the user.
using System;

namespace Microsoft.Phone.Tasks
{
    public class PhoneCallTask
    {
        public string PhoneNumber { get; set; }

        public string DisplayName { get; set; }

        public void Show()
        {
            Console.WriteLine("PhoneCallTask PhoneNumber=" + PhoneNumber + " DisplayName=" + DisplayName);
        }
    }

    public class EmailComposeTask
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public void Show()
        {
            Console.WriteLine("EmailComposeTask To=" + To + " Subject=" + Subject + " Body=" + Body);
        }
    }

    public class WebBrowserTask
    {
        public string URL { get; set; }

        public void Show()
        {
            Console.WriteLine("WebBrowserTask URL=" + URL);
        }
    }
}
