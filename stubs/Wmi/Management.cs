// Stand-in for Windows' WMI (System.Management), which these machines lack. It answers the program's
// two queries from the registry, which stands here for Windows' device tree:
// - Win32_PnPEntity: one object per device key HKLM\SYSTEM\CurrentControlSet\Enum\<enumerator>\<device>\<instance>,
//   its Caption the key's FriendlyName value.
// - __InstanceOperationEvent on Win32_USBHub: raised when the usbser devices listed under
//   HKLM\SYSTEM\CurrentControlSet\Services\usbser\Enum change, looked at every WITHIN seconds.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
    }

    public class ManagementObject
    {
        private Dictionary<string, object> m_properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return m_properties[propertyName]; }
            internal set { m_properties[propertyName] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>, IDisposable
    {
        private List<ManagementObject> m_objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            m_objects = objects;
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return m_objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Nothing is held: the registry keys were closed as the objects were read.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private string m_className;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            m_className = Regex.Match(queryString, @"FROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        /// <summary>
        /// Only Win32_PnPEntity is known; any other class gives no objects.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            List<ManagementObject> objects = new List<ManagementObject>();
            if (string.Equals(m_className, "Win32_PnPEntity", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string enumerator in SubKeyNames("SYSTEM\\CurrentControlSet\\Enum"))
                {
                    foreach (string device in SubKeyNames(enumerator))
                    {
                        foreach (string instance in SubKeyNames(device))
                        {
                            using (RegistryKey instanceKey = Registry.LocalMachine.OpenSubKey(instance))
                            {
                                ManagementObject entity = new ManagementObject();
                                entity["Caption"] = instanceKey == null ? null : instanceKey.GetValue("FriendlyName");
                                objects.Add(entity);
                            }
                        }
                    }
                }
            }
            return new ManagementObjectCollection(objects);
        }

        /// <summary>
        /// Nothing is held between queries.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The paths of a key's subkeys. Each key is closed at once: Mono's registry reads a key's
        /// values afresh only when no handle to it is open.
        /// </summary>
        private static string[] SubKeyNames(string path)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                return key == null ? new string[0] : key.GetSubKeyNames().Select(name => path + "\\" + name).ToArray();
            }
        }
    }

    public class ManagementEventWatcher
    {
        private int m_intervalMs;
        private Timer m_timer;
        private SynchronizationContext m_context;       //!< the context current at Start, which raises EventArrived
        private string m_lastDevices;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(string query)
        {
            Match within = Regex.Match(query, @"WITHIN\s+(\d+)", RegexOptions.IgnoreCase);
            m_intervalMs = (within.Success ? int.Parse(within.Groups[1].Value) : 1) * 1000;
        }

        public void Start()
        {
            m_context = SynchronizationContext.Current;
            m_lastDevices = UsbSerialDevices();
            m_timer = new Timer(Poll, null, m_intervalMs, m_intervalMs);
        }

        public void Stop()
        {
            if (m_timer != null)
            {
                m_timer.Dispose();
                m_timer = null;
            }
        }

        private void Poll(object state)
        {
            string devices = UsbSerialDevices();
            if (devices == m_lastDevices)
            {
                return;
            }
            m_lastDevices = devices;
            if (m_context != null)
            {
                m_context.Post(RaiseEventArrived, null);
            }
            else
            {
                RaiseEventArrived(null);
            }
        }

        private void RaiseEventArrived(object state)
        {
            if (m_timer != null && EventArrived != null)
            {
                EventArrived(this, new EventArrivedEventArgs());
            }
        }

        private static string UsbSerialDevices()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\usbser\\Enum"))
            {
                return key == null ? "" : string.Join("\n", key.GetValueNames().OrderBy(name => name).Select(name => name + "=" + key.GetValue(name)));
            }
        }
    }
}
