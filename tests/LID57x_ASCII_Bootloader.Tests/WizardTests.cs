/*
 * Drives the bootloader wizard end to end. Each test builds a Wizard on the shared UI thread,
 * usually alongside a Device process on its own COM port. It clicks or raises events to move
 * through the pages, then checks the page name, label texts, message box texts and the lines the
 * device wrote to its flash file. The device is created before the wizard and disposed after it,
 * as the using order gives. Tests that need to wait poll with WaitFor, which pumps messages so the
 * background work can finish.
 */
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bootloader;
using Microsoft.Win32;
using Xunit;

namespace LID57x_ASCII_Bootloader.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// The first line is the version, which the page labels show as "DEA". The two data lines
        /// are exactly what the device's flash must hold after an upload.
        /// </summary>
        private const string Firmware = "0000DEA\n0A1B2C3D\n4E5F6071\n";

        [Fact]
        public void StartsOnTheWelcomePage()
        {
            UiThread.Run(() =>
            {
                using (Wizard wizard = new Wizard())
                {
                    Assert.Equal("wizPagWelcome", wizard.PageName);
                    Assert.Equal("Ascii Bootloader LoRa / USB HID V1.0.3", wizard.Form.Text);
                    Assert.Equal("Welcome to the LoRa / USB HID bootloader Wizard", wizard.Find<Label>("label1").Text);
                }
            });
        }

        [Fact]
        public void CancelAsksBeforeItCloses()
        {
            UiThread.Run(() =>
            {
                using (Wizard wizard = new Wizard())
                {
                    // With No, the quit question is the only message and the form stays open. Yes
                    // then closes it.
                    wizard.Answer = text => DialogResult.No;
                    wizard.Click("buttonCancel");
                    Assert.Equal(new[] { "Are you sure to quit the bootloader wizard?" }, wizard.Messages);
                    Assert.True(wizard.Form.Visible);

                    wizard.Answer = text => DialogResult.Yes;
                    wizard.Click("buttonCancel");
                    Assert.True(Wizard.WaitFor(() => !wizard.Form.Visible));
                }
            });
        }

        [Fact]
        public void ComRouteOpensThePickedPortAtThePickedRateAndUploads()
        {
            UiThread.Run(() =>
            {
                // The device misses the closing command once: the wizard sends it again on the COM port.
                using (Device device = new Device("--com", "--miss", "BD0000DEA"))
                using (Wizard wizard = new Wizard())
                {
                    wizard.Click("buttonNext");
                    Assert.Equal("wizPagCommunication", wizard.PageName);
                    ComboBox ports = wizard.Find<ComboBox>("cbComports");
                    // DropDown is raised to fill the port list. Each item is the port name, " | ",
                    // the friendly name and a trailing space.
                    Wizard.Raise(ports, "DropDown", System.EventArgs.Empty);
                    string item = device.Port + " | USB Serial Device ";
                    Assert.Contains(item, ports.Items.Cast<string>());

                    // The rate is set before the item is chosen. The asserts show that choosing
                    // the item opens the port at that rate and moves on to the file page.
                    wizard.Find<RadioButton>("rbBaud115200").Checked = true;
                    ports.SelectedItem = item;
                    SerialPort port = (SerialPort)typeof(frmAsciiBootloader).GetField("serialPortDrv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard.Form);
                    Assert.True(port.IsOpen);
                    Assert.Equal(115200, port.BaudRate);
                    Assert.True(Wizard.WaitFor(() => wizard.PageName == "wizPagSelecUpgradeFile"));

                    wizard.PickFile(TestFile.Write(Firmware, ".eDidHex"));
                    wizard.Click("buttonNext");
                    Assert.True(Wizard.WaitFor(() => wizard.PageName == "wizPagBootloadCompleted"), string.Join("; ", wizard.Messages));
                    // The device drops the closing command once (--miss), yet both data lines
                    // still reach the flash.
                    Assert.Equal(new[] { "0A1B2C3D", "4E5F6071" }, device.Flash);
                }
            });
        }

        [Fact]
        public void APortThatCannotBeOpenedGivesAnError()
        {
            UiThread.Run(() =>
            {
                // A registry entry with this friendly name puts COM99 in the list even though no
                // such port can be opened. The finally block removes it so later tests do not see
                // it.
                using (RegistryKey ghost = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Enum\\ACPI\\PNP0501\\GHOST"))
                {
                    ghost.SetValue("FriendlyName", "Ghost Port (COM99)");
                    ghost.Flush();
                }
                try
                {
                    using (Wizard wizard = new Wizard())
                    {
                        wizard.Click("buttonNext");
                        ComboBox ports = wizard.Find<ComboBox>("cbComports");
                        Wizard.Raise(ports, "DropDown", System.EventArgs.Empty);
                        ports.SelectedItem = "COM99 | Ghost Port ";
                        // The error message begins with the chosen item's text. The wizard must
                        // then stay on the communication page for 500 ms.
                        Assert.StartsWith("Error while opening comport: COM99 | Ghost Port ", wizard.Messages.Single());
                        Assert.False(Wizard.WaitFor(() => wizard.PageName != "wizPagCommunication", 500));
                    }
                }
                finally
                {
                    Registry.LocalMachine.DeleteSubKeyTree("SYSTEM\\CurrentControlSet\\Enum\\ACPI\\PNP0501\\GHOST");
                }
            });
        }

        [Fact]
        public void UsbRouteReadsTheVersionAndUploadsTheFile()
        {
            UiThread.Run(() =>
            {
                // The device's answers come a character at a time.
                using (Device device = new Device("--version", "0000DE9", "--pace", "20"))
                using (Wizard wizard = new Wizard())
                {
                    wizard.ReachFilePage();
                    // With version "0000DE9", the label names the LoRa module and shows the last
                    // three characters. The device sends its answers in 20 ms steps (--pace 20).
                    Assert.Equal("Firmware version in LoRa module: DE9", wizard.Find<Label>("lblCurrentVersion").Text);

                    wizard.PickFile(TestFile.Write(Firmware, ".eDidHex"));
                    // Picking a valid file alone moves the wizard on, showing the current version
                    // and the version after upload side by side.
                    Assert.Equal("wizPagProceedUpdate", wizard.PageName);
                    Assert.Equal("DE9", wizard.Find<Label>("lblCurrentFirmware").Text);
                    Assert.Equal("DEA", wizard.Find<Label>("lblFirmwareVersionAfterUpload").Text);

                    wizard.Click("buttonNext");
                    Assert.True(Wizard.WaitFor(() => wizard.PageName == "wizPagBootloadCompleted"), string.Join("; ", wizard.Messages));
                    Assert.Equal(new[] { "0A1B2C3D", "4E5F6071" }, device.Flash);
                    wizard.Click("buttonFinish");
                    Assert.True(Wizard.WaitFor(() => !wizard.Form.Visible));
                    // A full upload and finish raise no message box at all.
                    Assert.Empty(wizard.Messages);
                }
            });
        }

        [Fact]
        public void NoAnswerToTheVersionRequestOffersRetry()
        {
            UiThread.Run(() =>
            {
                using (Device device = new Device("--version", "4200DE9"))
                using (Wizard wizard = new Wizard())
                {
                    // The device is paused before the version request, so the request times out.
                    // The answer handler resumes it and picks Retry, so the next request gets an
                    // answer.
                    device.Signal("STOP");
                    wizard.Answer = text =>
                    {
                        device.Signal("CONT");
                        return DialogResult.Retry;
                    };
                    wizard.ReachFilePage();
                    Assert.Equal(new[] { "Timeout on receiving version string, please check the USB connection and driver" }, wizard.Messages);
                    // The late answer to the first request comes in beside the answer to the retry.
                    Assert.StartsWith("Firmware version in LoRa module: DE9", wizard.Find<Label>("lblCurrentVersion").Text);
                    // The label starts with the version and ends with " Bootmode", as both answers
                    // are shown.
                    Assert.EndsWith(" Bootmode", wizard.Find<Label>("lblCurrentVersion").Text);
                }
            });
        }

        [Fact]
        public void ARefusedLineStopsTheUploadOnTheBootloadPage()
        {
            UiThread.Run(() =>
            {
                using (Device device = new Device())
                using (Wizard wizard = new Wizard())
                {
                    wizard.ReachFilePage();
                    // The device refuses the "XYZ1" line. The upload stops there, so only the
                    // first data line reaches the flash and the last one is never sent.
                    wizard.PickFile(TestFile.Write("0000DEA\n0A1B2C3D\nXYZ1\n4E5F6071\n", ".eDidHex"));
                    wizard.Click("buttonNext");
                    Assert.True(Wizard.WaitFor(() => wizard.Messages.Count > 0));
                    Assert.Equal(new[] { "Error while sending *.eDidHex file" }, wizard.Messages);
                    // After the error, the wizard must stay on the bootload page for a full
                    // second.
                    Assert.False(Wizard.WaitFor(() => wizard.PageName != "wizPagBootload", 1000));
                    Assert.Equal(new[] { "0A1B2C3D" }, device.Flash);
                }
            });
        }

        [Fact]
        public void OnTheFilePageAnUnreadableFileIsRefusedAndCancelStillAsks()
        {
            UiThread.Run(() =>
            {
                using (Device device = new Device("--version", "0001DE9"))
                using (Wizard wizard = new Wizard())
                {
                    wizard.ReachFilePage();
                    // A version starting "0001" names the keyboard module, where "0000" names the
                    // LoRa module.
                    Assert.Equal("Firmware version in keyboard module: DE9", wizard.Find<Label>("lblCurrentVersion").Text);
                    // A first line of three characters makes the file unreadable, so the wizard
                    // reports the error and stays on the file page.
                    wizard.PickFile(TestFile.Write("DEA\n0A1B2C3D\n", ".eDidHex"));
                    Assert.Equal(new[] { "Error while opening EncDidHex" }, wizard.Messages);
                    Assert.Equal("wizPagSelecUpgradeFile", wizard.PageName);

                    wizard.Answer = text => DialogResult.No;
                    wizard.Click("buttonCancel");
                    // Last() is used because Messages already holds the file error shown before
                    // the quit question.
                    Assert.Equal("Are you sure to quit the bootloader wizard?", wizard.Messages.Last());
                    Assert.True(wizard.Form.Visible);
                }
            });
        }

        [Fact]
        public void TheHiddenLabelSequenceMovesTheWizardOn()
        {
            UiThread.Run(() =>
            {
                using (Wizard wizard = new Wizard())
                {
                    // Clicking the three hidden labels in this order leaves the welcome page as it
                    // was. The next wizard clicks labelX4, labelX5, labelX6 and is expected to
                    // reach the communication page.
                    foreach (string label in new[] { "labelX5", "labelX4", "labelX6" })
                    {
                        Wizard.Raise(wizard.Find<Label>(label), "Click", System.EventArgs.Empty);
                    }
                    Assert.Equal("wizPagWelcome", wizard.PageName);
                }
                using (Wizard wizard = new Wizard())
                {
                    foreach (string label in new[] { "labelX4", "labelX5", "labelX6" })
                    {
                        Wizard.Raise(wizard.Find<Label>(label), "Click", System.EventArgs.Empty);
                    }
                    Assert.Equal("wizPagCommunication", wizard.PageName);
                }
            });
        }
    }
}
