/*
 * Entry point: makes sure the database exists, runs the serial worker for the order form's
 * lifetime.
 */
using System;
using System.Windows.Forms;

namespace TostOtomatv1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            tostdbEntities.CreateDatabaseIfMissing();
            clsStatics.serial_Worker.Start();
            try
            {
                Application.Run(new frmSiparis2());
            }
            finally
            {
                // In finally, so the worker stops even if the form throws.
                clsStatics.serial_Worker.Stop();
            }
        }
    }
}
