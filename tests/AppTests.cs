using System;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using ID_314151;
using Telerik.Windows.Controls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the application as the plug-in does, one job a test.
    /// </summary>
    public class AppTests
    {
        [Fact]
        public void StartupShowsTheTextInTheHtmlPlaceholder()
        {
            Application.Run(() => new App());

            MainPage page = Assert.IsType<MainPage>(Application.Current.RootVisual);
            RadHtmlPlaceholder placeholder = Assert.IsType<RadHtmlPlaceholder>(page.FindName("htmlPlaceholder1"));
            Assert.StartsWith("Lorem ipsum dolor sit amet", placeholder.HtmlSource);
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePageAsOneEscapedScript()
        {
            // Scripts is shared, so only the scripts added after this count are checked.
            int before = HtmlPage.Window.Scripts.Count;
            // Queued before Run, this throws after Startup, and Run rethrows it unless the app
            // marks it handled.
            Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("a \"b\\c\r\nd"));

            Application.Run(() => new App());

            string script = Assert.Single(HtmlPage.Window.Scripts.Skip(before));
            // The text a "b\c, a CRLF, then d must arrive as a 'b\\c\nd: the quote becomes an
            // apostrophe, the backslash is doubled and the line break is written as \n.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b\\\\c\\nd", script);
            Assert.DoesNotContain('\r', script);
            Assert.DoesNotContain('\n', script);
            Assert.EndsWith("\");", script);
            Assert.IsType<MainPage>(Application.Current.RootVisual);
        }
    }
}
