/*
 * Opens a new borderless, draggable post-it window on the UI thread and registers it in the main
 * view model's post-it list. Start only queues the work through the dispatcher and returns at
 * once, so CurrentPostIt changes later, when the queued action runs. A non-null parameter becomes
 * the note's initial text.
 */
using System;
using System.Windows;
using System.Windows.Input;
using BusinessLogic;
using DesktopManager.Bases.Commands.AbstractCommand;
using FrameworkTools.Tools.UC;

namespace FrameworkTools.Tools.UC.Commands
{
    public class CommandToolPostIt : AbstractDeskCommand
    {
        private IMainViewModel mainWindowViewModel;

        public CommandToolPostIt() : base()
        {
            Initialized();
        }

        public int TopValue { get => topValue; set => topValue = value; }

        private int topValue;

        public PostIt PostIt { get => postIt; set => postIt = value; }

        private PostIt postIt;

        public void SetInitializedData(IMainViewModel mainWindowViewModel)
        {
            this.mainWindowViewModel = mainWindowViewModel;
        }

        public PostIt CurrentPostIt { get => currentPostIt; set => currentPostIt = value; }

        private PostIt currentPostIt;

        public override void Start(object parameter)
        {
            #region DocOpen
            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)(() =>
            {
                try
                {
                    var postIt = new PostIt(mainWindowViewModel);
                    CurrentPostIt = postIt;
                    mainWindowViewModel.GetAllPostIts().Add(postIt);
                    // The PostIt constructor does not keep the view model it receives; this call
                    // stores it, and the window needs it for its desktop id and for its delete and
                    // close handling.
                    postIt.SetInitializedData(mainWindowViewModel);
                    if (parameter != null)
                    {
                        postIt.TxtMetadata.Text = parameter.ToString();
                    }
                    // WPF requires transparency to be set before the window is shown, together
                    // with WindowStyle None.
                    postIt.AllowsTransparency = true;
                    postIt.WindowStyle = System.Windows.WindowStyle.None;
                    postIt.MouseLeftButtonDown += new MouseButtonEventHandler(postIt_MouseLeftButtonDown);
                    // topValue starts at 0, so the window keeps its own Top unless TopValue has
                    // been set.
                    postIt.Top += topValue;
                    postIt.Show();
                }
                catch (Exception ex)
                {
                    // Failures while building the window are only written to the console and do
                    // not reach the caller.
                    Console.WriteLine(ex.Message);
                }
            }));
            #endregion

        }
        private void postIt_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as PostIt).DragMove();
        }
    }
}
