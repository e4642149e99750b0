/*
 * Runs Form2's Windows Forms message loop, which returns when that form closes.
 */
using System;
using System.Windows.Forms;

namespace FileTransferServer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form2());
        }
    }
}
