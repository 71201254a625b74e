using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;
using System.Diagnostics;

namespace Bootloader
{
    public partial class frmAsciiBootloader : Office2007Form
    {
        /// <summary>
        /// State machine item for testing communication
        /// </summary>
        private enum TEST_COMMUNICATION_STATEMACHINE
        {
            TEST_AND_OPEN_COMPORT,
            SEND_SETT_MODE_REQUEST,
            WAIT_RECEIVE_SET_MODE_REQUEST,
            SEND_VERSION_REQUEST,
            WAIT_RECEIVE_VERSION_REQUEST,
            VERSION_RECEIVED,
            VERSION_OK,
            SERIAL_NUMBER_RECEIVED,
            DONE,
            ERROR
        };
        /// <summary>
        /// State machine item for bootloading device
        /// </summary>
        private enum BOOTLOADER_STATEMACHINE
        {
            INIT_BOOTLOAD,
            WAIT_INIT_BOOTLOAD,
            SEND_LINE,
            WAIT_LINE_RESPONSE,
            CHECK_SEND_NEXT,
            SEND_END_BOOTMODE,
            WAIT_END_BOOTMODE,
            SEND_CONFIG,
            WAIT_SEND_CONFIG_RESPONSE,
            WAIT_RECEIVE_UPGRADE_COMMAND,
            WAIT_COMMAND_SUM_COMMAND,
            WAIT_DATE_TIME_COMMAND,
            TIMEOUT,
            ERROR
        }
        /// <summary>
        /// Delegate used to encapsulate a method that has 0 parameters
        /// </summary>
        delegate void SetCursor();

        /// <summary>
        /// Entries are compared with Contains against the whole version string, not tested for
        /// equality.
        /// </summary>
        private string[] m_supportedHardwareVersions = new string[]
        {
            "LID-BLE-UACL",
            "LID-BLE-UART",
            "Boot",
            "00000",
            "00001",
            "00002",
            "00003",
            "42001",
            "42002",
            "42003",
            "DF0",
            "DEF",
            "DEE",
            "DED",
            "DEC",
            "DEB",
            "DEA",
            "DE9",
            "DE8",
            "DE7",
            "DE6",
            "DE5",
            "DE4",
            "DE3",
            "DE2",
            "DE1"
        };  //!< this list contains the supported firmware versions.
        private char m_minimumMajorVersion = '0';         //!< this variable contains the minimum supported major revision.
        private char m_maximumMajorVersion = '1';         //!< this variable contains the maximum supported major revision.
        private string m_labelOrder = "";                 //!< this variable is used as secret entry to reprogram all firmware even with different functionality

        /// <summary>
        /// Constructor, initializes the USB CDC communication
        /// </summary>
        public frmAsciiBootloader()
        {
            InitializeComponent();
            List<UsbCdcCommunication.UsbCdcVidPid> supportedDevices = new List<UsbCdcCommunication.UsbCdcVidPid>();
            // Only devices matching these VID/PID pairs are given to the USB CDC class.
            supportedDevices.Add(new UsbCdcCommunication.UsbCdcVidPid("0483", "5740"));    //!< the first is the USB VID and the second is the USB PID of the target device.
            supportedDevices.Add(new UsbCdcCommunication.UsbCdcVidPid("306A", "4000"));    //!< the first is the USB VID and the second is the USB PID of the target device.
            supportedDevices.Add(new UsbCdcCommunication.UsbCdcVidPid("306A", "4002"));    //!< the first is the USB VID and the second is the USB PID of the target device.

            m_usbCdc = new UsbCdcCommunication(supportedDevices);
            // The handlers are attached before Start, so every device event raised from Start
            // onward reaches them.
            m_usbCdc.OnDataReceived += new UsbCdcCommunication.DataReceived(m_usbCdc_OnDataReceived);
            m_usbCdc.OnAddCdcDevice += new UsbCdcCommunication.AddCdcDevice(m_usbCdc_OnAddCdcDevice);
            m_usbCdc.OnRemoveCdcDevice += new UsbCdcCommunication.RemoveCdcDevice(m_usbCdc_OnRemoveCdcDevice);
            m_usbCdc.OnNoCdcDevice += new UsbCdcCommunication.NoCdcDevice(m_usbCdc_OnNoCdcDevice);
            m_usbCdc.Start();
        }

