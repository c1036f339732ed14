/*
 * Checks that Logs writes an info line and a driver-error line to idm_cored.log, tagged [INFO] and
 * [ERROR], in call order.
 */
using IDM_App.Repository;
using System.IO;
using Xunit;

namespace IDM_App.Tests
{
    public class LogsTests
    {
        [Fact]
        public void LogsInfoAndDriverErrorWithTheirLevels()
        {
            // Deleted first so lines from earlier runs cannot break the exact two-line match
            // below.
            File.Delete("idm_cored.log");
            Logs logs = new Logs();

            Assert.True(logs.LogInitialize());
            logs.LogInfo("开始安装 net.inf");
            logs.LogDriverError("usb.inf 安装失败");
            logs.LogShutdown();

            Assert.Equal(new[] { "[INFO] 开始安装 net.inf", "[ERROR] usb.inf 安装失败" }, File.ReadAllLines("idm_cored.log"));
        }
    }
}
