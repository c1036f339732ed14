/*
 * Runs driver installation for the installing screen and shows its progress. The constructor
 * starts two threads. One swaps the inner frame between two pages every five seconds while
 * `running` is true. The other gathers every .inf file under Drivers\, then runs pnputil on each
 * one in turn. It adds the parsed counts into MainWindow's static totals and moves the progress
 * bar forward through the dispatcher. ProgressBar_ValueChanged updates the percentage, and when
 * the bar reaches the file count it stops the page rotation and opens the finish page.
 */
using IDM_App.Entity;
using IDM_App.Interface;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace DriveManager
{
    /// <summary>
    /// Installing.xaml 的交互逻辑
    /// </summary>
    public partial class Installing
    {
        /// <summary>
        /// Cleared when the bar reaches its maximum or when the dispatcher shuts down; the rotation
        /// thread checks it only at the start of each ten-second cycle.
        /// </summary>
        private bool running = true; // 将变量定义在类级别，以便在整个类中可以访问和修改该变量

        /// <summary>
        /// Relative, so it is resolved against the process's current working directory, not the
        /// executable's folder.
        /// </summary>
        String driversDirectory = @"Drivers\";
        /// <summary>
        /// Filled by ReadDriverNumber, which must run before Install reads it; both run on the
        /// install thread in that order.
        /// </summary>
        string[] driverFiles;

        /// <summary>
        /// Serves as both the bar's maximum and the percentage divisor; with 3 files, each finished
        /// file adds about 33%.
        /// </summary>
        int driverNumber;

        /// <summary>
        /// Running sums over all files processed so far, built from the counts pnputil prints.
        /// </summary>
        double successInstall;
        double totalInstall;
        double failInstall;

        Thread rotationThread;
        Thread installThread;

        public Installing()
        {
            InitializeComponent();
            // One transition object is shared by both navigations, so each swap slides in from the
            // right.
            var transitionInfo = new ModernWpf.Media.Animation.SlideNavigationTransitionInfo
            {
                Effect = ModernWpf.Media.Animation.SlideNavigationTransitionEffect.FromRight
            };
            // Each cycle checks the flag, shows page one, waits 5 s, shows page two and waits 5 s;
            // a stop can therefore take up to ten seconds to take effect.
            rotationThread = new Thread(new ThreadStart(() => {
                while (true)
                {
                    if (!running) // 检查线程是否应该继续运行
                        break;

                    // The frame belongs to the UI thread, so navigation is queued there;
                    // BeginInvoke returns without waiting.
                    frame.Dispatcher.BeginInvoke(new ThreadStart(() =>
                    {
                        frame.Navigate(new Uri("InstallingPageOne.xaml", UriKind.Relative), null, transitionInfo); //切换Page
                    }));
                    Thread.Sleep(5000);

                    frame.Dispatcher.BeginInvoke(new ThreadStart(() =>
                    {
                        frame.Navigate(new Uri("InstallingPageTwo.xaml", UriKind.Relative), null, transitionInfo); //切换Page
                    }));
                    Thread.Sleep(5000);
                }
            }));

            // Installing off the UI thread keeps the window responsive while each pnputil run is
            // awaited.
            installThread = new Thread(new ThreadStart(() =>
            {
                InstallingDrivers();
            }));

            rotationThread.Start();
            installThread.Start();
        }

        /// <summary>
        /// 安装process
        /// </summary>
        private void InstallingDrivers()
        {
            // Order matters: the file list and the bar's Maximum must exist before Install starts
            // setting values.
            ReadDriverNumber();
            Install();
        }

        /// <summary>
        /// 安装驱动函数
        /// </summary>
        void Install()
        {
            for (int k = 0; k < driverFiles.Length; k++)
            {
                Process p = new Process();
                p.StartInfo.CreateNoWindow = true; // 隐藏黑窗口
                p.StartInfo.FileName = "pnputil.exe";
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.Verb = "runas";
                // The path is quoted so folders with spaces stay one argument.
                p.StartInfo.Arguments = string.Format(@"/add-driver ""{0}"" /subdirs /install", driverFiles[k]);
                p.Start();
                // Output is read to the end before WaitForExit, the usual order that keeps a full
                // pipe from blocking the child.
                string message = p.StandardOutput.ReadToEnd().Trim();
                Console.WriteLine(message);
                // Expects the driver name on the first line and its type name on the second. The
                // second-to-last line is the total count and the last is the success count, each
                // the number after its label's colon, as in "Added driver packages:  1".
                string[] s = message.Split(new[] { "\r\n" }, StringSplitOptions.None);
                DriverInstallEntity driverInstall = new()
                {
                    DriverName = s[0],
                    DriverTypeName = s[1],
                    ProgressIndex = Convert.ToDouble(s[s.Length - 1].Split(':')[^1]),
                    ProgressTotal = Convert.ToDouble(s[s.Length - 2].Split(':')[^1])
                };
                p.WaitForExit();
                p.Close();

                // Totals accumulate across files because each pnputil run reports only its own
                // package counts.
                totalInstall += driverInstall.ProgressTotal;
                successInstall += driverInstall.ProgressIndex;
                // For example, 7 total and 5 successful leaves 2 failures. Set before the last
                // progress update, which opens the finish page that shows them.
                MainWindow.failureNum = totalInstall - successInstall;
                MainWindow.successNum = successInstall;

                // Number of files finished, so the last one brings the bar to its maximum.
                int finished = k + 1;
                // A per-iteration copy is captured because the queued delegate may run after k has
                // moved on.
                jindu.Dispatcher.BeginInvoke(new ThreadStart(() =>
                {
                    jindu.Value = finished;
                }));


                // Shown after the file has been processed, with the name taken from the first
                // output line.
                installDriverName.Dispatcher.BeginInvoke(new ThreadStart(() =>
                {
                    installDriverName.Content = string.Format("正在安装：{0}...", driverInstall.DriverName);
                }));
            }
        }

        /// <summary>
        /// 读取INF文件数量
        /// </summary>
        void ReadDriverNumber()
        {
            var files = SearchInf(driversDirectory, new string[] { "*.inf" });
            // With no .inf files found, the user is warned and the process ends, so Install never
            // sees an empty list.
            if (files.Count < 1)
            {
                MessageBox.Show(@"安装文件缺失，请重新下载安装包", "警告", MessageBoxButton.OK, MessageBoxImage.Hand);
                Environment.Exit(0);
            }
            driverFiles = files.ToArray();

            driverNumber = driverFiles.Length;
           
            // Queued to the UI thread; Install's later value updates are queued behind it.
            jindu.Dispatcher.BeginInvoke(new ThreadStart(() =>
            {
                jindu.Maximum = driverNumber; // 修改进度条的值
            }));
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Lets the rotation loop end when the application shuts down.
            Dispatcher.ShutdownStarted += Dispatcher_ShutdownStarted;
        }

        private void Dispatcher_ShutdownStarted(object sender, EventArgs e)
        {
            running = false; // 在应用程序退出时将变量设置为false，让线程退出循环
        }

        /// <summary>
        /// 百分比事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Convert.ToInt32 rounds, so 1 of 3 files shows 33 and 2 of 3 shows 67.
            percentText.Content = Convert.ToInt32(e.NewValue / driverNumber * 100);
            // Install sets the value to k + 1, so only the last file reaches this branch.
            if (e.NewValue >= driverNumber)
            {
                running = false;
                Window parentWindow = Window.GetWindow(this);
                // The host window must have an element named mainFrame; the finish page is loaded
                // there, replacing this page.
                Frame parentFrame = (Frame)parentWindow.FindName("mainFrame");
                parentFrame.Source = new Uri("UninstallFinish.xaml", UriKind.Relative);
            }
        }

        /// <summary>
        /// 搜索INF函数
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="patterns"></param>
        /// <returns></returns>
        private List<string> SearchInf(string directory, string[] patterns)
        {
            try
            {
                // Files in this folder come first, then each subfolder's files depth-first, in the
                // order GetFiles and GetDirectories return them.
                List<string> result = new List<string>();

                //搜索当前目录下所有指定后缀名的文件
                foreach (string pattern in patterns)
                {
                    foreach (string file in Directory.GetFiles(directory, pattern))
                    {
                        result.Add(file);
                    }
                }

                //使用递归方法搜索所有子目录
                foreach (string children in Directory.GetDirectories(directory))
                {
                    // Each recursive call handles its own missing-folder case the same way.
                    result.AddRange(SearchInf(children, patterns));
                }

                return result;
            }
            catch (DirectoryNotFoundException e)
            {
                // A missing Drivers folder ends the process with the same warning as an empty one.
                MessageBox.Show(@"安装文件缺失，请重新下载安装包", "警告", MessageBoxButton.OK, MessageBoxImage.Hand);
                Environment.Exit(0);
                return null;
            }
        }
    }
}
