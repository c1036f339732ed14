using System;

namespace IDM_App.Entity
{
    /// <summary>
    /// 驱动安装信息
    /// </summary>
    public class DriverInstallEntity
    {
        /// <summary>
        /// 进度：成功
        /// </summary>
        internal double ProgressIndex { get; set; }

        /// <summary>
        /// 进度：总数
        /// </summary>
        internal double ProgressTotal { get; set; }

        /// <summary>
        /// 驱动文件名
        /// </summary>
        internal string DriverName { get; set; } 

        /// <summary>
        /// 驱动GUID类型
        /// </summary>
        internal string DriverType { get; set; }

        /// <summary>
        /// 驱动类型名称
        /// </summary>
        internal string DriverTypeName { get; set; }

        /// <summary>
        /// 额外信息
        /// </summary>
        internal string Extra { get; set; }
    }

    /// <summary>
    /// 驱动日志输出类
    /// </summary>
    class LogEntity
    {
        /// <summary>
        /// 驱动类型
        /// </summary>
        private string DriverType { get; set; }

        /// <summary>
        /// 驱动名称
        /// </summary>
        private string DriverName { get; set; }

        /// <summary>
        /// 驱动类型名称
        /// </summary>
        private string DriverTypeName { get; set; }

        /// <summary>
        /// 失败原因（如果有）
        /// </summary>
        private string FailedReason { get; set; }

        /// <summary>
        /// 安装日期
        /// </summary>
        private DateTime InstallTime { get; set; }
    }
}
