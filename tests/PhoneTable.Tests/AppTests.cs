/*
 * Runs the app through the Phone host and checks what it prints, which pages it shows and what
 * happens on Back, with a few direct checks on the view model classes. Output swaps Console.Out
 * for a StringWriter around an action, so each test sees only the lines that the action printed.
 * Every test that drives the screen launches a fresh App first, because the host always finds the
 * app through Application.Current.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using InWeb;
using PhoneHost;
using PhoneTable;
using PhoneTable.ViewModel;
using Xunit;

namespace PhoneTable.Tests
{
    /// <summary>One class: the app and its view model are static, so these run one at a time.</summary>
    public class AppTests
    {
        private static string Output(Action action)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally so that an exception inside the action still leaves later
                // output on the real console.
                Console.SetOut(console);
            }
            return output.ToString();
        }

        private static App Launch()
        {
            // Launch prints the first screen; that text is dropped and only the app is kept.
            App app = null;
            Output(() => app = Phone.Launch());
            return app;
        }

        [Fact]
        public void LaunchShowsTheFiveGroupsOfTheViewModelInTheFrame()
        {
            App app = null;
            // Console.WriteLine ends each line with Environment.NewLine, so each printed line
            // becomes one element.
            var screen = Output(() => app = Phone.Launch()).Split(Environment.NewLine);

            var main = ViewModelLocator.MainStatic;
            // PrintScreen writes each button as its content in brackets, so this expects the five
            // groups in exactly this order, each entry's Display once, and no other bracketed
            // line.
            var entries = new[] { main.CommonNum, main.SpecialNum, main.GovernNum, main.BankNum, main.SellNum }
                .SelectMany(group => group).Select(entry => "[" + entry.Display + "]");
            Assert.Equal(entries, screen.Where(line => line.StartsWith("[")));
            Assert.Contains(main.ApplicationTitle, screen);
            // Phone reads the current page from RootVisual's Content, so RootFrame must be that
            // same object.
            Assert.Same(app.RootFrame, app.RootVisual);
        }

        [Fact]
        public void TappingAnEntryDialsItsStoredNumberAndName()
        {
            Launch();

            // The expected line is what PhoneCallTask.Show prints, so this proves that the tapped
            // entry handed its stored number and name to the task.
            Assert.Contains("PhoneCallTask PhoneNumber=800-810-8888 DisplayName=联想", Output(() => Phone.Press("联想")));
        }

        [Fact]
        public void TheMenuItemOpensTheAboutPage()
        {
            var app = Launch();

            // Tap tries buttons first and then menu items, so this press works whichever of the
            // two holds the text.
            Output(() => Phone.Press("关于"));

            Assert.IsType<AboutPage>(app.RootFrame.Content);
        }

        [Fact]
        public void FeedbackComposesTheMail()
        {
            Launch();
            // Each test launches anew, so the about page has to be opened again before its entries
            // can be tapped.
            Output(() => Phone.Press("关于"));

            Assert.Contains("EmailComposeTask To=feedback@mail.example Subject=InWeb应用反馈 Body=我有个建议想告诉你：",
                Output(() => Phone.Press("意见反馈")));
        }

        [Fact]
        public void TheAcknowledgementOpensTheSite()
        {
            Launch();
            Output(() => Phone.Press("关于"));

            Assert.Contains("WebBrowserTask URL=http://www.openxlive.com", Output(() => Phone.Press("致谢")));
        }

        [Fact]
        public void BackReturnsToMainPageThenClosesTheAppAndDropsTheCleanedViewModel()
        {
            var app = Launch();
            var mainPage = app.RootFrame.Content;
            Output(() => Phone.Press("关于"));
            Output(() => Phone.Press("back"));
            // GoBack pops the back stack, so the same page instance returns rather than a new one.
            Assert.Same(mainPage, app.RootFrame.Content);

            var main = ViewModelLocator.MainStatic;
            var heard = 0;
            // With main as the recipient, heard counts only messages that still reach main after
            // whatever closing does.
            Messenger.Default.Register<string>(main, message => heard++);
            Messenger.Default.Send("before");
            var stillOpen = true;
            Output(() => stillOpen = Phone.Press("back"));
            Messenger.Default.Send("after");

            // Press returns false when Back is pressed with an empty back stack, after Closing has
            // been raised.
            Assert.False(stillOpen);
            // Only "before" may arrive: the close must have unregistered main from the default
            // Messenger.
            Assert.Equal(1, heard);
            Assert.NotSame(main, ViewModelLocator.MainStatic);
        }

        [Fact]
        public void NavigatingToAMissingPageRaisesNavigationFailedAndKeepsThePage()
        {
            var app = Launch();
            var page = app.RootFrame.Content;
            var failed = false;
            app.RootFrame.NavigationFailed += (sender, e) => failed = true;

            // No resource is embedded under this path, so Xaml.Open gives null and Navigate
            // neither pushes the back stack nor replaces Content.
            app.RootFrame.Navigate(new Uri("/Missing.xaml", UriKind.Relative));

            Assert.True(failed);
            Assert.Same(page, app.RootFrame.Content);
        }

        [Fact]
        public void EveryLocatorSharesOneMainViewModelThatCreateMainKeeps()
        {
            var main = new ViewModelLocator().Main;
            // CreateMain must keep the existing main view model instead of replacing it.
            ViewModelLocator.CreateMain();

            Assert.Same(main, new ViewModelLocator().Main);
            Assert.Same(main, ViewModelLocator.MainStatic);
        }

        [Fact]
        public void EachGroupIsBuiltOnItsFirstReadAndKept()
        {
            var main = new MainViewModel();

            // Two reads giving the same reference show that each group is built on the first read
            // and cached.
            Assert.Same(main.CommonNum, main.CommonNum);
            Assert.Same(main.SpecialNum, main.SpecialNum);
            Assert.Same(main.GovernNum, main.GovernNum);
            Assert.Same(main.BankNum, main.BankNum);
            Assert.Same(main.SellNum, main.SellNum);
        }

        [Fact]
        public void AnEntryRaisesAChangeOnlyWhenNameOrNumberChanges()
        {
            var entry = new AddressViewModel { Name = "火警", Number = "119" };
            var changes = new List<string>();
            entry.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);

            // Assigning equal values must raise nothing; only the next two assignments raise, once
            // each, in order.
            entry.Name = "火警";
            entry.Number = "119";
            entry.Name = "匪警";
            entry.Number = "110";

            Assert.Equal(new[] { "Name", "Number" }, changes);
        }
    }
}
