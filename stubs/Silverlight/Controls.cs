// Stand-in for Silverlight's elements: only the members that the application and the host call.
using System.Collections.Generic;

namespace System.Windows
{
    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// The elements that the XAML loaded into this element names with x:Name.
        /// </summary>
        internal Dictionary<string, UIElement> Names { get; } = new Dictionary<string, UIElement>();

        /// <summary>
        /// Returns the element of that name, or null where there is none.
        /// </summary>
        public object FindName(string name)
        {
            return this.Names.GetValueOrDefault(name);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }
}
