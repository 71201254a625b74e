/*
 * Checks that UsbCdcCommunication reports only devices whose VID and PID are in its list, notices
 * when they are unplugged, and sends data to the ones still tracked. Three devices are started:
 * two match the list, one does not. The add, remove and no-device events write into local lists
 * and a flag, which the test then polls with WaitFor while it pumps messages. A Windows Forms
 * synchronization context is installed before the object is built.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LID57x_ASCII_Bootloader.Tests
{
    public class UsbCdcCommunicationTests
    {
        [Fact]
        public void TracksOnlySupportedDevicesAndReportsTheirUnplugging()
        {
            UiThread.Run(() =>
            {
                using (Device supported = new Device("--vid", "306A", "--pid", "4002"))
                using (Device second = new Device("--vid", "0483", "--pid", "5740"))
                using (Device other = new Device("--vid", "1234", "--pid", "5678"))
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    UsbCdcCommunication usb = new UsbCdcCommunication(new List<UsbCdcCommunication.UsbCdcVidPid> { new UsbCdcCommunication.UsbCdcVidPid("0483", "5740"), new UsbCdcCommunication.UsbCdcVidPid("306A", "4002") });
                    List<string> added = new List<string>();
                    List<string> removed = new List<string>();
                    bool noDevice = false;
                    usb.OnAddCdcDevice += (count, names) => added.Add(count + " " + string.Join(",", names));
                    usb.OnRemoveCdcDevice += (count, names) => removed.Add(count + " " + string.Join(",", names));
                    usb.OnNoCdcDevice += () => noDevice = true;
                    usb.Start();
                    try
                    {
                        // Start is expected to raise a single add event: the count, a space, then
                        // the comma-joined port names. Both sides are sorted, so discovery order
                        // does not matter.
                        string[] plugged = added.Single().Split(' ');
                        Assert.Equal("2", plugged[0]);
                        Assert.Equal(new[] { supported.Port, second.Port }.OrderBy(name => name), plugged[1].Split(',').OrderBy(name => name));

                        // Unplugging one of the two leaves the other tracked.
                        supported.Dispose();
                        // Waiting on either event means a wrongly raised no-device fails the next
                        // assert instead of timing out here.
                        Assert.True(Wizard.WaitFor(() => removed.Count > 0 || noDevice));
                        Assert.Equal(new[] { "1 " + supported.Port }, removed);
                        // The data must reach only the matching device still plugged in. The
                        // unlisted device never gets a flash file.
                        usb.SendData("0A1B");
                        Assert.True(Wizard.WaitFor(() => second.Flash != null && second.Flash.Length > 0));
                        Assert.Equal(new[] { "0A1B" }, second.Flash);
                        Assert.Null(other.Flash);

                        second.Dispose();
                        Assert.True(Wizard.WaitFor(() => noDevice));
                    }
                    finally
                    {
                        // Stop runs in finally, so the watcher ends even when an assert fails.
                        usb.Stop();
                    }
                }
            });
        }
    }
}
