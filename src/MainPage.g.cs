using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace ID_314151
{
    /// <summary>
    /// The part of MainPage that the build generates from MainPage.xaml.
    /// </summary>
    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadHtmlPlaceholder htmlPlaceholder1;

        /// <summary>
        /// Loads MainPage.xaml into this page and sets the fields of its named elements.
        /// </summary>
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/ID_314151;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.htmlPlaceholder1 = (RadHtmlPlaceholder)this.FindName("htmlPlaceholder1");
        }
    }
}
