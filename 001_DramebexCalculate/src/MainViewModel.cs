/*
 * Holds the desktop's post-its, identifier and random-colour flag, and hands them out through the
 * IMainViewModel getters. PrepareDesktop creates the configuration folder and copies in the
 * configuration file shipped with the program, raising progress from 0 to 50 to 100.
 * WaitingPopupAction polls that progress through UpdateActionMain until it reads 100.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BusinessLogic;
using DesktopManager.Tools;
using FrameworkBases.Interfaces;

namespace DramebexCalculate
{
    /// <summary>
    /// View model of the main window: the desktop, its post-its and the progress of its preparation
    /// </summary>
    public class MainViewModel : ViewModelBase, IMainViewModel
    {
        #region Fields
        /// <summary>
        /// GetAllPostIts returns this same list, so callers that change it change the view model's
        /// list.
        /// </summary>
        private readonly List<IPostIt> postIts = new List<IPostIt>();
        private double progress;
        #endregion

        #region Properties
        private string identifier = Utilities.IdentifierDesktopConstant;

        public string Identifier
        {
            get { return identifier; }
            // Unlike IsRandomColor, setting Identifier raises no property-changed notification.
            set { identifier = value; }
        }

        private bool isRandomColor = true;

        public bool IsRandomColor
        {
            get { return isRandomColor; }
            set { isRandomColor = value; RaisePropertyChanged("IsRandomColor"); }
        }
        #endregion

        #region IMainViewModel
        public bool GetIsRandomColor()
        {
            return IsRandomColor;
        }

        public List<IPostIt> GetAllPostIts()
        {
            return postIts;
        }

        public string GetIdentifier()
        {
            return Identifier;
        }

        public double UpdateActionMain()
        {
            return progress;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Prepares the desktop: its configuration folder, and its configuration file copied from
        /// the one shipped with the program when absent
        /// </summary>
        public void PrepareDesktop()
        {
            progress = 0;
            string configurationDir = Utilities.DramebexDesktopFolder + @"\Configurations";
            Directory.CreateDirectory(configurationDir);
            progress = 50;

            string configurationFile = string.Format("{0}/{1}", configurationDir, Utilities.ConfigNameFile);
            // An existing file is left alone, so any changes to it survive later runs.
            if (!File.Exists(configurationFile))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Utilities.ConfigNameFile), configurationFile);
            }
            // Reached only after the copy step; if File.Copy throws, progress stays at 50.
            progress = 100;
        }
        #endregion
    }
}
