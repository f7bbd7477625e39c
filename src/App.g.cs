using System;
using System.Windows;

namespace ID_314151
{
    /// <summary>
    /// The part of App that the build generates from App.xaml.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Loads App.xaml into this application.
        /// </summary>
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/ID_314151;component/App.xaml", UriKind.Relative));
        }
    }
}
