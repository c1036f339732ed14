using System.Windows;

namespace DriveManager
{
    public partial class App : Application
    {
    }
}
