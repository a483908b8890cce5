/*
 * Starts the built program as a user would, under Mono on a private Xvfb display, and presses keys
 * in its windows with xdotool. Cancelling the activation window and confirming the invalid licence
 * message should end the program. The program runs with HOME and XDG_CONFIG_HOME in a fresh
 * temporary folder, so no earlier licence file can count.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program as a user starts it, on a display of its own: the licence check refuses, since no
    /// code validates.
    /// </summary>
    public class LicenceTests
    {
        private string display;

        private string XDoTool(string arguments)
        {
            // The timeout command stops xdotool after 20 seconds, so a search that never finds its
            // window cannot stall the test.
            var start = new ProcessStartInfo("timeout", "20 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["DISPLAY"] = display;
            using (var tool = Process.Start(start))
            {
                string output = tool.StandardOutput.ReadToEnd().Trim();
                tool.WaitForExit();
                return output;
            }
        }

        private void Press(string window, string key)
        {
            // xdotool can fail on a window that closes while it searches, so the search is tried again.
            string id = string.Empty;
            for (int attempt = 0; attempt < 5 && id == string.Empty; attempt++)
                id = XDoTool("search --sync --name \"" + window + "\"").Split('\n')[0];
            // An empty id means five tries found no window with that name.
            Assert.NotEqual(string.Empty, id);
            XDoTool("windowfocus --sync " + id);
            XDoTool("key --window " + id + " " + key);
        }

        [Fact]
        public void CancellingActivationEndsTheProgramAsUnlicensed()
        {
            string home = Path.Combine(Path.GetTempPath(), "home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            using (var xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1024x768x24") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // With -displayfd 1 Xvfb picks a free display number and writes it to standard
                // output, which gives the DISPLAY value.
                display = ":" + xvfb.StandardOutput.ReadLine();
                var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DotNetOrderEntryIBForm.exe") + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                };
                start.EnvironmentVariables["DISPLAY"] = display;
                start.EnvironmentVariables["HOME"] = home;
                start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
                using (var program = Process.Start(start))
                {
                    // The program's output is redirected, so it is read and thrown away in the
                    // background; otherwise a full pipe could block it.
                    program.OutputDataReceived += (s, e) => { };
                    program.BeginOutputReadLine();
                    try
                    {
                        Press("License Activation", "Escape");
                        Press("Invalid License", "Return");
                        // Mono may still fail while finalizing the forms at exit, so only the end is checked.
                        Assert.True(program.WaitForExit(20000));
                        // ReadAllText throws if the file is missing, so this needs the program to
                        // have made an empty licence file under the new config folder.
                        Assert.Equal(string.Empty, File.ReadAllText(Path.Combine(home, ".config", "BracketOrderTraderIB", "license.lic")));
                    }
                    finally
                    {
                        // Runs on failure too, so neither the program nor the display server is
                        // left running.
                        if (!program.HasExited) program.Kill();
                        xvfb.Kill();
                    }
                }
            }
        }
    }
}
