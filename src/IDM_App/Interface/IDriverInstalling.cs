/*
 * Describes install progress queries: progress, current driver name, success and failure counts,
 * and total.
 */
namespace IDM_App.Interface
{
    interface IDriverInstalling
    {
        int InstallingProgress();

        string InstallingDriverName();

        int InstallingSuccessDriverNumber { get; set; }

        int InstallingFailureDriverNumber { get; set; }

        int InstallingTotalProgress();
    }
}
