/*
 * Each test gets a fresh temporary folder as the static desktop folder, and Dispose restores the
 * old value and deletes the tree. One test prepares an empty desktop and expects progress 100 plus
 * a Desktop entry for the model's identifier. The other writes a configuration first and expects
 * it left untouched.
 */
using System;
using System.IO;
using System.Xml;
using DesktopManager.Tools;
using DramebexCalculate;
using Xunit;

namespace Dramebex.Tests
{
    /// <summary>
    /// The desktop's preparation, against a temporary desktop folder
    /// </summary>
    public class MainViewModelTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor changes it, so Dispose can restore the static value that
        /// other code reads.
        /// </summary>
        private readonly string savedDesktopFolder = Utilities.DramebexDesktopFolder;
        private readonly string configurationDir;
        private readonly string configurationFile;

        public MainViewModelTests()
        {
            Directory.CreateDirectory(root);
            Utilities.DramebexDesktopFolder = Path.Combine(root, "Desktop");
            // The same paths as the post-it commands load
            configurationDir = Utilities.DramebexDesktopFolder + @"\Configurations";
            // Mixes backslash and slash exactly as the commands build the path, so the test reads
            // the same file.
            configurationFile = string.Format("{0}/{1}", configurationDir, Utilities.ConfigNameFile);
        }

        public void Dispose()
        {
            Utilities.DramebexDesktopFolder = savedDesktopFolder;
            Directory.Delete(root, true);
        }

        [Fact]
        public void PreparingTheDesktopPutsItsConfigurationInPlace()
        {
            MainViewModel mainViewModel = new MainViewModel();

            mainViewModel.PrepareDesktop();

            Assert.Equal(100, mainViewModel.UpdateActionMain());
            XmlDocument doc = new XmlDocument();
            doc.Load(configurationFile);
            // The identifier goes into the XPath unquoted, so the ID attribute is compared as a
            // number.
            Assert.NotNull(doc.SelectSingleNode(string.Format("//Desktops/Desktop[@ID = {0}]", mainViewModel.GetIdentifier())));
        }

        [Fact]
        public void PreparingTheDesktopKeepsAnExistingConfiguration()
        {
            const string existing = "<Desktops><Desktop ID=\"1\"><PostIts /></Desktop></Desktops>";
            Directory.CreateDirectory(configurationDir);
            File.WriteAllText(configurationFile, existing);

            new MainViewModel().PrepareDesktop();

            // Comparing the whole text shows that the file was not rewritten.
            Assert.Equal(existing, File.ReadAllText(configurationFile));
        }
    }
}
