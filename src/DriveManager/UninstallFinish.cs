/*
 * Final page showing the success and failure counts left by the install loop; it can open the
 * device setup log or exit the application.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace DriveManager
{
    /// <summary>
    /// UninstallFinish.xaml 的交互逻辑
    /// </summary>
    public partial class UninstallFinish : ModernWpf.Controls.Page
    {
        public UninstallFinish()
        {
            InitializeComponent();
            // Reads MainWindow's statics, which the install loop sets before its last progress
            // update opens this page.
            result.Content = string.Format("安装成功：{0}，安装失败：{1}", MainWindow.successNum, MainWindow.failureNum);
        }

        private void finish_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole process directly rather than closing the window.
            Environment.Exit(0);
        }

        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // UseShellExecute opens the log file with whatever program the shell associates with
            // it.
            Process process = new Process();
            process.StartInfo.FileName = @"C:\Windows\\inf\\setupapi.dev.log";
            process.StartInfo.UseShellExecute = true;//必须设为true，控制用户交互，否则报错：UseShellExecute must be true 
            process.Start();
        }
    }
}
