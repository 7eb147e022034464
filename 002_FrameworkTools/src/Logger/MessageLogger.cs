/*
 * Shows an error message and its stack trace in a modal, borderless, transparent window centered
 * on screen. Display builds that window around a MessageLoggerView and blocks until it is closed;
 * it takes both texts as arguments rather than from the Message and StackTrace properties.
 */
using System.Windows;

namespace Logger
{
    public class MessageLogger
    {
        public string Message { get => message; set => message = value; }
        private string message;

        public string StackTrace { get => stackTrace; set => stackTrace = value; }
        private string stackTrace;

        public static void Display(string message, string stackTrace)
        {
            Window window = new Window();
            MessageLoggerView messageBoxPanel = new MessageLoggerView();
            window.Content = messageBoxPanel;
            window.Width = messageBoxPanel.Width - 5;
            window.Height = messageBoxPanel.Height - 5;
            messageBoxPanel.Message.Text = message;
            messageBoxPanel.StackTrace.Text = stackTrace;

            window.WindowStyle = WindowStyle.None;
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            window.Opacity = 1.0;
            window.AllowsTransparency = true;
            window.ShowDialog();
        }
    }
}
