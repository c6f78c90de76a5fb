/*
 * Enables visual styles and GDI text rendering by default, then runs Form1's message loop until
 * the form closes.
 */
using System;
using System.Windows.Forms;

namespace iB_Flow_SupportSoft
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
