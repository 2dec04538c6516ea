// Stand-in for WMI on remote Windows servers, which these machines cannot reach (Mono's
// System.Management only throws NotImplementedException). It holds just the members that
// frmServiceConsole calls and does a service control manager's work on plain files: each server
// is <server name>.txt in the folder named by WMI_MACHINES_DIR, one service a line, with the
// tab-separated fields Name, DisplayName, State, StartMode, StartName and, once a Change has set
// it, the password.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ObjectGetOptions
    {
    }

    public class ManagementPath
    {
        internal readonly string Path;

        public ManagementPath(string path)
        {
            Path = path;
        }

        // The server file that a path such as \\SERVER\root\cimv2 names.
        internal string ServerFile()
        {
            string server = Path.Substring(2, Path.IndexOf('\\', 2) - 2);
            string folder = Environment.GetEnvironmentVariable("WMI_MACHINES_DIR");
            if (folder != null && Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.txt"))
                {
                    if (string.Equals(IO.Path.GetFileNameWithoutExtension(file), server, StringComparison.OrdinalIgnoreCase))
                    {
                        return file;
                    }
                }
            }
            throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
        }
    }

    public class ManagementScope
    {
        internal readonly ManagementPath Path;

        public ManagementScope(string path)
        {
            Path = new ManagementPath(path);
        }

        public void Connect()
        {
            Path.ServerFile();
        }
    }

    public class ManagementClass
    {
        private readonly ManagementScope scope;

        /// <summary>
        /// This stub ignores the path and options, so GetInstances lists every service line in the
        /// server file whatever class is named, unlike WMI, which returns instances of the class
        /// the path names.
        /// </summary>
        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
        {
            this.scope = scope;
        }

        public ManagementObjectCollection GetInstances()
        {
            var instances = new ManagementObjectCollection();
            foreach (string line in File.ReadAllLines(scope.Path.ServerFile()))
            {
                if (line.Trim().Length > 0)
                {
                    string name = line.Split('\t')[0];
                    instances.Objects.Add(new ManagementObject(new ManagementPath(scope.Path.Path + ":Win32_Service.Name='" + name + "'")));
                }
            }
            return instances;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        internal readonly List<ManagementObject> Objects = new List<ManagementObject>();

        public IEnumerator GetEnumerator()
        {
            return Objects.GetEnumerator();
        }
    }

    public class ManagementObject : IDisposable
    {
        private static readonly string[] Fields = { "Name", "DisplayName", "State", "StartMode", "StartName", "Password" };
        private readonly ManagementPath path;
        private readonly string name;

        // path is \\SERVER\root\cimv2:Win32_Service.Name='NAME'.
        public ManagementObject(ManagementPath path)
        {
            this.path = path;
            int start = path.Path.IndexOf("Name='") + 6;
            name = path.Path.Substring(start, path.Path.Length - 1 - start);
        }

        public object GetPropertyValue(string propertyName)
        {
            // A property name outside the first five fields gives an IndexOutOfRangeException in
            // this stub, unlike WMI, which throws a ManagementException for a property it does not
            // find.
            return Read()[Array.IndexOf(Fields, propertyName, 0, 5)];
        }

        public object InvokeMethod(string methodName, object[] args)
        {
            string[] service = Read();
            if (methodName == "StopService" || methodName == "StartService")
            {
                // A service that is not stopped cannot be started: 10, Service Already Running.
                if (methodName == "StartService" && service[2] != "Stopped")
                {
                    return 10u;
                }
                service[2] = methodName == "StartService" ? "Running" : "Stopped";
            }
            else if (methodName == "Change")
            {
                if ((string)args[6] == "")
                {
                    return 22u;
                }
                service[4] = (string)args[6] ?? service[4];
                service[5] = (string)args[7] ?? service[5];
            }
            else
            {
                // An unknown method name throws ArgumentException in this stub, where WMI throws a
                // ManagementException.
                throw new ArgumentException("Unknown method " + methodName);
            }
            Write(service);
            return 0u;
        }

        /// <summary>
        /// Dispose does nothing in this stub, while the real ManagementObject releases its
        /// underlying WMI object here.
        /// </summary>
        public void Dispose()
        {
        }

        // The service's fields, padded so that the password always has its place.
        private string[] Read()
        {
            foreach (string line in File.ReadAllLines(path.ServerFile()))
            {
                string[] service = line.Split('\t');
                if (service[0] == name)
                {
                    Array.Resize(ref service, Fields.Length);
                    return service;
                }
            }
            throw new ArgumentException("Not found: " + name);
        }

        private void Write(string[] service)
        {
            string file = path.ServerFile();
            string[] lines = File.ReadAllLines(file);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Split('\t')[0] == name)
                {
                    lines[i] = string.Join("\t", service, 0, service[5] == null ? 5 : 6);
                }
            }
            File.WriteAllLines(file, lines);
        }
    }
}
