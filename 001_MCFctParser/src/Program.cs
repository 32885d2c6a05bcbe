/*
 * Starts the form only when MegaDotNet.dll sits beside the executable, because Form1 reflects over
 * CMegaInterface from it; otherwise it shows the missing path and exits.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MCFctParser
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string dllname = Application.ExecutablePath;
            dllname = Path.Combine(Path.GetDirectoryName(dllname), "MegaDotNet.dll");
            if(!File.Exists(dllname))
            {
                MessageBox.Show(dllname + System.Environment.NewLine + " nicht gefunden.", "McFctParser");
                return;
            }
            Application.Run(new Form1());
        }
    }
}
