/*
 * Agreement page that fills its text box with the licence terms at construction. Agreeing loads
 * the installing page into the host window's mainFrame, which starts installation at once because
 * that page's constructor launches the threads. Going back returns to the start page.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DriveManager
{
    /// <summary>
    /// UserProtocol.xaml 的交互逻辑
    /// </summary>
    public partial class UserProtocol : ModernWpf.Controls.Page
    {
        public UserProtocol()
        {
            InitializeComponent();
            // Each paragraph begins with spaces as a first-line indent and ends in \n, because the
            // text is set in code instead of markup.
            protocol.Text = "       请您在使用本软件前务必仔细阅读并充分理解以下条款内容，本协议项下软件由示例科技有限公司(简称：示例）提供软件和服务。\n" +
                            "       您需同意本协议方可使用软件和服务，如您不同意本协议条款请取消安装，我们提供的这些驱动程序并非是您所购买产品的组成部分。\n" +
                            "       该软件产品属于示例或示例供应商所有，示例授予您合法获取软件产品时使用该软件产品的许可证。\n" +
                            "       我们将按适用于该产品的有限保修声明及许可协议提供服务。\n" +
                            "       无论在何种情况下我们都不对因使用本软件或无法使用本软件而导致的任何损害赔偿，我们都不对数据丢失、利润损失、节省费用损失、第三方损害赔偿、附带损害及其他间接经济损害赔偿的损失和损害承担责任。\n" +
                            "       您不得复制、修改、分发、销售或出租软件或其任何部分，不得对软件制作派生作品、进行反向工程、反汇编、反编译、提取源代码或实施其他解译行为，您应确保使用软件的任何人都遵守本协议。";

        }

        private void agree_Click(object sender, RoutedEventArgs e)
        {
            Window parentWindow = Window.GetWindow(this);
            Frame parentFrame = (Frame)parentWindow.FindName("mainFrame");
            // Loading this page starts driver installation right away.
            parentFrame.Source = new Uri("Installing.xaml", UriKind.Relative);
        }

        private void back_Click(object sender, RoutedEventArgs e)
        {
            Window parentWindow = Window.GetWindow(this);
            Frame parentFrame = (Frame)parentWindow.FindName("mainFrame");
            // Returns to the start page, which has to be agreed through again before installing.
            parentFrame.Source = new Uri("Start.xaml", UriKind.Relative); 
        }
    }
}
