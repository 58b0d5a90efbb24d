using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the built programs under Mono, as their users do, with Debug output on the console.
    /// </summary>
    static class Programs
    {
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        public static string Exe(string folder, string name) => Path.Combine(Root, folder, "bin/Debug/net48", name + ".exe");

        public static Process Start(string exe, string arguments = "")
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Out";
            return Process.Start(info);
        }

        /// <summary>
        /// Runs a program to its end with its standard input closed and returns what it printed.
        /// </summary>
        public static string Run(string folder, string name)
        {
            using (Process process = Start(Exe(folder, name)))
            {
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.DoesNotContain("Debug.Assert", output);
                return output;
            }
        }
    }
}
