using System;
using System.Windows.Forms;

namespace LID57x_ASCII_Bootloader
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Bootloader.frmAsciiBootloader());
        }
    }
}
