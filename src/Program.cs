using System;
using System.Windows.Forms;

namespace Canvas_Final_Eval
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
            Application.Run(new CanvasFinalEval());
        }
    }
}
