// Stand-in for the file server that Form2 and Form3 talk to, which is not part of this project and can't be had here.
// It shares one folder and answers, one request a connection, what the windows send:
// 1000 upload, 1001 folder tree, 3003 download.
// Start: mono FileServer.exe <ip> <port> <folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FileServer
{
    static class Program
    {
        static DirectoryInfo shared;

        static void Main(string[] args)
        {
            shared = new DirectoryInfo(args[2]);
            TcpListener listener = new TcpListener(IPAddress.Parse(args[0]), int.Parse(args[1]));
            listener.Start();
            Console.WriteLine("{0} 공유 중: {1}:{2}", shared.FullName, args[0], args[1]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => HandleClient(client)) { IsBackground = true }.Start();
            }
        }

        private static void HandleClient(TcpClient client)
        {
            using (client)
            using (BinaryReader reader = new BinaryReader(client.GetStream()))
            using (BinaryWriter writer = new BinaryWriter(client.GetStream()))
            {
                try
                {
                    int startCode = reader.ReadInt32();
                    if (startCode == 1000) ReceiveFiles(reader);
                    else if (startCode == 1001) writer.Write(Encoding.UTF8.GetBytes(FolderTree()));
                    else if (startCode == 3003) SendFiles(reader, writer);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("연결 오류: " + ex.Message);
                }
            }
        }

        // 1000: 파일 개수, 전체 용량, 그리고 파일마다 이름 길이, 이름, 크기, 데이터
        private static void ReceiveFiles(BinaryReader reader)
        {
            int fileCount = reader.ReadInt32();
            reader.ReadInt64();
            for (int i = 0; i < fileCount; i++)
            {
                string fileName = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                using (FileStream file = File.Create(Path.Combine(shared.FullName, fileName)))
                {
                    byte[] buffer = new byte[81920];
                    long left = reader.ReadInt64();
                    for (int read; left > 0; left -= read)
                    {
                        read = reader.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                        if (read == 0) throw new EndOfStreamException();
                        file.Write(buffer, 0, read);
                    }
                }
                Console.WriteLine("받은 파일: " + fileName);
            }
        }

        // 1001: 첫 줄은 공유 폴더 이름, 그 아래 폴더와 파일마다 한 줄, 깊이만큼 앞에 공백
        private static string FolderTree()
        {
            StringBuilder tree = new StringBuilder(shared.Name).Append('\n');
            AddEntries(tree, shared, 1);
            return tree.ToString();
        }

        private static void AddEntries(StringBuilder tree, DirectoryInfo folder, int depth)
        {
            foreach (FileSystemInfo entry in folder.GetFileSystemInfos().OrderBy(e => e.Name, StringComparer.Ordinal))
            {
                tree.Append(' ', depth).Append(entry.Name).Append('\n');
                if (entry is DirectoryInfo subFolder)
                    AddEntries(tree, subFolder, depth + 1);
            }
        }

        // 3003: 개수, 그리고 경로마다 길이와 트리 경로(공유 폴더 이름\하위 이름...); 파일마다 크기와 데이터로 답한다
        private static void SendFiles(BinaryReader reader, BinaryWriter writer)
        {
            int fileCount = reader.ReadInt32();
            for (int i = 0; i < fileCount; i++)
            {
                string treePath = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                string filePath = Path.Combine(new[] { shared.FullName }.Concat(treePath.Split('\\').Skip(1)).ToArray());
                if (!File.Exists(filePath))
                {
                    Console.WriteLine("없는 파일: " + treePath);
                    return; // 연결을 닫으면 창이 실패를 알린다
                }
                using (FileStream file = File.OpenRead(filePath))
                {
                    writer.Write(file.Length);
                    file.CopyTo(writer.BaseStream);
                }
            }
        }
    }
}
