/*
 * Checks that DeleteFolder removes files and nested folders together.
 */
using System;
using System.IO;
using DesktopManager.Tools;
using Xunit;

namespace Dramebex.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void DeleteFolderRemovesTheWholeTree()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(path, "sub", "inner"));
            File.WriteAllText(Path.Combine(path, "a.txt"), "a");
            File.WriteAllText(Path.Combine(path, "sub", "inner", "b.txt"), "b");

            Utilities.DeleteFolder(path);

            Assert.False(Directory.Exists(path));
            // A second call on the now missing folder throws instead of doing nothing.
            Assert.Throws<DirectoryNotFoundException>(() => Utilities.DeleteFolder(path));
        }
    }
}
