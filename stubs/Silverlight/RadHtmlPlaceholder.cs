// Stand-in for Telerik's RadHtmlPlaceholder: the host shows HtmlSource as HTML in an area that scrolls.
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadHtmlPlaceholder : FrameworkElement
    {
        /// <summary>
        /// The markup to show.
        /// </summary>
        public string HtmlSource { get; set; }
    }
}
