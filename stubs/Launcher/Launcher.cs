// Stand-in for Windows' serial driver events: Mono's SerialPort never raises DataReceived on Linux.
// The launcher runs the real program's Main and, beside it, raises DataReceived (through Mono's
// internal OnDataReceived) for every open SerialPort that the program's open forms hold while bytes
// wait to be read, on a thread of its own as Windows' driver does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Launcher
{
    public static class DataReceivedPump
    {
        private static readonly MethodInfo s_onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly ConstructorInfo s_argsConstructor = typeof(SerialDataReceivedEventArgs).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialData) }, null);

        public static void Start()
        {
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        private static void Run()
        {
            while (true)
            {
                try
                {
                    foreach (SerialPort port in OpenPorts())
                    {
                        if (port.IsOpen && port.BytesToRead > 0)
                        {
                            s_onDataReceived.Invoke(port, new[] { s_argsConstructor.Invoke(new object[] { SerialData.Chars }) });
                        }
                    }
                }
                catch (Exception)
                {
                    // A form or port changed while it was looked at; the next pass sees it again.
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The SerialPorts held in the fields of the open forms, and of the objects of the program's
        /// own classes that those fields hold, also inside collections.
        /// </summary>
        private static List<SerialPort> OpenPorts()
        {
            List<SerialPort> ports = new List<SerialPort>();
            HashSet<object> seen = new HashSet<object>();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                Collect(form, form.GetType().Assembly, ports, seen);
            }
            return ports;
        }

        private static void Collect(object item, Assembly program, List<SerialPort> ports, HashSet<object> seen)
        {
            if (item is SerialPort)
            {
                ports.Add((SerialPort)item);
            }
            else if (item is IEnumerable && !(item is string))
            {
                foreach (object element in ((IEnumerable)item).Cast<object>().ToArray())
                {
                    Collect(element, program, ports, seen);
                }
            }
            else if (item != null && item.GetType().Assembly == program && seen.Add(item))
            {
                foreach (FieldInfo field in item.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    Collect(field.GetValue(item), program, ports, seen);
                }
            }
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            DataReceivedPump.Start();
            Assembly.Load("LID57x_ASCII_Bootloader").EntryPoint.Invoke(null, null);
        }
    }
}
