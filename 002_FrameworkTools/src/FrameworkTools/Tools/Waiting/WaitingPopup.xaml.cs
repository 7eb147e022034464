using System;
using System.Threading;
using System.Windows;
using System.Windows.Media.Imaging;
using System.IO;

namespace FrameworkTools.Tools.Waiting
{
    /// <summary>
    /// Logique d'interaction pour WaitingPopup.xaml
    /// </summary>
    public partial class WaitingPopupAction : Window
    {
        private Thread waitingThread;
        protected double Position { get; set; }
        private BusinessLogic.IMainViewModel mainViewModel;

        public BusinessLogic.IMainViewModel MainViewModel
        {
            get { return mainViewModel; }
            set { mainViewModel = value; }
        }

        public WaitingPopupAction()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Design the value of a progress bar
        /// </summary>
        /// <param name="progress">Progress asked</param>
        public void SetProgress(double progress)
        {
            Position = progress;
            this.ProgressBarWaiting.Value = progress;
        }

        /// <summary>
        /// Initialization of the window
        /// </summary>
        private void Init()
        {
            // Icon et identifiant distinct du programme
            this.Icon = new BitmapImage(new Uri(Directory.GetCurrentDirectory() + "/dramebexLogo.ico", UriKind.RelativeOrAbsolute));
            //Initialisation du Thread de l'animation
            waitingThread = new Thread(new ParameterizedThreadStart(this.TimerLaunch));
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStyle = WindowStyle.None;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // AllowsTransparency needs WindowStyle.None, set just above, and must be set before
            // the window is first shown.
            this.AllowsTransparency = true;
            this.Topmost = true;
        }

        /// <summary>
        /// Launcher of the waiting splash
        /// </summary>
        public void Launch(BusinessLogic.IMainViewModel mainViewModel)
        {
            MainViewModel = mainViewModel;
            this.Show();
            waitingThread.Start(this);
        }
        /// <summary>
        /// Hide the waiting splash
        /// </summary>
        public void Hide()
        {
            ProgressBarWaiting.Value = 100;
            this.Close();
        }

        /// <summary>
        /// Launches the waiting thread   
        /// </summary>
        /// <param name="sender">Class waiting</param>
        private void TimerLaunch(object sender)
        {
            do
            {
                // Polls the view model until Position reaches 100.
                double position = MainViewModel.UpdateActionMain();

                // Only forward moves are applied, so a lower reading leaves the bar where it is.
                // The bar belongs to the window's thread, so it is read and moved through its Dispatcher.
                Dispatcher.Invoke(new Action(() =>
                {
                    if (position > Position)
                    {
                        ProgressBarWaiting.Value += position - Position ;
                        Position = ProgressBarWaiting.Value;
                    }
                }));

            } while (Position < 100);
        }

        private void ProgressBarWaiting_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // ProgressBar coerces Value into 0–100. A value that reaches the maximum closes the
            // splash, for example SetProgress(100).
            if (ProgressBarWaiting.Value == 100)
            {
                this.Hide();
            }
        }
    }
}
