using System;
using System.Windows.Forms;

namespace RtdView
{
    static class Program
    {
        // the main entry point of RTD View
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainRtdView());
            // the program ends with its window, as on Windows; under Mono a stream thread of the
            // native library, still running, would otherwise keep the process alive
            Environment.Exit(0);
        }
    }
}
