using System;
using System.Windows.Forms;

namespace CustomerDataUpdation
{
    static class Program
    {
        /// <summary>
        /// Starts CustomerDataUpdation; with the one argument "new", CustomerDataUpdateNew_2.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form mainForm;
            if (args.Length == 1 && args[0] == "new")
            {
                mainForm = new CustomerDataUpdateNew_2();
            }
            else
            {
                mainForm = new CustomerDataUpdation();
            }
            try
            {
                Application.Run(mainForm);
            }
            catch (ObjectDisposedException) when (mainForm.IsDisposed)
            {
                // The form closed itself in Load (the licence refusal); Mono then fails to show it.
            }
        }
    }
}
