/*
 * A desk command that, when started, opens a new RssFluxWindow on the application's UI thread.
 * Start queues the window's creation through the Dispatcher at Normal priority and returns at
 * once. Any exception raised while building or showing the window is written to the console.
 * SetInitializedData only stores the main view model.
 */
using System;
using DesktopManager.Bases.Commands.AbstractCommand;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;

namespace Tools.RssFlux
{
    public class CommandToolFluxRss : AbstractDeskCommand
    {
           #region Constructors
           public CommandToolFluxRss()
           {
               this.Initialized();
           }
           #endregion

           #region Interfaces métier
           public void SetInitializedData(BusinessLogic.IMainViewModel mainWindowViewModel)
           {
               this.mainWindowViewModel = mainWindowViewModel;
           }
           #endregion

           // Using Win32 to launch the corresponding external application
           [System.Runtime.InteropServices.DllImport("shell32", EntryPoint = "ShellExecute")]
           public extern static Int64 ShellExecute(Int32 hwnd, String cmd, String file, String param1, String param2, Int32 swmode);

           #region Méthodes définissant la commande
           static System.Action startAction;

           private BusinessLogic.IMainViewModel mainWindowViewModel;

           /// <summary>
           /// Starts this instance.
           /// </summary>
           public override void Start(object parameter)
           {
               // BeginInvoke lets Start be called from any thread, since WPF windows must be
               // created on the dispatcher's thread. The caller does not wait for the window to
               // appear.
               Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
               {
                   try
                   {

                       RssFluxWindow rssWindow = new RssFluxWindow();
                       rssWindow.Show();

                   }
                   catch (Exception e)
                   {
                       Console.WriteLine(e.Message);
                   }

               }), DispatcherPriority.Normal);
           }
           #endregion
          
    
    }
}
