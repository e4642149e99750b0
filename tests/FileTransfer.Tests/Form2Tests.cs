/*
 * Drives Form2 through its named controls the way a user would, by drops, tile clicks, dialog
 * answers and leaving boxes, then checks its file list and log box. Each test gets a freshly shown
 * window and a temporary folder from the base class. The send test also starts the file server
 * process and compares the bytes it stores with the files sent, which ties Form2's upload to the
 * server's 1000 request.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FileTransferServer;
using Xunit;

namespace FileTransfer.Tests
{
    public class Form2Tests : WindowTests<Form2>
    {
        ListBox Files => Ui.Find<ListBox>(form, "FileListBox");
        ListBox Log => Ui.Find<ListBox>(form, "LogCreate");

        [Fact]
        public void DroppedFilesAndFolderAreAddedRecursivelyWithALogLineEach()
        {
            // One file sits at the top and two sit in a folder tree two levels deep, so the drop
            // must walk subfolders to reach c.txt.
            string file = Path.Combine(dir, "a.txt");
            string deep = Directory.CreateDirectory(Path.Combine(dir, "folder", "deep")).FullName;
            File.WriteAllText(file, "a");
            File.WriteAllText(Path.Combine(dir, "folder", "b.txt"), "b");
            File.WriteAllText(Path.Combine(deep, "c.txt"), "c");

            var data = new DataObject(DataFormats.FileDrop, new[] { file, Path.Combine(dir, "folder") });
            Ui.Raise(form, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            var expected = new[] { file, Path.Combine(dir, "folder", "b.txt"), Path.Combine(deep, "c.txt") };
            // Both sides are sorted because the test does not fix the order of a folder's listing;
            // the dropped folder adds no entry of its own, only its three files do.
            Assert.Equal(expected.OrderBy(p => p), Files.Items.Cast<string>().OrderBy(p => p));
            Assert.Equal(3, Log.Items.Cast<string>().Count(l => l.Contains("파일이 추가되었습니다: " + dir)));
        }

        [Fact]
        public void AddTileListsTheFilesPickedInTheDialogWithALogLineEach()
        {
            string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
            File.WriteAllText(a, "a");
            File.WriteAllText(b, "b");

            // The dialog is answered by typing both paths, each quoted and separated by a space,
            // into its focused box, cast to a ComboBox, and then accepting; the click runs inside
            // Answering so the modal dialog is handled by its timer.
            Ui.Answering(form, dialog =>
            {
                ((ComboBox)dialog.ActiveControl).Text = $"\"{a}\" \"{b}\"";
                dialog.AcceptButton.PerformClick();
            }, Ui.Find<Button>(form, "metroTile2").PerformClick);

            Assert.Equal(new[] { a, b }, Files.Items.Cast<string>());
            Assert.EndsWith("파일이 추가되었습니다: " + a, (string)Log.Items[0]);
            Assert.EndsWith("파일이 추가되었습니다: " + b, (string)Log.Items[1]);
        }

        [Fact]
        public void DeleteTileRemovesTheSelectedEntryAndLogsIt()
        {
            Files.Items.AddRange(new object[] { "/one", "/two" });
            Files.SelectedIndex = 1;

            Ui.Find<Button>(form, "metroTile3").PerformClick();

            Assert.Equal(new[] { "/one" }, Files.Items.Cast<string>());
            Assert.EndsWith("파일이 삭제되었습니다: /two", (string)Log.Items[Log.Items.Count - 1]);
        }

        [Fact]
        public void LogDeleteTileLeavesOnlyItsOwnLine()
        {
            // Leaving the port box with a valid port puts one line in the log first, so the clear
            // has something to remove.
            Ui.Find<TextBox>(form, "PortInput").Text = "80";
            Ui.Raise(Ui.Find<TextBox>(form, "PortInput"), "OnLeave", EventArgs.Empty);

            Ui.Find<Button>(form, "metroTile1").PerformClick();

            Assert.Single(Log.Items);
            Assert.EndsWith("로그가 삭제되었습니다.", (string)Log.Items[0]);
        }

        [Fact]
        public void LeavingTheIpOrPortBoxLogsWhetherItsValueIsValid()
        {
            var ip = Ui.Find<TextBox>(form, "IPInput");
            var port = Ui.Find<TextBox>(form, "PortInput");
            // 300 exceeds the 255 limit of an IPv4 octet and 65536 is one past the largest TCP
            // port, so both give invalid lines; only the last leave, with a valid address, logs
            // the value itself, three lines in all.
            ip.Text = "300.1.2.3";
            Ui.Raise(ip, "OnLeave", EventArgs.Empty);
            port.Text = "65536";
            Ui.Raise(port, "OnLeave", EventArgs.Empty);
            ip.Text = "127.0.0.1";
            Ui.Raise(ip, "OnLeave", EventArgs.Empty);

            var log = Log.Items.Cast<string>().ToArray();
            Assert.Equal(3, log.Length);
            Assert.EndsWith("유효하지 않은 IP 주소입니다.", log[0]);
            Assert.EndsWith("유효하지 않은 포트 번호입니다.", log[1]);
            Assert.EndsWith("IP 주소가 입력되었습니다: 127.0.0.1", log[2]);
        }

        [Fact]
        public void SendTileSendsEveryListedFileToTheServerButNotWithABadPort()
        {
            using (var server = new FileServerProcess())
            {
                string a = Path.Combine(dir, "a.bin"), b = Path.Combine(dir, "b.txt");
                File.WriteAllBytes(a, new byte[] { 0, 1, 2, 255 });
                File.WriteAllText(b, "둘째 파일");
                Files.Items.AddRange(new object[] { a, b });
                Ui.Find<TextBox>(form, "IPInput").Text = "127.0.0.1";
                var port = Ui.Find<TextBox>(form, "PortInput");
                var send = Ui.Find<Button>(form, "metroTile4");

                // A non-numeric port must stop the send before anything reaches the server: one
                // log line and an empty server folder.
                port.Text = "port";
                send.PerformClick();
                Assert.Single(Log.Items);
                Assert.EndsWith("유효하지 않은 포트 번호입니다.", (string)Log.Items[0]);
                Assert.Empty(Directory.GetFiles(server.Folder));

                port.Text = server.Port.ToString();
                send.PerformClick();
                foreach (string sent in new[] { a, b })
                {
                    string received = Path.Combine(server.Folder, Path.GetFileName(sent));
                    // The server writes from its own process, so each file is polled for up to 10
                    // seconds until it exists with the sent bytes; the logged sizes are byte
                    // counts, 4 for a.bin and 13 for b.txt, whose four Hangul syllables take 3
                    // UTF-8 bytes each plus 1 for the space.
                    Assert.True(SpinWait.SpinUntil(() => File.Exists(received) && File.ReadAllBytes(received).SequenceEqual(File.ReadAllBytes(sent)), 10000));
                }
                Assert.Contains(Log.Items.Cast<string>(), l => l.EndsWith("파일 전송 완료: a.bin, 크기: 4 bytes"));
                Assert.Contains(Log.Items.Cast<string>(), l => l.EndsWith("파일 전송 완료: b.txt, 크기: 13 bytes"));
            }
        }
    }
}
