/*
 * Drives Form3, which shows a server's shared folder as a tree and downloads picked files, through
 * its named controls. Browse fills the tree from a live file server's 1001 reply, and the download
 * test checks the 3003 exchange twice: once against that server and once against an in-test
 * listener that splits the size header. Other tests fill the tree or list by hand to check adding,
 * dropping, double-click and delete, with Dismissing recording each message box shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FileReceieveServer;
using Xunit;

namespace FileTransfer.Tests
{
    public class Form3Tests : WindowTests<Form3>
    {
        TreeView Tree => Ui.Find<TreeView>(form, "treeView1");
        ListBox Files => Ui.Find<ListBox>(form, "FileListBox");

        static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            // Flattens the tree depth first, each node before its children, so expected lists read
            // like the server's indented tree.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        static void Share(FileServerProcess server, string path, byte[] content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(server.Folder, path)));
            File.WriteAllBytes(Path.Combine(server.Folder, path), content);
        }

        void Browse(FileServerProcess server)
        {
            Ui.Find<TextBox>(form, "IPInput").Text = "127.0.0.1";
            Ui.Find<TextBox>(form, "PortInput").Text = server.Port.ToString();
            // A successful browse shows no message box; any box shown would fail this assertion.
            Assert.Empty(Ui.Dismissing(form, Ui.Find<Button>(form, "metroTile1").PerformClick));
        }

        [Fact]
        public void BrowseShowsEachFileUnderItsOwnFolder()
        {
            using (var server = new FileServerProcess())
            {
                Share(server, Path.Combine("A", "a.txt"), new byte[] { 1 });
                Share(server, Path.Combine("B", "b.txt"), new byte[] { 2 });

                Browse(server);

                // Node paths use the TreeView's default backslash separator and start at the
                // shared folder's name, share; the server sorts names ordinally, so A comes before
                // B.
                Assert.Equal(new[] { "share", @"share\A", @"share\A\a.txt", @"share\B", @"share\B\b.txt" }, All(Tree.Nodes).Select(n => n.FullPath));
            }
        }

        [Fact]
        public void DownloadSavesThePickedFilesIntoTheDownloadFolder()
        {
            using (var server = new FileServerProcess())
            {
                byte[] a = { 0, 1, 2, 255 }, b = Encoding.UTF8.GetBytes("둘째 파일");
                Share(server, Path.Combine("A", "a.bin"), a);
                Share(server, Path.Combine("B", "b.txt"), b);
                Browse(server);
                foreach (string name in new[] { "a.bin", "b.txt" })
                {
                    // Each file is found by its node text and added through the tile, giving the
                    // list tree paths such as share\A\a.bin.
                    Tree.SelectedNode = All(Tree.Nodes).Single(n => n.Text == name);
                    Ui.Find<Button>(form, "File_Add_Button").PerformClick();
                }
                var download = Ui.Find<Button>(form, "metroTile4");

                // Without a download folder the click only shows a message and writes nothing into
                // dir.
                Assert.Equal(new[] { "다운로드 경로를 설정하세요." }, Ui.Dismissing(form, download.PerformClick));
                Assert.Empty(Directory.GetFiles(dir));

                Ui.Find<TextBox>(form, "DownloadPath").Text = dir;
                Assert.Equal(new[] { "파일을 전부 다운로드했습니다." }, Ui.Dismissing(form, download.PerformClick));
                // where Form3 puts each file: Path.Combine(download folder, Path.GetFileName(tree path))
                Assert.Equal(a, File.ReadAllBytes(Path.Combine(dir, Path.GetFileName(@"share\A\a.bin"))));
                Assert.Equal(b, File.ReadAllBytes(Path.Combine(dir, Path.GetFileName(@"share\B\b.txt"))));

                // a server whose size header reaches the window in two TCP segments
                var split = new TcpListener(IPAddress.Loopback, 0);
                split.Start();
                // Answers the window's request by hand: reads the start code, the count and each
                // length-prefixed path, then sends the 8-byte length of a as 3 bytes, a 100 ms
                // pause and the other 5 bytes, so the size arrives in two reads; every path gets
                // a's bytes.
                Task serving = Task.Run(() =>
                {
                    using (TcpClient client = split.AcceptTcpClient())
                    using (var reader = new BinaryReader(client.GetStream()))
                    {
                        reader.ReadInt32();
                        for (int count = reader.ReadInt32(); count > 0; count--)
                        {
                            reader.ReadBytes(reader.ReadInt32());
                            byte[] header = BitConverter.GetBytes((long)a.Length);
                            client.GetStream().Write(header, 0, 3);
                            Thread.Sleep(100);
                            client.GetStream().Write(header, 3, 5);
                            client.GetStream().Write(a, 0, a.Length);
                        }
                    }
                });
                Ui.Find<TextBox>(form, "PortInput").Text = ((IPEndPoint)split.LocalEndpoint).Port.ToString();
                Assert.Equal(new[] { "파일을 전부 다운로드했습니다." }, Ui.Dismissing(form, download.PerformClick));
                // Wait rethrows anything the listener task threw, so a protocol mismatch fails the
                // test here.
                serving.Wait();
                split.Stop();
                Assert.Equal(a, File.ReadAllBytes(Path.Combine(dir, Path.GetFileName(@"share\A\a.bin"))));
                // b.txt now holds a's four bytes, which shows the second file was fetched again
                // and not left over from the first download.
                Assert.Equal(a, File.ReadAllBytes(Path.Combine(dir, Path.GetFileName(@"share\B\b.txt"))));
            }
        }

        [Fact]
        public void ChangePathTileShowsTheFolderPickedInTheDialog()
        {
            // The folder dialog is answered by selecting the first root node of its tree and
            // accepting.
            Ui.Answering(form, dialog =>
            {
                var folders = dialog.Controls.OfType<TreeView>().Single();
                folders.SelectedNode = folders.Nodes[0];
                dialog.AcceptButton.PerformClick();
            }, Ui.Find<Button>(form, "metroTile2").PerformClick);

            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Ui.Find<TextBox>(form, "DownloadPath").Text);
        }

        [Fact]
        public void AddTileAddsTheSelectedEntryOnce()
        {
            var add = Ui.Find<Button>(form, "File_Add_Button");
            Assert.Equal(new[] { "TreeView에서 파일을 선택해주세요." }, Ui.Dismissing(form, add.PerformClick));
            Tree.Nodes.Add("share").Nodes.AddRange(new[] { new TreeNode("a.txt"), new TreeNode("b.txt") });
            Tree.SelectedNode = Tree.Nodes[0].Nodes[1];

            // The first add shows no box and the second finds the same path already listed, so the
            // list ends with one entry, the node's FullPath.
            Assert.Empty(Ui.Dismissing(form, add.PerformClick));
            Assert.Equal(new[] { "이미 리스트에 추가된 파일입니다." }, Ui.Dismissing(form, add.PerformClick));

            Assert.Equal(new[] { @"share\b.txt" }, Files.Items.Cast<string>());
        }

        [Fact]
        public void DroppedPathIsAddedOnceAndDoubleClickRemovesIt()
        {
            var drop = new DragEventArgs(new DataObject(DataFormats.Text, @"share\a.txt"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            Files.Items.Add(@"share\b.txt");

            // A text drop carries a tree path; the first drop appends it after the existing entry
            // without a box, and the second is refused as a duplicate.
            Assert.Empty(Ui.Dismissing(form, () => Ui.Raise(Files, "OnDragDrop", drop)));
            Assert.Equal(new[] { "이미 추가된 파일입니다." }, Ui.Dismissing(form, () => Ui.Raise(Files, "OnDragDrop", drop)));
            Assert.Equal(new[] { @"share\b.txt", @"share\a.txt" }, Files.Items.Cast<string>());

            Files.SelectedIndex = 0;
            // Double-click removes the selected entry, here the first, share\b.txt.
            Ui.Raise(Files, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(new[] { @"share\a.txt" }, Files.Items.Cast<string>());
        }

        [Fact]
        public void DeleteTileRemovesTheSelectedEntry()
        {
            Files.Items.AddRange(new object[] { @"share\a.txt", @"share\b.txt" });
            Files.SelectedIndex = 1;

            Ui.Find<Button>(form, "metroTile3").PerformClick();

            Assert.Equal(new[] { @"share\a.txt" }, Files.Items.Cast<string>());
        }
    }
}
