/*
 * Holds the first of the two pages the installing screen alternates every five seconds.
 */
using System.Windows.Controls;

namespace DriveManager
{
    /// <summary>
    /// InstallingPageOne.xaml 的交互逻辑
    /// </summary>
    public partial class InstallingPageOne : ModernWpf.Controls.Page
    {
        public InstallingPageOne()
        {
            InitializeComponent();
        }
    }
}
