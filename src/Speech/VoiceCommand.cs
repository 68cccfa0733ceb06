/*
 * A XAML element that, once loaded, turns its semicolon-separated Phrases into a speech grammar
 * and adds it to one recognizer shared by all instances. When any phrase is heard, Command runs on
 * the UI thread with the recognized text. Setup failures are broadcast as messages rather than
 * thrown.
 */
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using System;
using System.Speech.Recognition;
using System.Windows;
using System.Windows.Input;

namespace TestVoiceCommand.Speech
{
    /// <summary>
    /// Binds spoken phrases to a command: when one of its phrases (separated by ';')
    /// is recognized, the command is executed with the recognized text.
    /// </summary>
    public class VoiceCommand : FrameworkElement
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(VoiceCommand));

        /// <summary>
        /// Created lazily on the first load and never replaced, so every instance's grammar is
        /// added to the same recognizer.
        /// </summary>
        private static SpeechRecognizer recognizer;

        public VoiceCommand()
        {
            Loaded += (s, e) => LoadGrammar();
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public string Phrases { get; set; }

        private void LoadGrammar()
        {
            try
            {
                if (recognizer == null)
                    recognizer = new SpeechRecognizer();

                // For example, "open;close" yields the choices "open" and "close". A null Phrases
                // throws here and is handled by the catch.
                var grammar = new Grammar(new GrammarBuilder(new Choices(Phrases.Split(';'))));
                grammar.SpeechRecognized += (s, e) =>
                    DispatcherHelper.CheckBeginInvokeOnUI(() => Command.Execute(e.Result.Text));
                recognizer.LoadGrammar(grammar);
            }
            catch (Exception exception)
            {
                // Any registered recipient of Exception messages receives the failure instead of
                // the Loaded handler throwing.
                Messenger.Default.Send(exception);
            }
        }
    }
}
