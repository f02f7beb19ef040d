/*
 * Runs the built executable as its own process against one machine-wide registry key: with the key
 * removed it writes empty StartApp and StartAppArg values, and with both set it starts that
 * program with that argument.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace LongPressEndKeyApp.Tests
{
    public class ProgramTests
    {
        const string KeyPath = @"Software\IxtaTec\LongPressEndKeyApp";

        /// <summary>
        /// Waits for exit so the checks that follow read the app's final registry writes.
        /// </summary>
        static void Run() => Process.Start("LongPressEndKeyApp.exe").WaitForExit();

        [Fact]
        public void FirstRunCreatesEmptyValues()
        {
            // Passing false means no error is thrown when the key is already absent.
            Registry.LocalMachine.DeleteSubKeyTree(KeyPath, false);
            Run();
            using (var key = Registry.LocalMachine.OpenSubKey(KeyPath))
            {
                Assert.Equal("", key.GetValue("StartApp"));
                Assert.Equal("", key.GetValue("StartAppArg"));
            }
        }

        [Fact]
        public void ConfiguredRunStartsApp()
        {
            string file = Path.GetTempFileName();
            using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                key.SetValue("StartApp", "rm");
                key.SetValue("StartAppArg", file);
            }
            Run();
            // Polls for up to 5000 ms, since the started program may delete the file after the app
            // itself exits.
            Assert.True(SpinWait.SpinUntil(() => !File.Exists(file), 5000));
        }
    }
}
