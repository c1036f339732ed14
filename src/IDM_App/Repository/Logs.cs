/*
 * Implements ILogs by forwarding each call to exported functions in the native idm_cored.dll. The
 * public instance methods call private static wrappers, which call the P/Invoke declarations, so
 * the native library is loaded on the first call rather than at construction. LogDriverError and
 * LogError share one native entry, and LogDriverInfo and LogInfo share another. The driver
 * variants pass the file name as the message text.
 */
using IDM_App.Interface;
using System.Runtime.InteropServices;

namespace IDM_App.Repository
{
    class Logs : ILogs
    {
        /// <summary>
        /// EntryPoint maps each oddly named managed method to its native export, and CharSet.Auto
        /// marshals strings as UTF-16 on Windows.
        /// </summary>
        [DllImport("idm_cored.dll", EntryPoint = "LogInitialize", CharSet = CharSet.Auto)] static extern bool LogInitialized();
        [DllImport("idm_cored.dll", EntryPoint = "LogShutdown", CharSet = CharSet.Auto)] static extern void LogShutdowned();
        [DllImport("idm_cored.dll", EntryPoint = "LogInfo", CharSet = CharSet.Auto)] static extern void LogInfoed(string message);
        [DllImport("idm_cored.dll", EntryPoint = "LogError", CharSet = CharSet.Auto)] static extern void LogErrored(string message);

        public bool OpenLogs(string FileName)
        {
            return false;
        }
        public void LogDriverError(string FileName)
        {
            // Sends the file name through the same native error function that LogError uses.
            StaticLogErrored(FileName);
        }
        public void LogDriverInfo(string FileName)
        {
            StaticLogInfoed(FileName);
        }
        public void LogInfo(string message)
        {
            StaticLogInfoed(message);
        }
        public void LogError(string message)
        {
            StaticLogErrored(message);
        }
        public void LogShutdown()
        {
            StaticLogShutdowned();
        }
        public bool LogInitialize()
        {
            return StaticLogInitialized();
        }

        /// <summary>
        /// Static wrappers sit between the interface methods and the extern declarations.
        /// </summary>
        static bool StaticLogInitialized()
        {
            return LogInitialized();
        }
        static void StaticLogShutdowned()
        {
            LogShutdowned();
        }
        static void StaticLogInfoed(string message)
        {
            LogInfoed(message);
        }
        static void StaticLogErrored(string message)
        {
            LogErrored(message);
        }
    }
}
