/*
 * Defines the main window, which holds two static counters and ends its own process when the
 * window closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;

namespace DriveManager
{
    public partial class MainWindow : Window
    {
        public static double successNum = 0;
        public static double failureNum = 0;
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Closed(object sender, System.EventArgs e)
        {
            Process process = Process.GetCurrentProcess();
            // Kill stops the process at once, skipping the normal application shutdown.
            process.Kill();
        }
    }
}
