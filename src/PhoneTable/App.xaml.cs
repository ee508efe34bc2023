/*
 * Application root that sets up global handling for unhandled exceptions and navigation failures,
 * builds the phone frame before any page is shown, and releases the shared main view model when
 * the app closes. The constructor runs InitializeComponent first and then
 * InitializePhoneApplication. That method creates the frame and waits for its first completed
 * navigation before making it the visible root. Until then the splash screen stays up. Both
 * failure handlers do nothing except break into a debugger when one is attached.
 */
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Net.NetworkInformation;
using System.Windows.Controls;
using PhoneTable.ViewModel;


namespace PhoneTable
{
    public partial class App : Application
    {
        /// <summary>
        /// 提供对电话应用程序的根框架的轻松访问。
        /// </summary>
        /// <returns>电话应用程序的根框架。</returns>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public App()
        {
            // 全局处理未捕获的异常。
            UnhandledException += Application_UnhandledException;
            
            // 标准 Silverlight 初始化
            InitializeComponent();

            // 特定于电话的初始化
            InitializePhoneApplication();
        }

        // 启动应用程序(例如，从“开始”菜单启动)时执行的代码
        // 此代码在应用程序实例重用时不执行
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            
        }

        // 激活应用程序(将其置于前台)时执行的代码
        // 此代码在应用程序实例重用时不执行
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            
        }

        // 停用应用程序(将其发送到后台)时执行的代码
        // 此代码在应用程序关闭时不执行
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
            
        }

        // 应用程序关闭(例如，用户点击“后退”)时执行的代码
        // 此代码在应用程序停用时不执行
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
            // Cleans up the single MainViewModel that ViewModelLocator holds statically and clears
            // it, so the next access builds a new one.
            ViewModelLocator.Cleanup();
        }

        // 导航失败时执行的代码
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // Without a debugger attached, nothing is done here and the failed navigation is not
            // marked handled.
            if (Debugger.IsAttached)
            {
                // 导航已失败；中断到调试器
                Debugger.Break();
            }
        }

        // 出现未处理的异常时执行的代码
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                // 出现未处理异常；中断到调试器
                Debugger.Break();
            }
        }

        #region 电话应用程序初始化

        // 避免双重初始化
        private bool phoneApplicationInitialized = false;

        // 请勿向此方法添加任何其他代码
        private void InitializePhoneApplication()
        {
            // The guard makes a repeated call a no-op, so the frame is created and its handlers
            // are attached only once.
            if (phoneApplicationInitialized)
                return;

            // 创建框架但先不将它设置为 RootVisual；这允许初始
            // 屏幕保持活动状态，直到准备呈现应用程序。
            RootFrame = new PhoneApplicationFrame();
            // Hooking Navigated lets the frame become RootVisual only after its first page has
            // loaded.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // 处理导航故障
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // 确保我们没有再次初始化
            phoneApplicationInitialized = true;
        }

        // 请勿向此方法添加任何其他代码
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // 将 RootVisual 设置为允许在
            // 此时呈现应用程序。
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // 移除此处理程序，因为它不再需要
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion
    }
}
