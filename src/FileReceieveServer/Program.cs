/*
 * Runs Form3's Windows Forms message loop, which returns when that form closes.
 */
using System;
using System.Windows.Forms;

namespace FileReceieveServer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form3());
        }
    }
}
