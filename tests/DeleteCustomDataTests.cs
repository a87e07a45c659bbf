/*
 * Copies the built DeleteCustomData.exe into a fresh temp folder, runs it there under mono and
 * checks what is left. An IndexV7 folder under 用户/我的工程库 must go with everything in it, while other
 * files of that library stay. An IndexV7 at any other path must survive. Every run must exit with
 * code 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class DeleteCustomDataTests
    {
        // Copies the built program into a new folder and starts it there with mono, as its users do.
        private static string RunInNewFolder(Action<string> prepare)
        {
            // A new GUID-named folder per run keeps the tests from seeing each other's files.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeleteCustomData.exe"), Path.Combine(dir, "DeleteCustomData.exe"));
            prepare(dir);
            // The new folder is the working directory, so any relative path the program uses
            // resolves inside it.
            var start = new ProcessStartInfo("mono", "DeleteCustomData.exe") { WorkingDirectory = dir, UseShellExecute = false };
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            return dir;
        }

        [Fact]
        public void DeletesIndexFolderAndKeepsTheRestOfTheLibrary()
        {
            string dir = RunInNewFolder(d =>
            {
                string index = Path.Combine(d, "用户", "我的工程库", "IndexV7");
                // A subfolder and files inside IndexV7 make sure the removal covers contents, not
                // just an empty folder.
                Directory.CreateDirectory(Path.Combine(index, "sub"));
                File.WriteAllText(Path.Combine(index, "a.idx"), "x");
                File.WriteAllText(Path.Combine(index, "sub", "b.idx"), "y");
                File.WriteAllText(Path.Combine(d, "用户", "我的工程库", "keep.txt"), "z");
            });
            Assert.False(Directory.Exists(Path.Combine(dir, "用户", "我的工程库", "IndexV7")));
            Assert.True(File.Exists(Path.Combine(dir, "用户", "我的工程库", "keep.txt")));
        }

        [Fact]
        public void ExitsQuietlyWhenALevelIsMissing()
        {
            // With the 我的工程库 level missing, the run must still exit with 0 and the IndexV7
            // directly under 用户 must stay.
            string dir = RunInNewFolder(d => Directory.CreateDirectory(Path.Combine(d, "用户", "IndexV7")));
            Assert.True(Directory.Exists(Path.Combine(dir, "用户", "IndexV7")));
        }
    }
}
