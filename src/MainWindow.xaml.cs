/*
 * Shows each Exception sent over the default messenger in a modal error box and then kills the
 * process, while a normal window close calls the locator's cleanup.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Diagnostics;
using System.Windows;
using TestVoiceCommand.ViewModel;

namespace TestVoiceCommand
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            Messenger.Default.Register<Exception>(this, ex => ShowError(ex));

            InitializeComponent();

            Closing += (s, e) => ViewModelLocator.Cleanup();
        }

        private void ShowError(Exception exception)
        {
            // Killing the process skips the Closing handler, so the locator cleanup does not run
            // on this path.
            MessageBox.Show(exception.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            // Close the application, whatever the user wants.
            Process.GetCurrentProcess().Kill();
        }
    }
}
