// Stand-in for the ModernWpfUI package, which the NuGet registry here does not serve. It holds only
// what DriveManager uses, each on the plain WPF control of the same name; transitions are not
// animated.
using System;
using System.Windows.Markup;
using ModernWpf.Media.Animation;

[assembly: XmlnsDefinition("http://schemas.modernwpf.com/2019", "ModernWpf.Controls")]

namespace ModernWpf.Controls
{
    /// <summary>
    /// Page of the wizard.
    /// </summary>
    public class Page : System.Windows.Controls.Page
    {
    }

    /// <summary>
    /// Frame that navigates with a transition.
    /// </summary>
    public class Frame : System.Windows.Controls.Frame
    {
        /// <summary>
        /// Navigates to the page at source; the transition is not played.
        /// </summary>
        public bool Navigate(Uri source, object extraData, SlideNavigationTransitionInfo infoOverride)
        {
            return Navigate(source, extraData);
        }
    }

    /// <summary>
    /// Progress bar.
    /// </summary>
    public class ProgressBar : System.Windows.Controls.ProgressBar
    {
    }
}

namespace ModernWpf.Media.Animation
{
    /// <summary>
    /// Direction a slide transition comes from.
    /// </summary>
    public enum SlideNavigationTransitionEffect
    {
        FromRight
    }

    /// <summary>
    /// Slide transition for Frame.Navigate.
    /// </summary>
    public class SlideNavigationTransitionInfo
    {
        public SlideNavigationTransitionEffect Effect { get; set; }
    }
}
