using System;
using System.Windows.Forms;
using Garmelin.LeetGen.Classes;

namespace Garmelin.LeetGen
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Any exception from startup or the message loop, including a missing language.dat,
            // is shown and ends the application.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Mainform());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LeetGen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }
    }
}
