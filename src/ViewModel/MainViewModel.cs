/*
 * View model that loads its title from the injected data service and exposes four commands taking
 * a phrase string. The commands recolor the window, launch a program, open a .com site in Internet
 * Explorer, or swap an emoji by mood word. Each command picks one word of the phrase to act on.
 * Launch failures are forwarded as Exception messages for the main window to display, and the
 * bound properties notify only on real changes.
 */
using GalaSoft.MvvmLight;
using TestVoiceCommand.Model;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.Collections.Generic;

namespace TestVoiceCommand.ViewModel
{
    /// <summary>
    /// This class contains properties that the main View can data bind to.
    /// <para>
    /// Use the <strong>mvvmlight</strong> snippet to add bindable properties to this ViewModel.
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// The <see cref="WelcomeTitle" /> property's name.
        /// </summary>
        public const string WelcomeTitlePropertyName = "WelcomeTitle";

        /// <summary>
        /// Used once, in the constructor, and both shown implementations run its callback
        /// synchronously.
        /// </summary>
        private readonly IDataService _dataService;
        public RelayCommand<string> ChangeColor { get; private set; }
        public RelayCommand<string> OpenApp { get; private set; }
        public RelayCommand<string> OpenDotCom { get; private set; }
        public RelayCommand<string> ShowEmotion { get; private set; }

        /// <summary>
        /// Gets the WelcomeTitle property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string WelcomeTitle
        {
            get { return _welcomeTitle; }
            set
            {
                // Equal strings return early, so bindings are not notified when nothing changed.
                if (_welcomeTitle == value)
                {
                    return;
                }

                _welcomeTitle = value;
                RaisePropertyChanged(WelcomeTitlePropertyName);
            }
        }

        private string _welcomeTitle = string.Empty;

        /// <summary>
        /// Default emoji, kept until ShowEmotion matches a mood word.
        /// </summary>
        private string emotion = "🙋";
        private Brush windowColor = Brushes.LightYellow;
        /// <summary>
        /// Shared converter that parses a color name or hex code, such as "Red" or "#FF0000", into
        /// a brush.
        /// </summary>
        private readonly BrushConverter stringToBrushConverter = new BrushConverter();
        /// <summary>
        /// Maps a trailing mood word to an emoji, and lookups are case-sensitive, so "Good" does
        /// not match.
        /// </summary>
        private Dictionary<string, string> emotionTable = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the MainViewModel class.
        /// </summary>
        public MainViewModel(IDataService dataService)
        {
            _dataService = dataService;
            _dataService.GetData(
                (item, error) =>
                {
                    // On error the title keeps its empty default.
                    if (error != null)
                    {
                        return;
                    }

                    WelcomeTitle = item.Title;
                });

            emotionTable.Add("good", "😊");
            emotionTable.Add("bad", "😕");

            ChangeColor = new RelayCommand<string>((string strArg) => {

                if (!string.IsNullOrWhiteSpace(strArg))
                {
                    // Only the last word is read as the color, so "change color to red" yields
                    // "red".
                    var pieces = strArg.Split(' ');
                    var lastPiece = pieces[pieces.Length - 1];
                    Brush brush = null;
                    // An unparseable word either throws FormatException, which is swallowed, or
                    // yields a null brush, and in both cases the color stays as it was.
                    try
                    {
                        brush = stringToBrushConverter.ConvertFromString(lastPiece) as Brush;
                    }
                    catch (FormatException)
                    {
                    }
                    if (brush != null)
                        WindowColor = brush;
                }
            });

            OpenApp = new RelayCommand<string>((string stringArg) => {

                try
                {
                    // Removes every "Open" and trims, so "Open notepad" starts "notepad", but the
                    // match is case-sensitive and a lowercase "open" stays in place.
                    Process.Start(stringArg.Replace("Open", string.Empty).Trim());
                }
                catch (Win32Exception exception)
                {
                    // Only a Win32Exception, such as a program that cannot be found, is forwarded,
                    // and MainWindow shows it and then kills the process.
                    MessengerInstance.Send<Exception>(exception);
                }
            });

            OpenDotCom = new RelayCommand<string>((string stringArg) => {

                string[] list = stringArg.Split(' ');
                if (list.Length > 1)
                {
                    string url = string.Format("www.{0}.com", list[1]);
                    try
                    {
                        // The address is passed to Internet Explorer as an argument instead of to
                        // the default browser.
                        Process.Start("IExplore.exe", url);
                    }
                    catch (Win32Exception exception)
                    {
                        MessengerInstance.Send<Exception>(exception);
                    }
                }
            });

            ShowEmotion = new RelayCommand<string>((string stringArg) => {

                string[] parts = stringArg.Split(' ');

                string found;
                if (parts.Length > 0 && emotionTable.TryGetValue(parts[parts.Length - 1], out found))
                    Emotion = found;
            });
        }

        public Brush WindowColor
        {
            get { return windowColor; }
            set
            {
                // Brushes are compared by reference, so only a different Brush instance raises the
                // notification.
                if (windowColor != value)
                {
                    windowColor = value;
                    RaisePropertyChanged("WindowColor");
                }
            }
        }

        public string Emotion
        {
            get { return emotion; }
            set
            {
                // Strings compare by value, so repeating the same mood raises no notification.
                if (emotion != value)
                {
                    emotion = value;
                    RaisePropertyChanged("Emotion");
                }
            }
        }
    }
}
