using System;
using System.Windows.Forms;

namespace WindowsFormsApplication2
{
    static class Program
    {
        /// <summary>
        /// Reads Settings.txt from the working directory and shows the connection form; the
        /// session form Configure_Storage opens once the device is connected.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SettingFile.readFile();
            new Connection().Show();
            Application.Run();
        }
    }
}
