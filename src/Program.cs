/*
 * Starts the tool by running the main form's message loop on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// アプリケーションの開始点
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
