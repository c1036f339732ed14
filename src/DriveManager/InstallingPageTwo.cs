/*
 * Second page that alternates with the first during installation.
 */
namespace DriveManager
{
    /// <summary>
    /// InstallingPageTwo.xaml 的交互逻辑
    /// </summary>
    public partial class InstallingPageTwo
    {
        public InstallingPageTwo()
        {
            InitializeComponent();
        }
    }
}
