/*
 * Starts the WinForms app with Form1 as its main window. If RunOnlyOne reports that "CDAuthorizer"
 * is already running, it shows a warning and exits instead.
 */
using System;
using System.Windows.Forms;


namespace MileLio
{
    internal static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (RunOnlyOne.ChekRunProgramm("CDAuthorizer"))
            {
                MessageBox.Show("CD_Authorizer is already running", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
