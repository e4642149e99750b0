using System;
using System.IO;
using System.Windows.Forms;

namespace FileTransfer.Tests
{
    // A window as the program builds it, shown so that its Load handlers run, and a temporary folder beside it.
    public abstract class WindowTests<TForm> : IDisposable where TForm : Form, new()
    {
        protected readonly TForm form = new TForm();
        /// <summary>
        /// A random name gives each test its own folder. Dispose deletes it along with its
        /// contents.
        /// </summary>
        protected readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        protected WindowTests()
        {
            // Show is what makes the window's Load handlers run before each test.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
