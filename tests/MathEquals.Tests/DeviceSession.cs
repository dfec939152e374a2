/*
 * Starts the device program under dotnet and talks to it over redirected standard input and
 * output. HOME points at a temporary directory of its own, or at one the test passes in. Each
 * command is one line. Each reply is read up to a line that is exactly "---", and the last block
 * beginning "--- " is kept as the current screen. Output holds one reply and the builder holds the
 * whole session. Dispose quits the process and deletes HOME only when this session created it and
 * KeepHome was not called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace MathEquals.Tests
{
    /// <summary>
    /// Runs the device program as a user does, in a HOME of its own (a fresh install unless the
    /// test reuses one), and types commands into it.
    /// </summary>
    public sealed class DeviceSession : IDisposable
    {
        /// <summary>
        /// The folder holding MathEquals.sln, found by walking up from the test's base directory.
        /// </summary>
        static readonly string Root = FindRoot();
        readonly Process _process;
        readonly StringBuilder _all = new StringBuilder();
        /// <summary>
        /// True only when the constructor made Home; KeepHome clears it so Dispose leaves the data.
        /// </summary>
        bool _ownsHome;

        public DeviceSession(string home = null, Dictionary<string, string> environment = null, bool offline = false)
        {
            _ownsHome = home == null;
            Home = home ?? Directory.CreateTempSubdirectory("mathequals-home-").FullName;
            // The base directory ends in bin/<configuration>/<framework>, so its parent's name is
            // the configuration. For example, bin/Debug/net10.0 gives Debug, and the device is
            // loaded from the same configuration.
            string configuration = new DirectoryInfo(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory)).Parent.Name;
            string device = Path.Combine(Root, "stubs", "Device", "bin", configuration, "net10.0", "Device.dll");
            // Offline runs dotnet under unshare -n, in a new network namespace with no connection.
            var start = new ProcessStartInfo(offline ? "unshare" : "dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            if (offline)
            {
                start.ArgumentList.Add("-n");
                start.ArgumentList.Add("dotnet");
            }
            start.ArgumentList.Add(device);
            // HOME decides where the app's Documents folder lands, which DatabasePath and the
            // tests' preference files rely on.
            start.Environment["HOME"] = Home;
            foreach (var pair in environment ?? new Dictionary<string, string>())
                start.Environment[pair.Key] = pair.Value;
            _process = Process.Start(start);
            // The constructor blocks until the first screen has been read.
            Screen = ReadScreen();
        }

        public string Home { get; }

        /// <summary>What the device printed for the last command, stand-in lines included.</summary>
        public string Output { get; private set; }

        /// <summary>The last screen the device showed.</summary>
        public string Screen { get; private set; }

        public string AllOutput => _all.ToString();

        public string DatabasePath => Path.Combine(Home, "Documents", "mathequals.db3");

        static string FindRoot()
        {
            var directory = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(directory.FullName, "MathEquals.sln")))
                directory = directory.Parent;
            return directory.FullName;
        }

        string ReadScreen()
        {
            var output = new StringBuilder();
            string line;
            while ((line = _process.StandardOutput.ReadLine()) != null)
            {
                output.AppendLine(line);
                _all.AppendLine(line);
                if (line == "---")
                    break;
                // Any crash line fails the test at once rather than waiting for a screen.
                Assert.DoesNotContain("FATAL EXCEPTION", line);
            }
            // A null line means the output ended before a terminator, that is the device stopped;
            // the message carries the whole transcript.
            Assert.True(line != null, "the device stopped:\n" + _all);
            Output = output.ToString();
            // Drops the closing "---" and the line break AppendLine added after it. For example,
            // "--- HomePage\n[1] Classic\n---\n" becomes "--- HomePage\n[1] Classic\n" when
            // NewLine is one character.
            string text = Output.Substring(0, Output.Length - Environment.NewLine.Length - 3);
            // The last header at a line start wins, so an alert printed after a page becomes the
            // screen; without any header the whole reply is used.
            int lastScreen = text.LastIndexOf("\n--- ", StringComparison.Ordinal);
            Screen = lastScreen >= 0 ? text.Substring(lastScreen + 1) : text;
            return Screen;
        }

        /// <summary>Types one command and returns the screen shown after it.</summary>
        public string Do(string command)
        {
            _process.StandardInput.WriteLine(command);
            return ReadScreen();
        }

        public string Tap(string what)
        {
            return Do("tap " + what);
        }

        /// <summary>The numbered entries of the last screen, in order.</summary>
        public List<string> Entries()
        {
            // Each entry line reads "[n] text"; only the text is kept, with a trailing carriage
            // return trimmed.
            return Regex.Matches(Screen, @"^\[(\d+)\] (.*)$", RegexOptions.Multiline).Select(m => m.Groups[2].Value.TrimEnd('\r')).ToList();
        }

        /// <summary>Quits the device; the app's data stays in Home.</summary>
        public void Quit()
        {
            // Dispose calls Quit again after a test's own Quit, which this check turns into a
            // no-op.
            if (!_process.HasExited)
            {
                _process.StandardInput.WriteLine("quit");
                _process.StandardInput.Close();
                // The process gets 20 seconds to exit after stdin closes before it is killed.
                if (!_process.WaitForExit(20000))
                    _process.Kill();
            }
        }

        /// <summary>Leaves the app's data in Home for a later session.</summary>
        public string KeepHome()
        {
            _ownsHome = false;
            return Home;
        }

        public void Dispose()
        {
            Quit();
            _process.Dispose();
            // Recursive, so the database and preference files go with Home.
            if (_ownsHome)
                Directory.Delete(Home, true);
        }
    }
}
