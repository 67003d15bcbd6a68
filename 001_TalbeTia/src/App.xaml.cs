using System.Windows;

namespace TalbeTia
{
    /// <summary>
    /// Interaction logic for App.xaml: opens the updater window, which starts the download.
    /// </summary>
    public partial class App : Application
    {
    }
}
