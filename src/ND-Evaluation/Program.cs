using System;
using System.Windows.Forms;

namespace VELLELIA
{
    static class Program
    {
        //
        // Main entry point of the application
        //
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new NDTabEvalForm());
        }
    }
}
