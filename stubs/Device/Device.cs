// Stand-in for the device that the wizard upgrades, and its serial link. It makes a pseudo-terminal
// with a link COMn to it in the current folder, and plugs in as Windows lists it in the registry:
// a usbser device (or, with --com, a plain COM port). It answers the bootloader's protocol:
//   V\r          -> V<version>\rOK\r
//   BC\r         -> BCOK\r      (erases its flash)
//   BD<version>\r -> BDOK\r     (the next V reports <version>)
//   a data line  -> :OK\r       (kept in its flash file), or NO\r if it is not an even number of hex digits
//   other        -> NO\r
// Commands end in \r; a data line ends in \n or when the line goes quiet. Ctrl+C or a kill unplugs it.
// --miss <line> leaves the first such command or data line unanswered, as if the line lost it;
// --pace <ms> waits that long between the characters of each answer, as a slow line delivers them.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;

namespace Device
{
    static class Program
    {
        private const string EnumPath = "SYSTEM\\CurrentControlSet\\Enum\\";
        private const string UsbserPath = "SYSTEM\\CurrentControlSet\\Services\\usbser\\Enum";

        private static string m_port = "COM7";
        private static string m_deviceId;
        private static string m_usbserValue;            //!< the value under usbser\Enum that lists it, or null
        private static string m_version = "0000DE9";
        private static string m_flashFile;
        private static string m_miss;                   //!< the command or data line left unanswered once, or null
        private static int m_paceMs;                    //!< the pause between the characters of an answer

        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        static int Main(string[] args)
        {
            string vid = "0483", pid = "5740", name = "USB Serial Device";
            bool plainComPort = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--vid": vid = args[++i]; break;
                    case "--pid": pid = args[++i]; break;
                    case "--version": m_version = args[++i]; break;
                    case "--port": m_port = args[++i]; break;
                    case "--name": name = args[++i]; break;
                    case "--com": plainComPort = true; break;
                    case "--miss": m_miss = args[++i]; break;
                    case "--pace": m_paceMs = int.Parse(args[++i]); break;
                    default:
                        Console.Error.WriteLine("usage: Device.exe [--vid 0483] [--pid 5740] [--version 0000DE9] [--port COM7] [--name \"USB Serial Device\"] [--com] [--miss line] [--pace ms]");
                        return 2;
                }
            }
            m_deviceId = string.Format("USB\\VID_{0}&PID_{1}\\{2}", vid, pid, "STANDIN" + m_port);
            m_flashFile = m_port + ".flash";

            // The pty: the device holds both ends, so the link stays readable while the program
            // closes and reopens the port.
            int master = posix_openpt(0x102);       // O_RDWR | O_NOCTTY
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                Console.Error.WriteLine("cannot make a pseudo-terminal");
                return 1;
            }
            string slavePath = Marshal.PtrToStringAnsi(ptsname(master));
            int slave = open(slavePath, 0x102);
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            tcgetattr(master, termios);
            cfmakeraw(termios);
            tcsetattr(master, 0, termios);

            File.Delete(m_port);
            Syscall.symlink(slavePath, m_port);
            PlugIn(name, plainComPort);
            Console.WriteLine("{0} plugged in as {1} ({2}), version {3}, flash {4}", m_deviceId, m_port, slavePath, m_version, m_flashFile);

            Thread unplug = new Thread(delegate ()
            {
                UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
                Unplug();
                Environment.Exit(0);
            });
            unplug.IsBackground = true;
            unplug.Start();

            Serve(master);
            return 0;
        }

        /// <summary>
        /// Reads commands and data lines from the pty and answers each.
        /// </summary>
        private static void Serve(int master)
        {
            Pollfd[] poll = { new Pollfd { fd = master, events = PollEvents.POLLIN } };
            StringBuilder line = new StringBuilder();
            byte[] buffer = new byte[4096];
            while (true)
            {
                if (Syscall.poll(poll, 1, 100) <= 0)
                {
                    // The line went quiet: what came is a data line without terminator.
                    if (line.Length > 0)
                    {
                        Answer(master, line.ToString(), false);
                        line.Clear();
                    }
                    continue;
                }
                long count = (long)read(master, buffer, (IntPtr)buffer.Length);
                if (count <= 0)
                {
                    Thread.Sleep(100);
                    continue;
                }
                foreach (char ch in Encoding.ASCII.GetString(buffer, 0, (int)count))
                {
                    if (ch == '\r' || ch == '\n')
                    {
                        if (line.Length > 0)
                        {
                            Answer(master, line.ToString(), ch == '\r');
                        }
                        line.Clear();
                    }
                    else
                    {
                        line.Append(ch);
                    }
                }
            }
        }

        private static void Answer(int master, string line, bool isCommand)
        {
            string answer;
            if (line == m_miss)
            {
                m_miss = null;
                Console.WriteLine("{0} -> (missed)", line);
                return;
            }
            if (isCommand && line == "V")
            {
                answer = "V" + m_version + "\rOK\r";
            }
            else if (isCommand && line == "BC")
            {
                File.WriteAllText(m_flashFile, "");
                answer = "BCOK\r";
            }
            else if (isCommand && line.StartsWith("BD") && line.Length > 2)
            {
                m_version = line.Substring(2);
                answer = "BDOK\r";
            }
            else if (!isCommand && line.Length % 2 == 0 && line.All(Uri.IsHexDigit))
            {
                File.AppendAllText(m_flashFile, line + "\n");
                answer = ":OK\r";
            }
            else
            {
                answer = "NO\r";
            }
            Console.WriteLine("{0} -> {1}", line, answer.Replace("\r", "\\r"));
            foreach (byte[] bytes in m_paceMs > 0 ? answer.Select(ch => new[] { (byte)ch }) : new[] { Encoding.ASCII.GetBytes(answer) })
            {
                Thread.Sleep(m_paceMs);
                write(master, bytes, (IntPtr)bytes.Length);
            }
        }

        /// <summary>
        /// Registers the device as Windows would list it.
        /// </summary>
        private static void PlugIn(string name, bool plainComPort)
        {
            using (RegistryKey device = Registry.LocalMachine.CreateSubKey(EnumPath + m_deviceId))
            using (RegistryKey parameters = device.CreateSubKey("Device Parameters"))
            {
                device.SetValue("FriendlyName", string.Format("{0} ({1})", name, m_port));
                parameters.SetValue("PortName", m_port);
                parameters.Flush();
                device.Flush();
            }
            if (!plainComPort)
            {
                using (RegistryKey usbser = Registry.LocalMachine.CreateSubKey(UsbserPath))
                {
                    int index = 0;
                    while (usbser.GetValue(index.ToString()) != null)
                    {
                        index++;
                    }
                    m_usbserValue = index.ToString();
                    usbser.SetValue(m_usbserValue, m_deviceId);
                    usbser.Flush();
                }
            }
        }

        /// <summary>
        /// Removes the link, so the port is gone, then what PlugIn registered.
        /// </summary>
        private static void Unplug()
        {
            File.Delete(m_port);
            if (m_usbserValue != null)
            {
                using (RegistryKey usbser = Registry.LocalMachine.OpenSubKey(UsbserPath, true))
                {
                    usbser.DeleteValue(m_usbserValue, false);
                    usbser.Flush();
                }
            }
            Registry.LocalMachine.DeleteSubKeyTree(EnumPath + m_deviceId, false);
            Console.WriteLine("{0} unplugged", m_deviceId);
        }
    }
}
