using System;
using System.Windows;
using System.Windows.Threading;
using System.Diagnostics;
using System.Windows.Browser;

namespace ID_314151
{
	/// <summary>
	/// Provides application-specific behavior to supplement the default Application class.
	/// </summary>
	public partial class App : Application
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="App"/> class.
        /// </summary>
        public App()
        {
            // Handlers are attached before InitializeComponent so that an error raised while the
            // XAML loads still reaches the unhandled-exception handler.
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;
            InitializeComponent();
        }

        /// <summary>
        /// Executes when the application starts.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Details about the event.</param>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The root visual can be assigned only once, and only after startup begins.
            this.RootVisual = new MainPage();
        }

        /// <summary>
        /// Executes when the application closes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Details about the event.</param>
        private void Application_Exit(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Executes when the application has an unhandled exception.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Details about the event.</param>
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
// If the app is running outside of the debugger then report the exception
// to the hosting web page.
			if (!Debugger.IsAttached)
			{
// NOTE: This will allow the application to continue running after an exception has been thrown
// but not handled.
				e.Handled = true;
				// The report is queued on the dispatcher instead of being made inline, so it runs
				// after this handler returns.
				Deployment.Current.Dispatcher.BeginInvoke(() => this.ReportErrorToDOM(e));
			}
        }


        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Backslashes are doubled, double quotes become single quotes and each line break
                // (CRLF, LF or CR) becomes a literal backslash-n, so the message fits inside the
                // double-quoted script string built below.
                errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");

                // Raises a script error in the page rather than showing a dialog. The message text
                // is spliced straight into the evaluated script.
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " +  errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
