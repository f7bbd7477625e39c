// Stand-in for Silverlight's bridge to the hosting web page: the host writes each script that is
// evaluated into the page.
using System.Collections.Generic;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// The scripts evaluated in the page, in order.
        /// </summary>
        public List<string> Scripts { get; } = new List<string>();

        /// <summary>
        /// Evaluates the script in the hosting page: keeps it for the page that the host writes.
        /// </summary>
        public void Eval(string code)
        {
            this.Scripts.Add(code);
        }
    }
}
