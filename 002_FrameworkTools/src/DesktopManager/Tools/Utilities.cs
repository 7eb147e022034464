/*
 * Holds shared path and file-name settings for sound files, the configuration XML and a per-user
 * preferences folder, plus a recursive folder-delete helper. Executable, SoundWave and
 * DramebexDesktopFolder are static fields that are not readonly, so any code can reassign them.
 */
using System;
using System.IO;

namespace DesktopManager.Tools
{
    public class Utilities
    {
        #region Constants 
        public static string Executable = string.Empty;
        public static string SoundWave = "Sounds/Ring06.wav";
        /// <summary>
        /// Built once when the type initializes, from the user's Personal folder and a
        /// backslash-joined subfolder, unlike the forward-slash sound paths.
        /// </summary>
        public static string DramebexDesktopFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\ElveVel Preferences";
        public const string IdentifierDesktopConstant = "1";
        public const string ConfigNameFile = @"ConfigurationFile.xml";
        public const string InfoBar = @"Sounds/infoBar.wav";
        protected const string escapeChar = "..";
        protected const string slashChar = @"/";
        protected const string configurationFile = "ConfigurationFile";
        protected const string extensionPath = ".xml";
        protected const string DesktopBackgroundPath = @"//Desktops/Background";
        #endregion

        #region Private Constants
        private const int sizeButton = 70;
        #endregion

        #region Static Methods
        /// <summary>
        /// Deletes path recursively: it deletes every file, recurses into each subfolder, then
        /// removes path itself once emptied.
        /// Directory.GetFiles throws if path does not exist.
        /// </summary>
        public static void DeleteFolder(string path)
        { 
            foreach (string d in Directory.GetFiles(path))
            {
                File.Delete(d);
            }

            foreach (string d in Directory.GetDirectories(path))
            {
                DeleteFolder(d);
            }

            // Directory.Delete without the recursive flag throws on a folder that isn't empty, so
            // it must stay after both loops.
            Directory.Delete(path);
        }
        #endregion
    }
}
