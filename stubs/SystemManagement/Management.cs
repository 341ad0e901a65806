// Stand-in for the WMI host service (System.Management), which Mono does not implement and
// these machines lack. It answers only the two properties csGlobalAuth reads, from this machine:
// Win32_Processor.ProcessorId (16 hex digits) and Win32_OperatingSystem.InstallDate
// (yyyyMMddHHmmss.ffffff+zzz).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// Each class answers with one object that holds only the one property set here. Real WMI
    /// classes carry many properties, but in this stub reading any other name from the object
    /// throws ManagementException "Not found".
    /// </summary>
    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            var props = new Dictionary<string, object>();
            if (className == "Win32_Processor") props["ProcessorId"] = ProcessorId();
            else if (className == "Win32_OperatingSystem") props["InstallDate"] = InstallDate();
            else throw new ManagementException("Invalid class");
            return new ManagementObjectCollection(new[] { new ManagementObject(props) });
        }

        /// <summary>CPUID の signature と feature flags（/proc/cpuinfo の family・model・stepping・flags）から作る 16 桁。</summary>
        private static string ProcessorId()
        {
            // The value is built from /proc/cpuinfo text, not read from the processor as WMI does.
            // A missing file or a missing field counts as 0, or as no flags.
            string info = File.Exists("/proc/cpuinfo") ? File.ReadAllText("/proc/cpuinfo") : "";
            int family = Field(info, "cpu family"), model = Field(info, "model"), stepping = Field(info, "stepping");
            int signature = ((family > 15 ? family - 15 : 0) << 20) | (((model >> 4) & 0xF) << 16)
                          | ((family > 15 ? 15 : family) << 8) | ((model & 0xF) << 4) | (stepping & 0xF);
            string flags = Regex.Match(info, @"^flags\s*:\s*(.*)$", RegexOptions.Multiline).Groups[1].Value;
            string[] edx = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep", "mtrr", "pge", "mca", "cmov",
                             "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };
            var have = new HashSet<string>(flags.Split(' '));
            uint features = 0;
            for (int i = 0; i < edx.Length; i++) if (edx[i].Length > 0 && have.Contains(edx[i])) features |= 1u << i;
            return features.ToString("X8") + signature.ToString("X8");
        }

        private static int Field(string info, string name)
        {
            var m = Regex.Match(info, "^" + name + @"\s*:\s*(\d+)", RegexOptions.Multiline);
            return m.Success ? int.Parse(m.Groups[1].Value) : 0;
        }

        /// <summary>OS の導入日時の代わりに、ルートファイルシステムの作成時刻（取れなければ /etc の時刻）を WMI の日時形式で返す。</summary>
        private static string InstallDate()
        {
            DateTime t = Directory.GetCreationTime("/");
            if (t.Year < 1980) t = Directory.GetLastWriteTime("/etc");
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(t);
            return t.ToString("yyyyMMddHHmmss") + ".000000" + (offset < TimeSpan.Zero ? "-" : "+") + ((int)Math.Abs(offset.TotalMinutes)).ToString("000");
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly ManagementObject[] items;

        internal ManagementObjectCollection(ManagementObject[] items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object v;
                if (!properties.TryGetValue(propertyName, out v)) throw new ManagementException("Not found");
                return v;
            }
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }
}
