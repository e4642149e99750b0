using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace FileTransfer.Tests
{
    // The FileServer stand-in, started as the README says, on 127.0.0.1 and a free port, sharing a new temporary folder.
    sealed class FileServerProcess : IDisposable
    {
        /// <summary>
        /// The folder is named "share" so that the root of the server's folder tree, and every tree
        /// path in Form3Tests, starts with "share".
        /// </summary>
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "share")).FullName;
        public readonly int Port;
        readonly Process process;

        public FileServerProcess()
        {
            // Port 0 lets the system pick a free port. The listener is stopped so that the server
            // can bind that port itself.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            process = Process.Start(new ProcessStartInfo("mono", $"FileServer.exe 127.0.0.1 {Port} \"{Folder}\"")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.StandardOutput.ReadLine(); // its first line says that it listens
        }

        public void Dispose()
        {
            process.Kill();
            process.Dispose();
            // Folder is <temp>\<random>\share, so deleting its parent also removes the random
            // folder.
            Directory.Delete(Path.GetDirectoryName(Folder), true);
        }
    }
}
