namespace IDM_App.Interface
{
    /// <summary>
    /// Logging contract for the installer; implementations pass each string to the log as its
    /// message text.
    /// </summary>
    interface ILogs
    {

        void LogDriverError(string FileName);

        bool OpenLogs(string FileName);

        void LogDriverInfo(string FileName);

        void LogInfo(string FileName);

        void LogError(string FileName);

        void LogShutdown();

        bool LogInitialize();
    }
}
