using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Bootloader;
using DevComponents.DotNetBar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LID57x_ASCII_Bootloader.Tests
{
    /// <summary>
    /// The one thread on which every test that uses Windows Forms runs. Mono's Windows Forms posts
    /// its synchronization context's work (the background workers' completion, the WMI stand-in's
    /// events) to the first thread that used it, as a program's one UI thread.
    /// </summary>
    static class UiThread
    {
        private static BlockingCollection<Action> s_work = new BlockingCollection<Action>();
        private static Thread s_thread;

        public static void Run(Action test)
        {
            if (s_thread == null)
            {
                s_thread = new Thread(() =>
                {
                    foreach (Action work in s_work.GetConsumingEnumerable())
                    {
                        work();
                    }
                });
                s_thread.IsBackground = true;
                s_thread.SetApartmentState(ApartmentState.STA);
                s_thread.Start();
            }
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                s_work.Add(() =>
                {
                    try
                    {
                        test();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }

    static class TestFile
    {
        /// <summary>
        /// Writes the text to a new temporary file with the given extension and returns its path.
        /// </summary>
        public static string Write(string text, string extension)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            File.WriteAllText(path, text);
            return path;
        }
    }

    /// <summary>
    /// The device stand-in, plugged in from the test's folder for the length of a test.
    /// </summary>
    sealed class Device : IDisposable
    {
        private static int s_nextPort = 40;
        private Process m_process;

        public Device(params string[] args)
        {
            Port = "COM" + s_nextPort++;
            File.Delete(FlashPath);
            ProcessStartInfo start = new ProcessStartInfo("mono", "Device.exe --port " + Port + " " + string.Join(" ", args));
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            m_process = Process.Start(start);
            Assert.Contains("plugged in", m_process.StandardOutput.ReadLine());
            // Its report of each command is read on, so the pipe never fills.
            Thread reader = new Thread(() => m_process.StandardOutput.ReadToEnd());
            reader.IsBackground = true;
            reader.Start();
        }

        public string Port { get; private set; }

        /// <summary>
        /// Sends the device's process a signal: STOP keeps it from answering, CONT lets it go on.
        /// </summary>
        public void Signal(string name)
        {
            Process.Start("kill", "-" + name + " " + m_process.Id).WaitForExit();
        }

        private string FlashPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Port + ".flash"); }
        }

        public string[] Flash
        {
            get
            {
                return File.Exists(FlashPath) ? File.ReadAllLines(FlashPath) : null;
            }
        }

        /// <summary>
        /// Unplugs the device, as a kill does.
        /// </summary>
        public void Dispose()
        {
            if (!m_process.HasExited)
            {
                Signal("TERM");
                Signal("CONT");
                m_process.WaitForExit(10000);
            }
        }
    }

    /// <summary>
    /// The wizard's form as Program creates it, shown and pumped on the test's thread, with its
    /// serial ports' DataReceived raised as the launcher does, and its message boxes answered.
    /// </summary>
    sealed class Wizard : IDisposable
    {
        private static bool s_pumpStarted;
        private HashSet<Form> m_answered = new HashSet<Form>();
        private Thread m_answerer;
        private bool m_disposed;

        public Wizard()
        {
            m_answerer = new Thread(AnswerMessageBoxes);
            m_answerer.IsBackground = true;
            m_answerer.Start();
            Form = new frmAsciiBootloader();
            Form.Show();
            if (!s_pumpStarted)
            {
                Launcher.DataReceivedPump.Start();
                s_pumpStarted = true;
            }
            WaitFor(() => false, 300);
        }

        public frmAsciiBootloader Form { get; private set; }

        /// <summary>
        /// The texts of the message boxes shown so far.
        /// </summary>
        public List<string> Messages = new List<string>();

        /// <summary>
        /// The button each message box is answered with.
        /// </summary>
        public Func<string, DialogResult> Answer = text => DialogResult.Yes;

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The name of the page the wizard shows.
        /// </summary>
        public string PageName
        {
            get
            {
                WizardPage page = Form.Controls.Find("wizBootloader", false).Single().Controls.OfType<WizardPage>().SingleOrDefault(shown => shown.Visible);
                return page == null ? null : page.Name;
            }
        }

        public void Click(string buttonName)
        {
            Find<Button>(buttonName).PerformClick();
        }

        /// <summary>
        /// Raises an event of a control the way Windows Forms does, through its On method.
        /// </summary>
        public static void Raise(object target, string eventName, EventArgs e)
        {
            target.GetType().GetMethod("On" + eventName, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        /// <summary>
        /// Picks a file in the upgrade file dialog.
        /// </summary>
        public void PickFile(string path)
        {
            OpenFileDialog dialog = (OpenFileDialog)typeof(frmAsciiBootloader).GetField("openBootloaderFileDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
            dialog.FileName = path;
            Raise(dialog, "FileOk", new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Pumps the test thread's messages until the condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>
        /// Walks from the welcome page to the file page, with the device's version read.
        /// </summary>
        public void ReachFilePage()
        {
            Click("buttonNext");
            Assert.True(WaitFor(() => PageName == "wizPagSelecUpgradeFile"), "page: " + PageName + ", messages: " + string.Join("; ", Messages));
        }

        private void AnswerMessageBoxes()
        {
            Type messageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            FieldInfo text = messageBoxForm.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            while (!m_disposed)
            {
                try
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (box.GetType() == messageBoxForm && box.IsHandleCreated && box.Visible && m_answered.Add(box))
                        {
                            string message = (string)text.GetValue(box);
                            lock (Messages)
                            {
                                Messages.Add(message);
                            }
                            DialogResult answer = Answer(message);
                            box.BeginInvoke(new Action(() => box.DialogResult = answer));
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                }
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            ((UsbCdcCommunication)typeof(frmAsciiBootloader).GetField("m_usbCdc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form)).Stop();
            m_disposed = true;
            Form.Dispose();
            WaitFor(() => false, 200);
        }
    }
}
