/*
 * Finds the solution root and build configuration from where the test assembly runs, builds paths
 * to each part's net48 executables, and runs them under mono with their output captured. TempDir
 * hands out a fresh, empty, GUID-named folder on each call, so tests do not share files.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>Starts the parts' programs from their own build output, as a user does.</summary>
    static class Programs
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// Test binaries sit in bin/&lt;config&gt;/&lt;framework&gt;/, so the parent folder's name
        /// is the configuration, for example Debug.
        /// </summary>
        static readonly string Config = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')).Parent.Name;

        static string FindRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks upward from the assembly folder until a folder holds Billing.sln.
            while (!File.Exists(Path.Combine(dir.FullName, "Billing.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }

        public static string Exe(string part, string name)
        {
            return Path.Combine(Root, part, "bin", Config, "net48", name);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "billing-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs mono exe args in dir; returns the exit code, with stdout and stderr in output.</summary>
        public static int Run(string exe, string dir, out string output, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.Arguments = "\"" + exe + "\"";
            foreach (string a in args)
                psi.Arguments += " \"" + a + "\"";
            using (Process p = Process.Start(psi))
            {
                // Stdin is closed so a program that waits for input gets end of input at once.
                // Stderr is read asynchronously while stdout is read, so neither pipe fills and
                // blocks the child.
                p.StandardInput.Close();
                var err = p.StandardError.ReadToEndAsync();
                output = p.StandardOutput.ReadToEnd();
                // Waits at most two minutes (120000 ms) before killing the process, then waits
                // again so ExitCode can be read.
                if (!p.WaitForExit(120000))
                    p.Kill();
                p.WaitForExit();
                output += err.Result;
                return p.ExitCode;
            }
        }
    }
}
