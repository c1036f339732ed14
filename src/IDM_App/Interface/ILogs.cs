/*
 * Logging contract covering setup, shutdown, plain messages and per-driver info or errors.
 */
namespace IDM_App.Interface
{
    interface ILogs
    {

        void LogDriverError(string FileName);

        bool OpenLogs(string FileName);

        void LogDriverInfo(string FileName);

        void LogInfo(string message);

        void LogError(string message);

        void LogShutdown();

        bool LogInitialize();
    }
}
