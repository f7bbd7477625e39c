// Stand-in for the Silverlight plug-in in its hosting web page: runs the application, then writes
// the page that it shows, with a script element for each script evaluated, to the file named.
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Application.Run(() => new ID_314151.App());
            StringBuilder page = new StringBuilder("<!DOCTYPE html>\n<html style=\"height:100%\">\n<body style=\"height:100%;margin:0\">\n");
            Write(page, Application.Current.RootVisual);
            foreach (string script in HtmlPage.Window.Scripts)
            {
                page.Append("<script>").Append(script).Append("</script>\n");
            }

            File.WriteAllText(args[0], page.Append("</body>\n</html>\n").ToString());
        }

        /// <summary>
        /// Writes the element as HTML: a UserControl is its Content, a Grid a full-height div of its
        /// children, a RadHtmlPlaceholder a full-height div that scrolls, holding HtmlSource as markup.
        /// </summary>
        private static void Write(StringBuilder page, UIElement element)
        {
            switch (element)
            {
                case UserControl userControl:
                    Write(page, userControl.Content);
                    break;
                case Grid grid:
                    page.Append("<div style=\"height:100%\">\n");
                    grid.Children.ForEach(child => Write(page, child));
                    page.Append("</div>\n");
                    break;
                case RadHtmlPlaceholder placeholder:
                    page.Append("<div style=\"height:100%;overflow:auto\">").Append(placeholder.HtmlSource).Append("</div>\n");
                    break;
            }
        }
    }
}
