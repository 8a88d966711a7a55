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
        }
    }
}
