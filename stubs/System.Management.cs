// Stand-in for WMI (System.Management), whose GetInstances() Mono does not implement.
// Compiled into TelleTro instead of the framework assembly when not building on Windows.
// Only what ConfigFile.getModelId calls: win32_diskdrive is read from /sys/block/*/device/model.
// Holds no handles, so Dispose has nothing to release.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management {
    public class ManagementClass : IDisposable {
        private string path;

        public ManagementClass(string path) {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances() {
            if (!string.Equals(path, "win32_diskdrive", StringComparison.OrdinalIgnoreCase)) {
                throw new NotSupportedException("WMI class not supported: " + path);
            }
            ManagementObjectCollection disks = new ManagementObjectCollection();
            string[] dirs = Directory.Exists("/sys/block") ? Directory.GetDirectories("/sys/block") : new string[0];
            Array.Sort(dirs, StringComparer.Ordinal);
            foreach (string dir in dirs) {
                string model = Path.Combine(dir, "device", "model");
                if (File.Exists(model)) {
                    ManagementObject disk = new ManagementObject();
                    disk.Properties["model"] = new PropertyData { Value = File.ReadAllText(model).Trim() };
                    disks.Add(disk);
                }
            }
            return disks;
        }

        public void Dispose() {
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable {
        public void Dispose() {
        }
    }

    public class ManagementObject : IDisposable {
        public Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public void Dispose() {
        }
    }

    public class PropertyData {
        public object Value;
    }
}
