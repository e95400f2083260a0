/*
 * Enables visual styles, then runs the message loop with SelectChallengerDialog as the main form.
 */
using System;
using System.Windows.Forms;

namespace CalcLesson
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SelectChallengerDialog());
        }
    }
}
