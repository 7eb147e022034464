/*
 * Stores and reads two values in the current user's registry hive: a key string under a
 * three-level subkey path, and an encoded time under a second path with opaque key and value
 * names. The writers use CreateSubKey, so they work on a first run when nothing exists yet.
 * ReadPublicKeyTime turns any failure into an empty string, which callers take as "no time stored
 * yet".
 */
using System;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace LoggingTools
{
    public class KeyManagements
    {
        public const string ConfigNameFile = "ConfigurationFile.xml";
        /// <summary>
        /// Root folder under the user's Personal (Documents) folder; configurationDir nests a
        /// Configurations subfolder beneath it.
        /// </summary>
        public static string DramebexDesktopFolder = Environment.GetFolderPath (Environment.SpecialFolder.Personal) + "\\ElveVel Preferences";
        protected static string configurationDir = DramebexDesktopFolder + @"\Configurations";
        protected const string configurationFile = "ConfigurationFile";

        /// <summary>
        /// Opens each subkey in turn with no guard, so the path and value must already exist, for
        /// example from an earlier WritePublicKey call.
        /// </summary>
        public static string ReadPublicKey()
        {
            RegistryKey LocalMachines = Registry.CurrentUser;
            RegistryKey Groups = LocalMachines.OpenSubKey("ElveVel");
            RegistryKey Computers = Groups.OpenSubKey("ElveVel SilveRed Project");
            RegistryKey User = Computers.OpenSubKey("User Preferences");
            string publicKey = User.GetValue("Dramebex Desk").ToString();            
            return publicKey;  
        }

        public static void WritePublicKey(string publicKey)
        {
            // CreateSubKey opens an existing key or creates it, so repeated calls overwrite the
            // same value rather than adding entries.
            RegistryKey Groups = Registry.CurrentUser.CreateSubKey("ElveVel");
            RegistryKey Computers = Groups.CreateSubKey("ElveVel SilveRed Project");
            RegistryKey User = Computers.CreateSubKey("User Preferences");
            User.SetValue("Dramebex Desk", publicKey);
            Groups.Flush();
            Groups.Close();
        }

        /// <summary>
        /// Any exception, such as reading through a key that OpenSubKey returned as null, yields
        /// string.Empty; a missing value yields null instead.
        /// </summary>
        public static string ReadPublicKeyTime()
        {
            try
            {
                RegistryKey LocalMachines = Registry.CurrentUser;
                RegistryKey Groups = Registry.CurrentUser.OpenSubKey("Identity");
                string ClockPath = @"2CAE50PH-81DG-945A-1F9A-9HA78A92CBA7";
                string ClockHour = @"8CAE50PH-81DG-945A-1F9A-9HA78A92CBA9";
                RegistryKey Computers = Groups.OpenSubKey(ClockPath);

                return Computers.GetValue(ClockHour) as String;
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Path and value names must match the literals in ReadPublicKeyTime exactly, so the two
        /// pairs change together.
        /// </summary>
        public static void WritePublicKeyTime(string publicKey)
        {
            RegistryKey Groups = Registry.CurrentUser.CreateSubKey("Identity");
            string ClockPath = @"2CAE50PH-81DG-945A-1F9A-9HA78A92CBA7";
            string ClockHour = @"8CAE50PH-81DG-945A-1F9A-9HA78A92CBA9";
            RegistryKey Computers = Groups.CreateSubKey(ClockPath);
            Computers.SetValue(ClockHour, publicKey);
            Computers.Flush();
            Computers.Close();
        }
    }
}
