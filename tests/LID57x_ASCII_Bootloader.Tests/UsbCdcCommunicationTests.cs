using System.Collections.Generic;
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
                using (Device other = new Device("--vid", "1234", "--pid", "5678"))
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    UsbCdcCommunication usb = new UsbCdcCommunication(new List<UsbCdcCommunication.UsbCdcVidPid> { new UsbCdcCommunication.UsbCdcVidPid("0483", "5740"), new UsbCdcCommunication.UsbCdcVidPid("306A", "4002") });
                    List<string> added = new List<string>();
                    bool noDevice = false;
                    usb.OnAddCdcDevice += (count, names) => added.Add(count + " " + string.Join(",", names));
                    usb.OnNoCdcDevice += () => noDevice = true;
                    usb.Start();
                    try
                    {
                        Assert.Equal(new[] { "1 " + supported.Port }, added);
                        usb.SendData("0A1B");
                        Assert.True(Wizard.WaitFor(() => supported.Flash != null && supported.Flash.Length > 0));
                        Assert.Equal(new[] { "0A1B" }, supported.Flash);
                        Assert.Null(other.Flash);

                        supported.Dispose();
                        Assert.True(Wizard.WaitFor(() => noDevice));
                    }
                    finally
                    {
                        usb.Stop();
                    }
                }
            });
        }
    }
}
