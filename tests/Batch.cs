/*
 * Gives each test its own temporary copy of the built CC2xx.exe and, unless told otherwise, of
 * App_Data, both found by walking up to Tokutei.sln. Tests write Shift_JIS CSVs with Write, start
 * the program with Run, and read logs and XML back with Read or Lines. Dispose removes the whole
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace Tests
{
    /// <summary>ビルド済み CC2xx.exe を一時フォルダの bin/ と App_Data/ の複製で mono から起動する。</summary>
    public sealed class Batch : IDisposable
    {
        /// <summary>
        /// Code page 932 is Shift_JIS; every file the tests write or read goes through it.
        /// </summary>
        public static readonly Encoding SJis = Encoding.GetEncoding(932);
        public static readonly string Root = FindRoot();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "cc2xx_" + Guid.NewGuid().ToString("N"));

        public Batch(bool withAppData = true)
        {
            Copy(Path.Combine(Root, "002_CC2xx", "bin"), Path.Combine(Dir, "bin"));
            if (withAppData) Copy(Path.Combine(Root, "002_CC2xx", "App_Data"), Path.Combine(Dir, "App_Data"));
        }

        static string FindRoot()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "Tokutei.sln"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from))
                if (Path.GetFileName(d) != "Log") Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        /// <summary>
        /// Backslashes become slashes so that Windows-style relative paths work on Mono.
        /// </summary>
        public string P(string relative) => Path.Combine(Dir, relative.Replace('\\', '/'));

        public void Write(string relative, params string[] lines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(P(relative)));
            // Lines end in CRLF, including the last one.
            File.WriteAllText(P(relative), string.Join("\r\n", lines) + "\r\n", SJis);
        }

        public string Read(string relative) => File.ReadAllText(P(relative), SJis);

        public string[] Lines(string relative) => File.ReadAllLines(P(relative), SJis);

        /// <summary>CC2xx.exe を引数つきで起動し、終了コードを返す（-1 は 255）。</summary>
        public int Run(params string[] args)
        {
            // Each argument is wrapped in double quotes, so Japanese and spaced values stay one
            // argument each.
            var psi = new ProcessStartInfo("mono", "\"" + P("bin/CC2xx.exe") + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                WorkingDirectory = P("bin"),
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // MONO_IOMAP=all lets Mono accept backslashes and mismatched letter case in the paths
            // the program uses.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["LANG"] = "ja_JP.SJIS";
            using (var p = Process.Start(psi))
            {
                // Both redirected streams are drained and discarded; only the exit code is
                // returned.
                p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        public void Dispose()
        {
            // Errors while deleting are ignored, so a failed cleanup does not fail the test.
            try { Directory.Delete(Dir, true); } catch { }
        }
    }
}
