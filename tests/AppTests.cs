using System.Windows;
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
    }
}
