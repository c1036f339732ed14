/*
 * Entry page of the main frame; clicking install replaces it with the agreement page in the host
 * window's mainFrame.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DriveManager
{
    /// <summary>
    /// Start.xaml 的交互逻辑
    /// </summary>
    public partial class Start : ModernWpf.Controls.Page
    {
        public Start()
        {
            InitializeComponent();
        }

        private void install_Click(object sender, RoutedEventArgs e)
        {
            Window parentWindow = Window.GetWindow(this);
            // Relies on the host window having a Frame named mainFrame.
            Frame parentFrame = (Frame)parentWindow.FindName("mainFrame");
            parentFrame.Source = new Uri("UserProtocol.xaml", UriKind.Relative);
        }
    }
}