        /// <summary>
        /// this method gets called when the last connected device gets disconnected.
        /// </summary>
        void m_usbCdc_OnNoCdcDevice()
        {
            // This only fires after a device had been seen, so starting with no device attached
            // does not close the wizard.
            if (m_deviceConnected)
            {
                MessageBox.Show("The target device was disconnected. Please reconnect and start the wizard again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// this method gets called when a CDC device gets removed, and there are still other CDC devices connected
        /// </summary>
        /// <param name="numberOfDevices">number of connected CDC devices</param>
        /// <param name="removedPortNames">a list of removed port names</param>
        void m_usbCdc_OnRemoveCdcDevice(int numberOfDevices, string[] removedPortNames)
        {
            // Any removal while devices remain still ends the wizard, because the upload must not
            // switch to another unit.
            MessageBox.Show("The target device was disconnected. Please reconnect and start the wizard again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
        }

        /// <summary>
        /// this method gets called when a new CDC device is added
        /// </summary>
        /// <param name="numberOfDevices">number of connected CDC devices</param>
        /// <param name="lastAddedPortNames">a list containing the last added port names</param>
        void m_usbCdc_OnAddCdcDevice(int numberOfDevices, string[] lastAddedPortNames)
        {
            // More than one unit ends the wizard. Exactly one marks the device as connected, and
            // zero leaves the flag as it was.
            if (numberOfDevices > 1)
            {
                m_deviceConnected = false;      //!< there are more than 1 devices connected
                MessageBox.Show("You can only upgrade 1 unit at a time. Please connect just one unit and restart the wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            else if (numberOfDevices == 1)
            {
                m_deviceConnected = true;
            }
        }

        /// <summary>
        /// this method gets called when data is received
        /// </summary>
        void m_usbCdc_OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The received text is appended to the shared buffer. The state machines clear it
            // before each command and take it over from the worker thread.
            lock (m_receivedDataLock)
            {
                m_receivedData += ((SerialPort)sender).ReadExisting();
            }
        }

        /// <summary>
        /// this method gets called when data is received from the serial port driver
        /// </summary>
        void serialPortDrv_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Serial port replies go into the same buffer as USB replies, so both state machines
            // read one source.
            lock (m_receivedDataLock)
            {
                m_receivedData += serialPortDrv.ReadExisting();
            }
        }

        /// <summary>
        /// indicates that the hidden label sequence was entered
        /// </summary>
        private bool m_paasei = false;

        /// <summary>
        /// When true, FormClosing closes without asking for confirmation.
        /// </summary>
        private bool m_Error;                                                   //!< thos variable indicates an error, this will prevent an infinite loop
        private EncDidHex m_EncDidHexFileHandle;                                        //!< handle to the .eDidHex file
        private UsbCdcCommunication m_usbCdc;                                   //!< handle to USB CDC communication class
        private bool m_deviceConnected = false;                                 //!< indicates if the device is connected
        private string m_receivedData = "";                                     //!< variable used to check received data during firmware upload
        private object m_receivedDataLock = new object();                       //!< guards m_receivedData between the receive handlers and the workers
        private Timer checkDeviceConnected;                                     //!< this timer is used to check if the device is connected. it is started when the wizardpage gets loaded
        /// <summary>
        /// This is set only when the device confirmed the closing command. It decides whether the
        /// wizard moves to the completion page.
        /// </summary>
        private bool done = false;                                              //!< this variable indicates if the bootload was done
        #region Wizardpage: init
        /// <summary>
        /// handle wizard pages while switching
        /// </summary>
        private void wizPagCommunication_AfterPageDisplayed(object sender, WizardPageChangeEventArgs e)
        {
            checkDeviceConnected = new Timer();
            // The device state is polled every 200 ms while the communication page is shown.
            checkDeviceConnected.Interval = 200;
            checkDeviceConnected.Tick += new EventHandler(checkDeviceConnected_Tick);
            checkDeviceConnected.Start();
        }

        /// <summary>
        /// this method checks if the LoRa / USB HID device is connected
        /// </summary>
        void checkDeviceConnected_Tick(object sender, EventArgs e)
        {
            // Whichever transport is ready first, a USB device or an opened COM port, stops the
            // poll and moves the wizard on.
            if (m_deviceConnected)
            {
                checkDeviceConnected.Stop();
                wizPagCommunication.NextButtonEnabled = eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
            if (serialPortDrv.IsOpen)
            {
                checkDeviceConnected.Stop();
                wizPagCommunication.NextButtonEnabled = eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
        }
        #endregion
        #region Wizardpage: test communication
        /// <summary>
        /// handle wizard page changes
        /// </summary>
        private void wizBootloader_WizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
        {
            if (e.OldPage == wizPagWelcome)
            {
                // With a USB device already found, the COM port page is skipped and the wizard
                // goes straight to the communication test.
                if (m_deviceConnected)
                {
                    e.NewPage = wizPagTestCommunication;
                }
            }
            else if (e.OldPage == wizPagSelecUpgradeFile && e.PageChangeSource == eWizardPageChangeSource.NextButton)
            {
                e.NewPage = wizPagProceedUpdate;
            }
        }
        /// <summary>
        /// test communication and read firmware version in LoRa / USB HID device
        /// </summary>
        private void bgwTestCommuncation_DoWork(object sender, DoWorkEventArgs e)
        {
            TEST_COMMUNICATION_STATEMACHINE m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;                //!< variable with the current state of the communication test
            string receivedData = "";                                     //!< variable to check data received through COM port
            string bootloaderVersion = "";                                //!< variable to check if bootloader version was read ok, otherwise show error.
            string sqtpNumber = "";
            Stopwatch m_stopWatch = new Stopwatch();

            //!< as long as the communication was not completed
            while ((!bgwTestCommuncation.CancellationPending) &&
                   ((m_testCommunicationState != TEST_COMMUNICATION_STATEMACHINE.ERROR) && (m_testCommunicationState != TEST_COMMUNICATION_STATEMACHINE.DONE)))
            {
                // What came since the last pass is moved to the local buffer.
                lock (m_receivedDataLock)
                {
                    receivedData += m_receivedData;
                    m_receivedData = "";
                }

                switch (m_testCommunicationState)
                {
                    case TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT:

                        //!< try to send the software version command to the selected COM port.
                        bgwTestCommuncation.ReportProgress(10);

                        // The test goes straight to the version request. The set-mode states are
                        // not entered from here.
                        m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.SEND_VERSION_REQUEST;     //!< change state to send get version request
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.SEND_SETT_MODE_REQUEST:
                        //!< we just start a new communicationn cycle
                        receivedData = "";
                        m_receivedData = "";

                        m_stopWatch.Reset();
                        m_stopWatch.Start();

                        bgwTestCommuncation.ReportProgress(20);
                        m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.WAIT_RECEIVE_SET_MODE_REQUEST;     //!< change state to send get version request
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.WAIT_RECEIVE_SET_MODE_REQUEST:
                        //!< we wait to receive the set mode.. because we are still in enduser, we check on first letter to be a S
                        if (receivedData.Length > 0 && receivedData.Contains("\r"))
                        {
                            //!< we read the OK after bootmode
                            if (receivedData[0] == 'S')
                            {
                                bootloaderVersion = receivedData.Substring(1).Replace("OK\r", "");
                                bgwTestCommuncation.ReportProgress(80);
                                m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.SEND_VERSION_REQUEST;   //!< changed state into bootmode, now ready to get version
                            }
                            else
                            {
                                receivedData = receivedData.Substring(1);
                            }
                        }
                        else
                        {
                            // After 500 ms without a reply line, the user chooses between retrying
                            // and quitting. The RetryCancel dialog only returns Retry or Cancel.
                            if (m_stopWatch.ElapsedMilliseconds > 500)
                            {
                                m_stopWatch.Stop();
                                DialogResult result = MessageBox.Show("Timeout on receiving version string, please check the COM connection and driver", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                                switch (result)
                                {
                                    case DialogResult.Cancel:
                                        // m_Error is set before exiting so that FormClosing does
                                        // not ask for confirmation.
                                        m_Error = true;
                                        bgwTestCommuncation.CancelAsync();
                                        Application.Exit();
                                        break;

                                    case DialogResult.Retry:
                                        m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                        break;

                                    case DialogResult.Abort:
                                    default:
                                        bgwTestCommuncation.CancelAsync();
                                        this.Close();
                                        break;
                                }


                            }
                        }
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.SEND_VERSION_REQUEST:
                        //!< we just start a new communicationn cycle
                        receivedData = "";
                        m_receivedData = "";

                        // USB is used when a device is connected; otherwise the opened COM port is
                        // used. If neither is available nothing is sent, and the wait times out
                        // after 500 ms.
                        if (m_deviceConnected)
                        {
                            m_usbCdc.SendData("V\r");
                        }
                        else if (serialPortDrv.IsOpen)
                        {
                            serialPortDrv.Write("V\r");
                        }

                        m_stopWatch.Reset();
                        m_stopWatch.Start();

                        bgwTestCommuncation.ReportProgress(40);
                        m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.WAIT_RECEIVE_VERSION_REQUEST;     //!< change state to send get version request
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.WAIT_RECEIVE_VERSION_REQUEST:
                        //!< we wait to receive the version string.
                        if (receivedData.Length > 0 && receivedData.Contains("\r"))
                        {
                            // Leading characters are dropped one per pass until the buffer starts
                            // with 'V'. This way noise received before the version reply is
                            // skipped.
                            if (receivedData[0] == 'V')
                            {
                                // The leading 'V', every carriage return and every "OK" are
                                // removed. For example, "VABCD1234\rOK" becomes "ABCD1234".
                                bootloaderVersion = receivedData.Substring(1).Replace("\r", "").Replace("OK", "");
                                bgwTestCommuncation.ReportProgress(80);
                                m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.VERSION_RECEIVED;     //!< we are ready to check the version number
                            }
                            else
                            {
                                receivedData = receivedData.Substring(1);
                            }
                        }
                        else
                        {
                            if (m_stopWatch.ElapsedMilliseconds > 500)
                            {
                                m_stopWatch.Stop();
                                DialogResult result = MessageBox.Show("Timeout on receiving version string, please check the USB connection and driver", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                                switch (result)
                                {
                                    case DialogResult.Cancel:
                                        // m_Error is set before exiting so that FormClosing does
                                        // not ask for confirmation.
                                        m_Error = true;
                                        bgwTestCommuncation.CancelAsync();
                                        Application.Exit();
                                        break;

                                    case DialogResult.Retry:
                                        // Retry goes back to the first state, which sends "V\r"
                                        // again with fresh buffers and a fresh 500 ms timeout.
                                        m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                        break;

                                    case DialogResult.Abort:
                                    default:
                                        bgwTestCommuncation.CancelAsync();
                                        this.Close();
                                        break;
                                }


                            }
                        }

                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.VERSION_RECEIVED:
                        //!< if "00" is in the minor version number, it can be programmed with a upgrade key.
                        if (bootloaderVersion.Substring(2, 2).Contains("00"))
                        {
                            //!< if a bootloaded error accured, it will not boot application, but bootloader  
                            if (bootloaderVersion.Substring(0, 2).Contains("42"))
                            {
                                /****************************
                                 * send text to labels in thread. 
                                 * **************************/
                                BeginInvoke(new Action(() => lblCurrentFirmware.Text = bootloaderVersion.Substring(4)));
                                BeginInvoke(new Action(() => lblCurrentVersion.Text = "Firmware version in LoRa module: " + bootloaderVersion.Substring(4) + " Bootmode"));
                            }
                            else
                            {
                                /****************************
                                 * send text to labels in thread. 
                                 * **************************/
                                BeginInvoke(new Action(() => lblCurrentFirmware.Text = bootloaderVersion.Substring(4)));
                                BeginInvoke(new Action(() => lblCurrentVersion.Text = "Firmware version in LoRa module: " + bootloaderVersion.Substring(4)));
                            }
                        }
                        //!< if other minor version, the device is in other functional level also, and can only be programmed when startup pin is grounded.
                        else
                        {
                            //!< if a bootloaded error accured, it will not boot application, but bootloader  
                            if (bootloaderVersion.Substring(0, 2).Contains("42"))
                            {
                                /****************************
                                 * send text to labels in thread. 
                                 * **************************/
                                BeginInvoke(new Action(() => lblCurrentFirmware.Text = bootloaderVersion.Substring(4)));
                                BeginInvoke(new Action(() => lblCurrentVersion.Text = "Firmware version in keyboard module: " + bootloaderVersion.Substring(4) + " Bootmode"));
                            }
                            else
                            {
                                /****************************
                                 * send text to labels in thread. 
                                 * **************************/
                                BeginInvoke(new Action(() => lblCurrentFirmware.Text = bootloaderVersion.Substring(4)));
                                BeginInvoke(new Action(() => lblCurrentVersion.Text = "Firmware version in keyboard module: " + bootloaderVersion.Substring(4)));
                            }
                        }
                        bgwTestCommuncation.ReportProgress(100);

                        // BootLoaderCheckVersionSupported returns true when the version is
                        // supported; m_Error is set only when it is not.
                        if (BootLoaderCheckVersionSupported(bootloaderVersion) == false)
                        {
                            MessageBox.Show("Unsupported firmware version: " + bootloaderVersion, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // m_Error is set before Application.Exit so that FormClosing skips the
                            // "are you sure" prompt.
                            m_Error = true;
                            bgwTestCommuncation.CancelAsync();
                            Application.Exit();
                            break;
                        }

                        m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.VERSION_OK;
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.VERSION_OK:
                        //!< firmware version is ok, we can purge all data
                        receivedData = "";          //!< clear this one also
                        m_receivedData = "";
                        m_stopWatch.Reset();
                        m_stopWatch.Start();
                        // After a good version check the buffers are cleared and the test ends.
                        // RunWorkerCompleted then moves on to the file page.
                        m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.DONE;
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.SERIAL_NUMBER_RECEIVED:
                        //!< we wait to receive the last characters of the SQTP number.
                        if (receivedData.Length > 0 && receivedData.Contains("\r"))
                        {
                            //!< last characters received
                            if (receivedData[0] == 'G')
                            {
                                sqtpNumber = receivedData.Substring(1).Replace("OK\r", "\0");
                                /****************************
                                 * send text to labels in thread. 
                                 * **************************/
                                BeginInvoke(new Action(() => lblValidationCode.Text = sqtpNumber));
                                m_stopWatch.Reset();
                                m_stopWatch.Start();
                                m_receivedData = "";
                                receivedData = "";
                                m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.DONE;   //!< done
                            }
                        }
                        else
                        {
                            if (m_stopWatch.ElapsedMilliseconds > 500)
                            {
                                m_stopWatch.Stop();
                                DialogResult result = MessageBox.Show("Timeout on receiving serial number", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                                switch (result)
                                {
                                    case DialogResult.Cancel:
                                        m_Error = true;
                                        bgwTestCommuncation.CancelAsync();
                                        Application.Exit();
                                        break;

                                    case DialogResult.Retry:
                                        m_testCommunicationState = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                        break;

                                    case DialogResult.Abort:
                                    default:
                                        bgwTestCommuncation.CancelAsync();
                                        this.Close();
                                        break;
                                }
                            }

                        }
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.ERROR:
                        bgwTestCommuncation.CancelAsync();
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.DONE:
                        break;

                }

                if (bgwTestCommuncation.CancellationPending == true)
                {
                    bgwTestCommuncation.CancelAsync();
                }
            }
        }
        /// <summary>
        /// start the communication test with the device
        /// </summary>
        private void wizPagTestCommunication_AfterPageDisplayed(object sender, WizardPageChangeEventArgs e)
        {
            bgwTestCommuncation.RunWorkerAsync();
        }
        /// <summary>
        /// user clicks cancel, the wizard will be canceled.
        /// </summary>
        private void wizBootloader_CancelButtonClick(object sender, CancelEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// update status progressbar
        /// </summary>
        private void bgwTestCommuncation_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises ProgressChanged on the thread that started it, so the
            // progress bar can be set directly here.
            pbTestingCommunication.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// check bootloader version
        /// </summary>
        private bool BootLoaderCheckVersionSupported(string version)
        {
            bool m_supported = false;
            foreach (string supportedVersion in m_supportedHardwareVersions)
            {
                // This is a substring match. An entry matches anywhere in the version string, and
                // one match is enough. Short entries such as "DEF" can therefore match inside a
                // longer version.
                if (version.Contains(supportedVersion))
                {
                    m_supported = true;
                }
            }

            return m_supported;
        }

        /// <summary>
        /// Frmae closing 
        /// </summary>
        private void frmAsciiBootloader_FormClosing(object sender, FormClosingEventArgs e)
        {


            // The prompt is shown only before the completion page and when no error has already
            // decided to exit. Yes cancels both workers; No keeps the form open.
            if (!wizPagBootloadCompleted.Visible && !m_Error)
            {
                DialogResult result = MessageBox.Show("Are you sure to quit the bootloader wizard?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    bgwTestCommuncation.CancelAsync();
                    bgwBootloader.CancelAsync();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// the background worker with the testcommunication wizardpage was completed
        /// </summary>
        private void bgwTestCommuncation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The wizard advances only when the test ended without an exception or a cancellation
            // request. The cancel and error paths all call CancelAsync.
            if (e.Error == null && bgwTestCommuncation.CancellationPending == false)
            {
                //!< go to the next wizard page
                wizPagTestCommunication.NextButtonEnabled = eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
        }
        #endregion
        #region Wizardpage: Select Upgrade File
        /// <summary>
        /// shows the open file dialog for the file selection
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            openBootloaderFileDialog.ShowDialog();
        }
        /// <summary>
        /// converts a hexadecimal string value into a byte array
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            // Every second index is used as the start of a two-digit hex pair. For example, "0A1B"
            // gives { 0x0A, 0x1B }. An odd-length string makes the last Substring throw.
            return Enumerable.Range(0, hex.Length)
                 .Where(x => x % 2 == 0)
                 .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                 .ToArray();
        }
        /// <summary>
        /// open the file ok dialog
        /// </summary>
        private void openBootloaderFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            bool m_goNext = true;           //!< this variable identifies if we can continue on the next wizard page or not

            try
            {
                m_EncDidHexFileHandle = new EncDidHex(openBootloaderFileDialog.FileName);

                // When CheckFile fails, Next is blocked, but the labels below are still filled in.
                if (m_EncDidHexFileHandle.CheckFile() == false)
                {
                    MessageBox.Show(m_EncDidHexFileHandle.GetHexFileVersion(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_goNext = false;
                }

                lblLineNumber.Text = string.Format("line {0} of {1}", m_EncDidHexFileHandle.GetCurrentLineNumber(), m_EncDidHexFileHandle.GetTotalNumberOfLines());

                //!< the file version is used to inform the user about the firmware version after the upgrade.
                string version = m_EncDidHexFileHandle.GetHexFileVersion();
                // Only the part of the version after index 4 is shown. A shorter version makes
                // Substring throw, which the catch turns into a blocked Next.
                lblFirmwareVersionAfterUpload.Text = version.Substring(4);
            }
            catch (System.Exception)
            {
                m_goNext = false;
                MessageBox.Show("Error while opening EncDidHex", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (m_goNext == true)
            {
                wizPagTestCommunication.NextButtonEnabled = eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
        }
        #endregion
        #region wizPagDifferentFirmware

        /// <summary>
        ///  Secret button combination 
        /// </summary>
        private void wizPagDifferentFirmware_Click(object sender, EventArgs e)
        {
            // A click on the page background adds "0", which breaks the label sequence checked in
            // labelX6_Click.
            m_labelOrder = m_labelOrder + "0";
        }

        /// <summary>
        /// one of the label clicks
        /// </summary>
        private void labelX4_Click(object sender, EventArgs e)
        {
            m_labelOrder = m_labelOrder + "4";
        }

        /// <summary>
        /// one of the label clicks
        /// </summary>
        private void labelX5_Click(object sender, EventArgs e)
        {
            m_labelOrder = m_labelOrder + "5";
        }

        /// <summary>
        /// one of the label clicks
        /// </summary>
        private void labelX6_Click(object sender, EventArgs e)
        {
            m_labelOrder = m_labelOrder + "6";
            // This only matches when the first click after the page opened was on labelX4, then
            // labelX5, then labelX6. m_labelOrder is never cleared, so after any other click it
            // can no longer equal "456".
            if (m_labelOrder == "456")
            {
                m_paasei = true;
                wizPagDifferentFirmware.NextButtonEnabled = eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
        }
        /// <summary>
        /// clicked on the button to copy text to the clipboard
        /// </summary>
        private void btnCopyValidationCode_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblValidationCode.Text);
        }
        /// <summary>
        /// clicked on the button to paste text from the clipboard
        /// </summary>
        private void btnPasteUpgradeCode_Click(object sender, EventArgs e)
        {
            string m_UpgradeCode = Clipboard.GetText();
            bool m_UpgradeCodeOk = true;
            // Only 12 characters of 0-9 or upper-case A-F are accepted, matching the 12 hex digits
            // parsed in tbUpgradeCode_TextChanged. Lower-case hex is rejected here even though the
            // key filter accepts it.
            if (m_UpgradeCode.Length == 12)
            {
                foreach (char ch in m_UpgradeCode)
                {
                    if ((ch >= 48) && (ch <= 57) || (ch >= 65) && (ch <= 70))
                    {
                    }
                    else
                    {
                        m_UpgradeCodeOk = false;
                    }
                }
                if (m_UpgradeCodeOk == true)
                {
                    // Setting the text raises TextChanged, which runs the upgrade code check.
                    tbUpgradeCode.Text = Clipboard.GetText();
                }
            }
            else
            {
                m_UpgradeCodeOk = false;
            }
            if (m_UpgradeCodeOk == false)
            {
                MessageBox.Show("Incorrect upgrade code format on clipboard!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chck upgradecode with calculated upgradecode based on serial number and upgradekey
        /// </summary>
        private void tbUpgradeCode_TextChanged(object sender, EventArgs e)
        {

            if (tbUpgradeCode.Text.Length == 12)
            {
                // This is a local variable and is separate from the field of the same name.
                // Passing this check enables Next and leaves the field unchanged.
                bool m_paasei = true;
                byte[] arrUpgradeCode = new byte[6];
                byte[] UpgradeKey = new byte[4];
                // The validation label is parsed as hexadecimal. Text that is not hex, or that
                // does not fit in 32 bits, makes Convert.ToUInt32 throw here.
                UInt32 value = Convert.ToUInt32(lblValidationCode.Text, 16);
                arrUpgradeCode[0] = Convert.ToByte(tbUpgradeCode.Text.Substring(0, 2), 16);
                arrUpgradeCode[1] = Convert.ToByte(tbUpgradeCode.Text.Substring(2, 2), 16);
                arrUpgradeCode[2] = Convert.ToByte(tbUpgradeCode.Text.Substring(4, 2), 16);
                arrUpgradeCode[3] = Convert.ToByte(tbUpgradeCode.Text.Substring(6, 2), 16);
                arrUpgradeCode[4] = Convert.ToByte(tbUpgradeCode.Text.Substring(8, 2), 16);
                arrUpgradeCode[5] = Convert.ToByte(tbUpgradeCode.Text.Substring(10, 2), 16);

                // The upgrade code is checked against the validation code shown on the page. Bytes
                // 0 to 3 of the code each have the matching byte of the validation value taken
                // away, most significant byte first, and the result is cut to 8 bits. For example,
                // validation 12345678 and code 1A3C5E80.... give 0x1A-0x12, 0x3C-0x34, 0x5E-0x56
                // and 0x80-0x78, which is 08 08 08 08. When the code byte is the smaller one it
                // wraps: 0x05-0x12 gives 0xF3.
                UpgradeKey[0] = (byte)(arrUpgradeCode[0] - ((value >> 24) & 0xFF));
                UpgradeKey[1] = (byte)(arrUpgradeCode[1] - ((value >> 16) & 0xFF));
                UpgradeKey[2] = (byte)(arrUpgradeCode[2] - ((value >> 8) & 0xFF));
                UpgradeKey[3] = (byte)(arrUpgradeCode[3] - ((value >> 0) & 0xFF));

                // The code passes only when key byte 0 equals key byte 2 and key byte 1 equals key
                // byte 3. Bytes 4 and 5 of the code are parsed but do not take part in this check.
                if (UpgradeKey[0] != UpgradeKey[2])
                {
                    m_paasei = false;
                }
                if (UpgradeKey[1] != UpgradeKey[3])
                {
                    m_paasei = false;
                }
                // Next is only ever enabled in this branch. A 12-character code that fails the
                // check leaves Next in the disabled state it was given at 11 characters.
                if (m_paasei == true)
                {
                    wizPagDifferentFirmware.NextButtonEnabled = eWizardButtonState.True;
                }
            }
            else
            {
                wizPagDifferentFirmware.NextButtonEnabled = eWizardButtonState.False;
            }
        }

        /// <summary>
        /// Check upgradecode for correct format 0-9-A-F
        /// </summary>
        private void tbUpgradeCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only hex digits and backspace get through. CharacterCasing.Upper on the box turns
            // typed a-f into A-F before the check parses them.
            if ((e.KeyChar >= 48) && (e.KeyChar <= 57))
            {
                return; // 0 - 9    
            }
            if ((e.KeyChar >= 65) && (e.KeyChar <= 70))
            {
                return; // A - F
            }
            if ((e.KeyChar >= 97) && (e.KeyChar <= 102))
            {
                return; // a - f
            }
            if (e.KeyChar == 0x8)
            {
                return; // accept backspace
            }
            System.Media.SystemSounds.Beep.Play();
            // Setting Handled drops the character so it never reaches the text box.
            e.Handled = true;
        }
        #endregion
        #region Wizardpage: Confirm upgrade of device
        /// <summary>
        /// Start bootloade wizard
        /// </summary>
        private void wizPagBootload_AfterPageDisplayed(object sender, WizardPageChangeEventArgs e)
        {
            bgwBootloader.RunWorkerAsync();
        }
        /// <summary>
        /// background worker for communicating with the module
        /// </summary>
        private void bgwBootloader_DoWork(object sender, DoWorkEventArgs e)
        {
            int m_retries = 0;                                          //!< variable counting the number of retries
            bool m_Timeout = false;                                     //!< variable is a timeout detection
            BOOTLOADER_STATEMACHINE m_BootLoadingState = BOOTLOADER_STATEMACHINE.INIT_BOOTLOAD; //!< variable with current state of the bootloading statemachine.
            m_receivedData = "";                                        //!< variable used to check data received from device
            Stopwatch m_stopwatch = new Stopwatch();                    //!< stopwatch for the elapsed upload time
            string receivedData = "";                                   //!< acumulate received data variable
            string lastCommand = "";                                    //!< last command written to the COM port, sent again on a timeout
            Stopwatch m_timeoutStopwatch = new Stopwatch();             //!< stopwatch for upload timeouts
            m_timeoutStopwatch.Start();
            // done is cleared so that a fresh run of this worker is not ended at once by the
            // result of an earlier run.
            done = false;
            m_stopwatch.Start();
            //!< as long as the bootloading was not completed
            while ((!bgwBootloader.CancellationPending) && (!m_Timeout) && (!done))
            {
                // Data collected by the receive handlers since the last pass is moved to the local
                // buffer on every pass. Each state that sends a command clears both buffers first,
                // so an old reply cannot satisfy a new wait.
                lock (m_receivedDataLock)
                {
                    receivedData += m_receivedData;
                    m_receivedData = "";
                }
                // Stopwatch.Reset also stops the watch. Each state that resets the timeout
                // therefore relies on this restart at the top of the next pass, so the measured
                // time starts after the command was sent.
                if (m_timeoutStopwatch.IsRunning == false)
                {
                    m_timeoutStopwatch.Start();
                }
                switch (m_BootLoadingState)
                {
                    case BOOTLOADER_STATEMACHINE.INIT_BOOTLOAD:
                        receivedData = "";          //!< clear receive buffer
                        m_receivedData = "";

                        if (m_deviceConnected)
                        {
                            m_usbCdc.SendData("BC\r");
                        }
                        else if (serialPortDrv.IsOpen)
                        {
                            lastCommand = "BC\r";
                            serialPortDrv.Write(lastCommand);
                        }

                        //!< initialize retry counter
                        m_retries = 0;

                        m_timeoutStopwatch.Reset();
                        BeginInvoke(new Action(() => lblBootloaderTask.Text = String.Format("Initializing bootloader..")));
                        BeginInvoke(new Action(() => lblLineNumber.Text = string.Format("line {0} of {1}", m_EncDidHexFileHandle.GetCurrentLineNumber(), m_EncDidHexFileHandle.GetTotalNumberOfLines())));
                        bgwBootloader.ReportProgress((m_EncDidHexFileHandle.GetCurrentLineNumber() * 100) / m_EncDidHexFileHandle.GetTotalNumberOfLines());

                        m_BootLoadingState = BOOTLOADER_STATEMACHINE.WAIT_INIT_BOOTLOAD;    //!< change state
                        break;

                    case BOOTLOADER_STATEMACHINE.WAIT_INIT_BOOTLOAD:

                        if (receivedData.Contains("BCOK\r"))
                        {
                            m_BootLoadingState = BOOTLOADER_STATEMACHINE.SEND_LINE;      //!< change state, bootloading initialized successfully
                        }
                        else if (receivedData.Contains("NO\r"))
                        {
                            MessageBox.Show("Error initializing the bootloader", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_BootLoadingState = BOOTLOADER_STATEMACHINE.ERROR;     //!< change state into an error state
                        }
                        else
                        {
                            // If nothing arrives within 2000 ms, the last command is sent again,
                            // up to 9 times. The 10th timeout moves to ERROR, so the worst case is
                            // about 20 s before the wizard gives up.
                            if (m_timeoutStopwatch.ElapsedMilliseconds > 2000)
                            {
                                m_retries++;
                                if (m_retries > 9)
                                {
                                    MessageBox.Show("Timeout, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    m_BootLoadingState = BOOTLOADER_STATEMACHINE.ERROR;     //!< change state into an error state
                                }
                                else
                                {
                                    receivedData = "";      //!< clear receive buffer
                                    m_receivedData = "";
                                    if (m_deviceConnected)
                                    {
                                        m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    }
                                    else if (serialPortDrv.IsOpen)
                                    {
                                        serialPortDrv.Write(lastCommand);
                                    }
                                    m_timeoutStopwatch.Reset();
                                }
                            }
                        }
                        break;

                    case BOOTLOADER_STATEMACHINE.SEND_LINE:
                        receivedData = "";          //!< clear receive buffer
                        m_receivedData = "";
                        m_retries = 0;

                        if (m_deviceConnected)
                        {
                            m_usbCdc.SendData(m_EncDidHexFileHandle.GetNextLine());
                        }
                        else if (serialPortDrv.IsOpen)
                        {
                            lastCommand = m_EncDidHexFileHandle.GetNextLine();
                            serialPortDrv.Write(lastCommand);
                        }

                        m_timeoutStopwatch.Reset();
                        BeginInvoke(new Action(() => lblBootloaderTask.Text = String.Format("Sending file")));
                        BeginInvoke(new Action(() => lblLineNumber.Text = string.Format("line {0} of {1}", m_EncDidHexFileHandle.GetCurrentLineNumber(), m_EncDidHexFileHandle.GetTotalNumberOfLines())));
                        bgwBootloader.ReportProgress((m_EncDidHexFileHandle.GetCurrentLineNumber() * 100) / m_EncDidHexFileHandle.GetTotalNumberOfLines());
                        m_BootLoadingState = BOOTLOADER_STATEMACHINE.WAIT_LINE_RESPONSE;
                        break;

                    case BOOTLOADER_STATEMACHINE.WAIT_LINE_RESPONSE:

                        // Either ":OK\r" or "wOK\r" counts as a successful line reply. Any "NO\r"
                        // aborts the upload.
                        if ((receivedData.Contains(":OK\r")) || (receivedData.Contains("wOK\r")))
                        {
                            // The time left is estimated from the average time per line so far.
                            // For example, 60000 ms for 100 lines gives 600 ms per line; with 900
                            // lines to go that is 540000 ms, shown as "00h09m:00s". Whole days are
                            // not shown, because only the Hours, Minutes and Seconds parts are
                            // printed.
                            double timePerLine = m_stopwatch.Elapsed.TotalMilliseconds / m_EncDidHexFileHandle.GetCurrentLineNumber();
                            double remainingTimeMs = (m_EncDidHexFileHandle.GetTotalNumberOfLines() - m_EncDidHexFileHandle.GetCurrentLineNumber()) * timePerLine;
                            TimeSpan ts = TimeSpan.FromMilliseconds(remainingTimeMs);
                            BeginInvoke(new Action(() => lblRemainingTime.Text = String.Format("{0:D2}h{1:D2}m:{2:D2}s remaining", ts.Hours, ts.Minutes, ts.Seconds)));
                            m_BootLoadingState = BOOTLOADER_STATEMACHINE.CHECK_SEND_NEXT;    //!< change state
                        }
                        else if (receivedData.Contains("NO\r"))
                        {
                            MessageBox.Show("Error while sending *.eDidHex file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_BootLoadingState = BOOTLOADER_STATEMACHINE.ERROR;     //!< change state into an error state
                        }
                        else
                        {
                            // Each line gets 5000 ms to be answered. It is resent at most 9 times,
                            // the same way as during initialisation.
                            if (m_timeoutStopwatch.ElapsedMilliseconds > 5000)
                            {
                                m_retries++;
                                if (m_retries > 9)
                                {
                                    MessageBox.Show("Timeout, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    m_BootLoadingState = BOOTLOADER_STATEMACHINE.ERROR;     //!< change state into an error state
                                }
                                else
                                {
                                    receivedData = "";      //!< clear receive buffer
                                    m_receivedData = "";
                                    if (m_deviceConnected)
                                    {
                                        m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    }
                                    else if (serialPortDrv.IsOpen)
                                    {
                                        serialPortDrv.Write(lastCommand);
                                    }
                                    m_timeoutStopwatch.Reset();
                                }
                            }
                        }
                        break;

                    case BOOTLOADER_STATEMACHINE.CHECK_SEND_NEXT:
                        // The upload ends once the current line number equals the total line
                        // count. Every other case sends another line.
                        if (m_EncDidHexFileHandle.GetCurrentLineNumber() == m_EncDidHexFileHandle.GetTotalNumberOfLines())
                        {
                            m_BootLoadingState = BOOTLOADER_STATEMACHINE.SEND_END_BOOTMODE;
                        }
                        else
                        {
                            //!< there is a .eDidHex line left, so send this one.
                            m_BootLoadingState = BOOTLOADER_STATEMACHINE.SEND_LINE;
                        }
                        break;

                    case BOOTLOADER_STATEMACHINE.SEND_END_BOOTMODE:
                        receivedData = "";      //!< clear receive buffer
                        m_receivedData = "";
                        m_retries = 0;

                        if (m_deviceConnected)
                        {
                            // The closing command is "BD" followed by the file's version string
                            // and a carriage return.
                            m_usbCdc.SendData("BD" + m_EncDidHexFileHandle.GetHexFileVersion() + "\r");
                            m_BootLoadingState = BOOTLOADER_STATEMACHINE.WAIT_END_BOOTMODE;     //!< we wait until the number of lines is confirmed
                        }
                        else if (serialPortDrv.IsOpen)
                        {
                            lastCommand = "BD" + m_EncDidHexFileHandle.GetHexFileVersion() + "\r";
                            serialPortDrv.Write(lastCommand);
                            m_BootLoadingState = BOOTLOADER_STATEMACHINE.WAIT_END_BOOTMODE;     //!< we wait until the number of lines is confirmed
                        }
                        m_timeoutStopwatch.Reset();
                        break;

                    case BOOTLOADER_STATEMACHINE.WAIT_END_BOOTMODE:
                        // Any "OK" in the reply ends the upload with done set. This is looser than
                        // the line replies, which need the full ":OK\r" or "wOK\r".
                        if (receivedData.Contains("OK"))
                        {
                            if (tbUpgradeCode.Text != "")
                            {
                                receivedData = "";          //!< clear receive buffer
                                m_receivedData = "";
                                m_retries = 0;
                                m_timeoutStopwatch.Reset();
                                done = true;
                            }
                            else
                            {
                                receivedData = "";          //!< clear receive buffer
                                m_receivedData = "";
                                m_retries = 0;
                                m_timeoutStopwatch.Reset();
                                //!< done
                                done = true;
                            }
                        }
                        else if (receivedData.Contains("NO\r"))
                        {
                            MessageBox.Show("Error while sending reset command", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_BootLoadingState = BOOTLOADER_STATEMACHINE.ERROR;     //!< change state into an error state
                        }
                        else
                        {
                            // Only 500 ms is allowed for the closing reply before a resend, with
                            // the same limit of 9 resends.
                            if (m_timeoutStopwatch.ElapsedMilliseconds > 500)
                            {
                                m_retries++;
                                if (m_retries > 9)
                                {
                                    MessageBox.Show("Timeout, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    m_BootLoadingState = BOOTLOADER_STATEMACHINE.ERROR;     //!< change state into an error state
                                }
                                else
                                {
                                    receivedData = "";      //!< clear receive buffer
                                    m_receivedData = "";
                                    if (m_deviceConnected)
                                    {
                                        m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    }
                                    else if (serialPortDrv.IsOpen)
                                    {
                                        serialPortDrv.Write(lastCommand);
                                    }
                                    m_timeoutStopwatch.Reset();
                                }
                            }
                        }
                        break;

                    case BOOTLOADER_STATEMACHINE.TIMEOUT:
                        // TIMEOUT and ERROR both end the loop with done still false.
                        // RunWorkerCompleted then stays on the page and Next stays disabled.
                        m_Timeout = true;
                        break;

                    case BOOTLOADER_STATEMACHINE.ERROR:
                        m_Timeout = true;
                        break;
                }
            }

        }

        /// <summary>
        /// update the progress bar
        /// </summary>
        private void bgwBootloader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises ProgressChanged on the thread that started it, so the
            // progress bar can be set directly here.
            pbBootloader.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// after the background worker was completed 
        /// </summary>
        private void bgwBootloader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The wizard moves on only when the closing command was confirmed. A cancel, an error
            // or a timeout leaves it on the bootload page.
            if (done)
            {
                // go to next 
                wizPagBootload.NextButtonEnabled = eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
            else
            {
                Console.WriteLine("Not ready, but finished");
            }
        }

        /// <summary>
        /// click on the finish button, close the application.
        /// </summary>
        private void wizBootloader_FinishButtonClick(object sender, CancelEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// this function is designed to allow calls into the main thread that access main forms controls, in effect, allowing for the control to be accessed from another thread.
        /// </summary>
        private void SetDefaultCursor()
        {
            // Off the UI thread, the call is re-sent to the UI thread through Invoke, which waits
            // for it to finish.
            if (this.InvokeRequired)
            {
                //!< the invoke required comes back true, therefore we must be calling from another thread, so the next two lines allow an encapsulated call into the main thread (where these controls were created)
                SetCursor d = new SetCursor(SetDefaultCursor);
                this.Invoke(d);
            }
            else
            {
                //!< else we are already in the main thread, so we can access the control directly.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// this function is designed to allow calls into the main thread that access main forms controls, in effect, allowing for the control to be accessed from another thread.
        /// </summary>
        private void SetWaitCursor()
        {
            // Off the UI thread, the call is re-sent to the UI thread through Invoke, which waits
            // for it to finish.
            if (this.InvokeRequired)
            {
                //!< the invoke required comes back true, therefore we must be calling from another thread, so the next two lines allow an encapsulated call into the main thread (where these controls were created)
                SetCursor d = new SetCursor(SetWaitCursor);
                this.Invoke(d);
            }
            else
            {
                //!< else we are already in the main thread, so we can access the control directly.
                this.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// stop the USB CDC communication
        /// </summary>
        private void wizPagBootloadCompleted_AfterPageDisplayed(object sender, WizardPageChangeEventArgs e)
        {
            // USB communication is stopped once the upload is complete.
            m_usbCdc.Stop();
        }


        #endregion


        private void frmAsciiBootloader_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// get the baudrate
        /// </summary>
        private int GetBaudRate()
        {
            // 9600 is the fallback when no baud radio button is checked. It is also the one the
            // designer checks by default.
            int baud = 9600;
            if (rbBaud300.Checked)
            {
                baud = 300;
            }
            else if (rbBaud600.Checked)
            {
                baud = 600;
            }
            else if (rbBaud1200.Checked)
            {
                baud = 1200;
            }
            else if (rbBaud2400.Checked)
            {
                baud = 2400;
            }
            else if (rbBaud4800.Checked)
            {
                baud = 4800;
            }
            else if (rbBaud9600.Checked)
            {
                baud = 9600;
            }
            else if (rbBaud14400.Checked)
            {
                baud = 14400;
            }
            else if (rbBaud19200.Checked)
            {
                baud = 19200;
            }
            else if (rbBaud38400.Checked)
            {
                baud = 38400;
            }
            else if (rbBaud56000.Checked)
            {
                baud = 56000;
            }
            else if (rbBaud57600.Checked)
            {
                baud = 57600;
            }
            else if (rbBaud115200.Checked)
            {
                baud = 115200;
            }

            return baud;
        }

        /// <summary>
        /// com port has changed
        /// </summary>
        private void cbComports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbComports.Text == "")
            {
                MessageBox.Show("Select a comport first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The combo text has the form "COM3 | Name" as built in cbComports_DropDown. Cutting
            // one character before '|' removes the space and leaves "COM3". Text without '|' makes
            // the length negative, and Substring throws outside the try.
            string comPort = cbComports.Text.Substring(0, cbComports.Text.IndexOf('|') - 1);
            serialPortDrv.PortName = comPort;
            // The baud rate is read only when a port is picked. Changing the radio button
            // afterwards has no effect until the port is picked again.
            serialPortDrv.BaudRate = GetBaudRate();
            serialPortDrv.Parity = Parity.None;
            serialPortDrv.Handshake = Handshake.None;
            serialPortDrv.DataBits = 8;

            try
            {
                // Opening the port is what lets the communication page's timer move on.
                serialPortDrv.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while opening comport: " + cbComports.Text + Environment.NewLine + ex.ToString());
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// drop down to search for COM ports.
        /// </summary>
        private void cbComports_DropDown(object sender, EventArgs e)
        {
            //!< when any COM port is opened, close it.
            if (serialPortDrv.IsOpen == true)
            {
                // The port is closed first because SerialPort does not allow PortName to change
                // while it is open.
                serialPortDrv.Close();
            }

            //!< clear the combo box
            cbComports.Items.Clear();

            // All Plug and Play devices are listed through WMI, and only those with "(COM" in the
            // caption are kept.
            using (ManagementObjectSearcher searcher =
            new ManagementObjectSearcher("root\\CIMV2",
                "SELECT * FROM Win32_PnPEntity"))
            using (ManagementObjectCollection queryObjs = searcher.Get())
            foreach (ManagementObject queryObj in queryObjs)
            {
                try
                {
                    // A device without a caption throws on ToString. The empty catch skips that
                    // device instead of ending the scan.
                    if (queryObj["Caption"].ToString().Contains("(COM"))
                    {
                        string comPort = (string)queryObj["Caption"];
                        // For a caption like "USB Serial Device (COM3)", this takes the text
                        // between the brackets, "COM3". The descriptive name keeps its trailing
                        // space.
                        string comPortIdentifier = comPort.Substring(comPort.IndexOf('(') + 1, comPort.Length - (comPort.IndexOf('(') + 2));
                        string comPortDescriptiveName = comPort.Substring(0, comPort.IndexOf('('));
                        string comPortCombo = string.Format("{0} | {1}", comPortIdentifier, comPortDescriptiveName);
                        cbComports.Items.Add(comPortCombo);
                    }
                }
                catch (Exception)
                {
                }
            }
            // The list is sorted as text, so "COM10" comes before "COM2".
            cbComports.Sorted = true;
        }
    }
}
