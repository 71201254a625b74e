/*
 * Tracks usbser COM ports, keeps each one open as a SerialPort, and reports arrivals, removals and
 * the no-device case through events. Start runs one scan at once and then a WMI watcher that calls
 * the same handler whenever a USB hub instance changes. The handler rescans the registry,
 * reconciles m_connectedPorts and raises at most one event. Data arriving on any tracked port is
 * passed on through OnDataReceived, and SendData writes one line to every tracked port. The
 * watcher field is static and only set by Start, so Stop must follow Start.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

class UsbCdcCommunication
{
    public delegate void AddCdcDevice(int numberOfDevices, string[] lastAddedPortNames);
    public delegate void RemoveCdcDevice(int numberOfDevices, string[] removedPortNames);
    public delegate void NoCdcDevice();
    public delegate void DataReceived(object sender, SerialDataReceivedEventArgs e);

    public event AddCdcDevice OnAddCdcDevice;
    public event RemoveCdcDevice OnRemoveCdcDevice;
    public event NoCdcDevice OnNoCdcDevice;
    public event DataReceived OnDataReceived;

    private static ManagementEventWatcher m_usbWatcher;
    /// <summary>
    /// An empty list means every usbser device qualifies; otherwise a device must match one of
    /// these VID/PID pairs.
    /// </summary>
    private UsbCdcVidPid[] m_senseList = new UsbCdcVidPid[0];
    private List<SerialPort> m_connectedPorts = new List<SerialPort>();
    private string m_lastCommand = "";

    public UsbCdcCommunication()
    {
    }

    public UsbCdcCommunication(List<UsbCdcVidPid> senseList)
    {
        m_senseList = senseList.ToArray();
    }

    public void Start()
    {
        StartWatcher();
    }

    public void Stop()
    {
        m_usbWatcher.Stop();
        m_usbWatcher.EventArrived -= new EventArrivedEventHandler(deviceChangeDetected);
    }

    private void StartWatcher()
    {
        GetCurrentCdcComports();
        // WITHIN 1 makes WMI poll for hub creation, deletion or modification about once a second.
        m_usbWatcher = new ManagementEventWatcher("SELECT * FROM __InstanceOperationEvent WITHIN 1 WHERE TargetInstance ISA 'Win32_USBHub'");
        m_usbWatcher.EventArrived += new EventArrivedEventHandler(deviceChangeDetected);
        // Calling the handler once by hand, with null arguments, opens ports that are already
        // plugged in before any event arrives.
        deviceChangeDetected(null, null);
        m_usbWatcher.Start();
    }

    private void deviceChangeDetected(object sender, EventArrivedEventArgs e)
    {
        // Waits half a second so the registry entries of a device that just changed can settle
        // before the scan. DoEvents pumps pending window messages in the meantime.
        Thread.Sleep(500);
        Application.DoEvents();

        int previousCount = m_connectedPorts.Count;
        List<string> removedPortNames = new List<string>();
        List<string> addedPortNames = new List<string>();

        // Every tracked port is closed first. A Close that throws marks a port whose device is
        // gone, so that port is dropped and reported as removed. The remaining ports are reopened
        // further down.
        for (int i = 0; i < m_connectedPorts.Count; i++)
        {
            try
            {
                m_connectedPorts[i].Close();
            }
            catch
            {
                removedPortNames.Add(m_connectedPorts[i].PortName);
                m_connectedPorts[i].DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                m_connectedPorts.RemoveAt(i);
                i--;
            }
        }

        ComportNameAndVidPid[] currentPorts = GetCurrentCdcComports();

        // The lists are reconciled by port name, and only when the tracked count differs from the
        // scan.
        if (currentPorts.Length != m_connectedPorts.Count)
        {
            if (m_connectedPorts.Count < currentPorts.Length)
            {
                foreach (ComportNameAndVidPid port in currentPorts)
                {
                    bool found = false;
                    for (int i = 0; i < m_connectedPorts.Count; i++)
                    {
                        if (port.PortName == m_connectedPorts[i].PortName)
                        {
                            found = true;
                        }
                    }

                    if (!found)
                    {
                        // New ports are created closed; the reopen loop below opens them.
                        SerialPort serialPort = new SerialPort(port.PortName);
                        m_connectedPorts.Add(serialPort);
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                        addedPortNames.Add(port.PortName);
                    }
                }
            }
            else if (m_connectedPorts.Count > currentPorts.Length)
            {
                // Tracked ports that are no longer found are closed and removed.
                for (int i = 0; i < m_connectedPorts.Count; i++)
                {
                    if (!Array.Exists(currentPorts, port => port.PortName == m_connectedPorts[i].PortName))
                    {
                        removedPortNames.Add(m_connectedPorts[i].PortName);
                        m_connectedPorts[i].Close();
                        m_connectedPorts[i].DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                        m_connectedPorts.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        // A port that fails to open is dropped from tracking. Its loss shows in the count but not
        // in removedPortNames.
        for (int i = 0; i < m_connectedPorts.Count; i++)
        {
            try
            {
                if (!m_connectedPorts[i].IsOpen)
                {
                    m_connectedPorts[i].Open();
                }
            }
            catch
            {
                m_connectedPorts.RemoveAt(i);
                i--;
            }
        }

        // At most one event is raised, chosen by comparing counts with previousCount. Example: two
        // ports are tracked, one is unplugged and its Close throws. The scan then finds one port
        // and the counts match, so OnRemoveCdcDevice(1, [that name]) fires. With nothing
        // connected, OnNoCdcDevice fires on every call, including the first one from Start.
        if (m_connectedPorts.Count == 0)
        {
            if (OnNoCdcDevice != null)
            {
                OnNoCdcDevice();
            }
        }
        else if (previousCount > m_connectedPorts.Count)
        {
            if (OnRemoveCdcDevice != null)
            {
                OnRemoveCdcDevice(m_connectedPorts.Count, removedPortNames.ToArray());
            }
        }
        else if (previousCount < m_connectedPorts.Count && OnAddCdcDevice != null)
        {
            OnAddCdcDevice(m_connectedPorts.Count, addedPortNames.ToArray());
        }
    }

    /// <summary>
    /// Relays each port's event unchanged, so sender is the SerialPort that received the data.
    /// </summary>
    private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
    {
        if (OnDataReceived != null)
        {
            OnDataReceived(sender, e);
        }
    }

    public void SendData(string data)
    {
        // The command is remembered before writing, so GetLastCommand reports it even if a write
        // throws.
        m_lastCommand = data;
        // A copy is walked, since a device change rescans the list on another thread.
        foreach (SerialPort port in m_connectedPorts.ToArray())
        {
            // WriteLine appends the port's NewLine, which defaults to "\n".
            port.WriteLine(data);
        }
    }

    public string GetLastCommand()
    {
        return m_lastCommand;
    }

    private ComportNameAndVidPid[] GetCurrentCdcComports()
    {
        List<ComportNameAndVidPid> ports = new List<ComportNameAndVidPid>();

        // The 64-bit registry view is opened explicitly, so the lookup reads the native SYSTEM
        // keys even from a 32-bit process.
        using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
        {
            using (RegistryKey enumKey = baseKey.OpenSubKey("SYSTEM\\CurrentControlset\\Services\\usbser\\Enum", false))
            {
                if (enumKey != null)
                {
                    // Each value under usbser\Enum is read as a device instance ID and uppercased.
                    // The ID's Device Parameters key holds the assigned PortName.
                    foreach (string valueName in enumKey.GetValueNames())
                    {
                        string deviceId = enumKey.GetValue(valueName).ToString();
                        deviceId = deviceId.ToUpper();

                        if (m_senseList.Length == 0)
                        {
                            string keyPath = string.Format("SYSTEM\\CurrentControlset\\Enum\\{0}\\Device Parameters", deviceId);
                            using (RegistryKey deviceKey = baseKey.OpenSubKey(keyPath))
                            {
                                if (deviceKey != null)
                                {
                                    ports.Add(new ComportNameAndVidPid(deviceKey.GetValue("PortName").ToString(), deviceId));
                                }
                            }
                            continue;
                        }

                        foreach (UsbCdcVidPid vidPid in m_senseList)
                        {
                            // Example: a pair built from "1234" and "ABCD" gives the prefix
                            // "USB\VID_1234&PID_ABCD", which matches IDs such as
                            // "USB\VID_1234&PID_ABCD\...". Lowercase hex in a pair never matches
                            // the uppercased ID. A device that matches two pairs is added twice.
                            if (deviceId.StartsWith("USB\\" + vidPid.vidpid()))
                            {
                                string keyPath = string.Format("SYSTEM\\CurrentControlset\\Enum\\{0}\\Device Parameters", deviceId);
                                using (RegistryKey deviceKey = baseKey.OpenSubKey(keyPath))
                                {
                                    if (deviceKey != null)
                                    {
                                        ports.Add(new ComportNameAndVidPid(deviceKey.GetValue("PortName").ToString(), deviceId));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a usbser Enum key no ports are found, and an empty array is
                    // returned.
                    Console.WriteLine("key was NULL");
                }
            }
        }

        return ports.ToArray();
    }

    /// <summary>
    /// Pair of vendor and product ID strings, inserted exactly as given into the device-ID prefix.
    /// </summary>
    public class UsbCdcVidPid
    {
        public UsbCdcVidPid(string vendorId, string productId)
        {
            vid = vendorId;
            pid = productId;
        }

        public string vid { get; set; }
        public string pid { get; set; }

        public string vidpid()
        {
            return "VID_" + vid + "&PID_" + pid;
        }
    }

    /// <summary>
    /// Links a COM port name to the device instance ID it was found under.
    /// </summary>
    private class ComportNameAndVidPid
    {
        public string PortName { get; set; }
        public string VidPid { get; set; }

        public ComportNameAndVidPid()
        {
        }

        public ComportNameAndVidPid(string portName)
        {
            PortName = portName;
        }

        public ComportNameAndVidPid(string portName, string vidPid)
        {
            PortName = portName;
            VidPid = vidPid;
        }
    }
}
