/*
 * Registration screen with three routes: submitting a serial, opening the online registration
 * page, and starting a trial. The serial and online actions first call
 * VerifyConnectionInternetAccess, which checks only that a non-null first network interface
 * address exists. A serial accepted by LicencingService.Verify sets a static authorization flag
 * and stores the serial's MD5 hash through KeyManagements. An exception instead re-shows the
 * welcome message with the register flag set, which reopens a register screen. The trial route
 * stores an encrypted start time on first use and allows access for 20 days unless the system
 * event log holds entries dated after the end of today.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.IO;

using System.Linq;
using System.Diagnostics;
using System.Net.NetworkInformation;
using LicencingService;
using LoggingTools.Logger;
using FrameworkTools;
using Microsoft.Win32;
using BusinessLogic;
using System.Windows.Threading;
using System.Windows.Input;

using CryptoX509Library;


namespace LoggingTools.Register
{
    /// <summary>
    /// Logique d'interaction pour RegisterControl.xaml
    /// </summary>
    public partial class RegisterControl : UserControl
    {
        #region Const

        /// <summary>
        /// Passed to LogOn.OpenDesktop as the screen to open first.
        /// </summary>
        private const string FirstScreenIncrement = "1";

        #endregion

        #region Fields

        public static string DramebexDesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ElveVel Preferences";

        private FrameworkBases.Interfaces.ILogOn _logOn;
        private IMainWindow _mainWindow;
        public FrameworkBases.Interfaces.ILogOn LogOn
        {
            get { return _logOn; }
            set { _logOn = value; }
        }
        /// <summary>
        /// DisplayRegister calls this and SetInitializedData before showing the window, so both
        /// references are in place before any button click.
        /// </summary>
        public void SetLogOnView(FrameworkBases.Interfaces.ILogOn logOn)
        {
            LogOn = logOn;
        }
        public IMainWindow MainWindow
        {
            get { return _mainWindow; }
            set { _mainWindow = value; }
        }
        public void SetInitializedData(IMainWindow view)
        {
            MainWindow = view;
        }

        /// <summary>
        /// Set on the first mouse entry over the message text and never reset.
        /// </summary>
        bool firstDown = false;

        #endregion

        #region Constructor

        public RegisterControl()
        {
            InitializeComponent();
            // Image path is relative to the current working directory, like the icon paths
            // elsewhere.
            ImageRegister.Source = new BitmapImage(new System.Uri(Directory.GetCurrentDirectory() + "/BusinessCardLogo.jpg", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Parent as Window is null when the control is not a window's direct content.
        /// </summary>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            (this.Parent as Window).Close();
        }

        #endregion

        public void InitDisplay(string message)
        {
        }

        #region Methods


        /// <summary>
        /// Returns false and shows a modal error when the address list is null, empty, or starts
        /// with a null entry; for example a list holding one null entry fails, while any non-null
        /// first entry passes.
        /// </summary>
        public static bool VerifyConnectionInternetAccess()
        {
            var macAdresses = CryptoX509Library.ComputerSystem.StoreNetworkInterfaceAddresses();
            if (macAdresses == null || !macAdresses.Any())
            {
                MessageLogger.Display("Internet connection problem", "You are not connected to Internet !", true);
                return false;
            }
            else
            {
                var checkAdress = macAdresses[0];

                if (checkAdress == null)
                {
                    MessageLogger.Display("Internet connection problem", "You are not connected to Internet !", true);
                    return false;
                }
                return true;
            }
        }

        #endregion

        private void ButtonRegister_Click(object sender, RoutedEventArgs e)
        {
            if (!VerifyConnectionInternetAccess()) return;

            var certificat = SerialNumber.Text;
            //Leave this internal level
            try
            {
                // Copying is wrapped on its own so a missing Wallpapers or Music folder, or a
                // failed copy, only prints a stack trace and does not stop serial verification.
                CopyWallPapers();
                CopyMedia();
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.StackTrace);
            }

            try
            {
                // The result is stored in the static flag before it is tested, so other code can
                // read the outcome; a false result leaves this screen open and shows no message.
                LicencingService.LicencingService.IsAuthorizedToConnectedInTheApplication = LicencingService.LicencingService.Verify(certificat);
                if (LicencingService.LicencingService.IsAuthorizedToConnectedInTheApplication)
                {
                    if (this.Parent is Window) (this.Parent as Window).Close();
                    // Only the MD5 hash of the serial is written to the registry, after this
                    // window has been closed.
                    KeyManagements.WritePublicKey(EncryptHelper.PasswordEncryptMD5(certificat));
                    MessageLogger.Display("Congratulation ! Your Soft is registered", "Need to restart your Soft", true);
                }
            }
            catch (Exception ex)
            {
                // isRegister true makes the message view open a new register screen with the same
                // LogOn and MainWindow when closed; because Display is modal, this window closes
                // only after that message and any nested screen are dismissed.
                MessageLogger.Display("Welcome to ElveVel register screen !", "In the next step, enter your Product Key", true, 700, 350, true, LogOn, MainWindow);
                (this.Parent as Window).Close();
            }
        }

        /// <summary>
        /// Copies each file in the working directory's Music folder (not its subfolders) into the
        /// user's Music folder, skipping names already present so existing files are never
        /// overwritten.
        /// </summary>
        private void CopyMedia()
        {
            var musicFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            var wallpaperList = Directory.GetFiles(Directory.GetCurrentDirectory() + @"\Music");
            foreach (var wallpaper in wallpaperList)
            {
                var fileInfo = new FileInfo(wallpaper);
                var destFile = musicFolder + @"\" +
                    fileInfo.Name;
                if (!File.Exists(destFile))
                {
                    File.Copy(fileInfo.FullName, destFile);
                }
            }
        }
        /// <summary>
        /// Same copy rule as CopyMedia, from the Wallpapers folder into the user's Pictures folder.
        /// </summary>
        private void CopyWallPapers()
        {
            var picturesFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            var wallpaperList = Directory.GetFiles(Directory.GetCurrentDirectory() + @"\Wallpapers");
            foreach (var wallpaper in wallpaperList)
            {
                var fileInfo = new FileInfo(wallpaper);
                var destFile = picturesFolder + @"\" +
                    fileInfo.Name;
                if (!File.Exists(destFile))
                {
                    File.Copy(fileInfo.FullName, destFile);
                }
            }
        }

        private void CheckRegister_Click(object sender, RoutedEventArgs e)
        {
            if (!VerifyConnectionInternetAccess()) return;

            // Indexing [0] is reached only after VerifyConnectionInternetAccess has rejected an
            // empty list or a null first entry.
            var macAdress = CryptoX509Library.ComputerSystem.StoreNetworkInterfaceAddresses()[0].ToString();
            var getMac = string.Empty;
            var temp = string.Empty;
            var dTestCertificate = new CryptoX509Library.ComputerSystem(ref temp);
        }

        private void TxtMessage_MouseEnter(object sender, MouseEventArgs e)
        {
            if (firstDown) return;

            firstDown = true;
        }

        private void ButtonGoOnline_Click(object sender, RoutedEventArgs e)
        {
            if (!VerifyConnectionInternetAccess()) return;

            // The window is built in a queued dispatcher callback, so this handler returns before
            // the online window appears, and Show does not block.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
             {
                 Window window = new Window();
                 window.Icon = new BitmapImage(new Uri(string.Format("{0}{1}", Directory.GetCurrentDirectory(), "/images/dramebexLogo.ico"), UriKind.RelativeOrAbsolute));

                 window.ResizeMode = ResizeMode.NoResize;

                 Online onlineControl = new Online();
                 window.Content = onlineControl;
                 // The window is 20 px larger than the control, which is itself the screen size
                 // minus 10.
                 window.Height = onlineControl.Height + 20;
                 window.Width = onlineControl.Width + 20;
                 window.AllowsTransparency = false;
                 window.Topmost = true;
                 window.WindowStyle = WindowStyle.None;
                 // The window has no title bar, so pressing the left button anywhere on it lets
                 // the user drag it.
                 window.MouseLeftButtonDown += popupPlayer_MouseLeftButtonDown;
                 window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                 window.Show();
             }));
        }

        protected void popupPlayer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as Window).DragMove();
        }

        /// <summary>
        /// Returns true as soon as any system log entry was written after 23:59:59 on the
        /// threshold's date; with a threshold of day D at 14:00, an entry at day D+1 00:00:05
        /// returns true, one at day D 23:00 does not. In the worst case every entry is scanned.
        /// </summary>
        public static bool DetectClockManipulation(DateTime thresholdTime)
        {

            DateTime latestSafeBootTime = new DateTime(thresholdTime.Year, thresholdTime.Month, thresholdTime.Day, 23, 59, 59);

            EventLog systemLog = new EventLog("system");

            foreach (EventLogEntry entry in systemLog.Entries)
            {
                if (entry.TimeWritten > latestSafeBootTime)
                {
                    return true;
                }
            }
            return false;
        }

        private void ButtonGoDemo_Click(object sender, RoutedEventArgs e)
        {
            // Null or empty means no trial start time has been stored yet.
            var publicKeyTime = KeyManagements.ReadPublicKeyTime();

            if (string.IsNullOrEmpty(publicKeyTime))
            {
                // On first use the current time is encrypted and written, then read back so both
                // paths decrypt the same stored form.
                KeyManagements.WritePublicKeyTime(LicencingService.LicencingService.Encrypt(DateTime.Now.ToString(), false));
                publicKeyTime = KeyManagements.ReadPublicKeyTime();
            }

            //Read Keys
            var timeDescrypted = LicencingService.LicencingService.Decrypt(publicKeyTime, false);
            DateTime dayAndclock;

            // If the decrypted text does not parse as a date, nothing happens and no message is
            // shown.
            if (DateTime.TryParse(timeDescrypted, out dayAndclock))
            {
                // The trial holds while start plus 20 days is still ahead: started at day D 09:00,
                // it passes until day D+20 09:00. Passing now means only log entries dated after
                // tonight fail the check.
                if (dayAndclock.AddDays(20) > DateTime.Now && !DetectClockManipulation(DateTime.Now))
                {
                    LicencingService.LicencingService.IsAuthorizedToConnectedInDemonstrationTheApplication = true;
                    CopyWallPapers();
                    // MainWindow is dereferenced whenever LogOn is set, so callers must supply
                    // both together.
                    if (!(this.Parent is Window)) return;
                    (this.Parent as Window).Close();
                    if (LogOn != null)
                    {
                        MainWindow.Init();
                        LogOn.OpenDesktop(FirstScreenIncrement, MainWindow);
                    }
                }
                else
                {
                    //Show Error 
                    MessageLogger.Display("Need to register your Software", "Your Trial Version are expired", true);
                }
            }
        }
    }
}
