using GalaSoft.MvvmLight.Threading;
using System.Windows;

namespace TestVoiceCommand
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        static App()
        {
            // Runs in the static constructor so the dispatcher is captured before any window is
            // created.
            DispatcherHelper.Initialize();
        }
    }
}
