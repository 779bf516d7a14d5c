/*
 * Tests a console file mover by running it with a source, a destination and an overwrite flag,
 * then checking its exit code, its console output and the files it leaves behind. xUnit builds a
 * new instance of the class for each test case. Each case therefore writes its input files into
 * its own temporary folder, runs the program through Run, and has the folder removed by Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace WelviTia.Tests
{
    /// <summary>
    /// Main ends with Environment.Exit, so each case runs the built keymove as its own process in a
    /// fresh temporary folder and reads the low byte of its exit code and the files it left.
    /// </summary>
    public class KeymoveTests : IDisposable
    {
        /// <summary>
        /// The "keymove" prefix only starts the folder name; each call makes a new folder with a
        /// unique name, so cases never see each other's files.
        /// </summary>
        private readonly string dir = Directory.CreateTempSubdirectory("keymove").FullName;

        /// <summary>
        /// The delete is recursive, so it also removes any subfolders the program created for a
        /// destination.
        /// </summary>
        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Runs the keymove.dll that sits next to the test assembly through the dotnet host, with
        /// the temporary folder as its working directory, so relative paths in the arguments
        /// resolve inside it.
        /// </summary>
        private (int code, string output) Run(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { WorkingDirectory = dir, RedirectStandardOutput = true };
            // ArgumentList passes each argument as its own item, so no quoting is needed.
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "keymove.dll"));
            foreach (string arg in args)
            {
                start.ArgumentList.Add(arg);
            }
            using Process process = Process.Start(start);
            // Standard output is read to its end before waiting, because a child that fills the
            // pipe would block and WaitForExit would never return.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // Keeping the low byte makes negative codes compare the same on every platform: -12 &
            // 0xFF is 244.
            return (process.ExitCode & 0xFF, output);
        }

        private string InDir(string name) => Path.Combine(dir, name);

        [Theory]
        [InlineData("new/folders/b.txt")]
        [InlineData("b.txt")]
        public void MovesToDestinationAndMakesItsFolders(string dest)
        {
            File.WriteAllText(InDir("a.txt"), "content");

            // The third argument is the overwrite flag; "0" is enough here because the destination
            // does not exist yet.
            var (code, _) = Run("a.txt", dest, "0");

            Assert.Equal(0, code);
            Assert.False(File.Exists(InDir("a.txt")));
            // The "new/folders/b.txt" case shows that missing intermediate folders are created.
            Assert.Equal("content", File.ReadAllText(InDir(dest)));
        }

        [Theory]
        [InlineData("1", 0, "new")]
        [InlineData("0", 0xFF & -12, "old")]
        public void OverwritesOnlyWhenAsked(string overwrite, int expected, string destContent)
        {
            File.WriteAllText(InDir("a.txt"), "new");
            File.WriteAllText(InDir("b.txt"), "old");

            var (code, _) = Run("a.txt", "b.txt", overwrite);

            Assert.Equal(expected, code);
            Assert.Equal(destContent, File.ReadAllText(InDir("b.txt")));
            // The source is still there only when the move was refused.
            Assert.Equal(overwrite == "0", File.Exists(InDir("a.txt")));
        }

        [Fact]
        public void RefusesWithItsExitCodes()
        {
            // With no arguments the program exits with -1, which appears as 255, and prints its
            // usage.
            var (code, output) = Run();
            Assert.Equal(0xFF & -1, code);
            Assert.Contains("Usage", output);

            (code, output) = Run("a.txt", "b.txt");
            // A wrong argument count gives -2. The output echoes the count and each argument by
            // its zero-based index, so index 1 is the destination.
            Assert.Equal(0xFF & -2, code);
            Assert.Contains("argument count: 2", output);
            Assert.Contains("argument 1: b.txt", output);

            // A missing source is refused before an existing destination is touched.
            File.WriteAllText(InDir("b.txt"), "kept");
            (code, _) = Run("missing.txt", "b.txt", "1");
            Assert.Equal(0xFF & -11, code);
            Assert.Equal("kept", File.ReadAllText(InDir("b.txt")));

            // A destination folder that is a file makes the move throw.
            File.WriteAllText(InDir("a.txt"), "content");
            (code, output) = Run("a.txt", "b.txt/c.txt", "0");
            Assert.Equal(0xFF & -10, code);
            Assert.Contains("Erreur lors de la copie des fichiers", output);
            Assert.True(File.Exists(InDir("a.txt")));
        }
    }
}
