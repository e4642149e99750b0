using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileTransferServer;
using Xunit;

namespace FileTransfer.Tests
{
    public class Form2Tests : IDisposable
    {
        readonly Form2 form = new Form2();
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        ListBox Files => Ui.Find<ListBox>(form, "FileListBox");
        ListBox Log => Ui.Find<ListBox>(form, "LogCreate");

        public Form2Tests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DroppedFilesAndFolderAreAddedRecursivelyWithALogLineEach()
        {
            string file = Path.Combine(dir, "a.txt");
            string deep = Directory.CreateDirectory(Path.Combine(dir, "folder", "deep")).FullName;
            File.WriteAllText(file, "a");
            File.WriteAllText(Path.Combine(dir, "folder", "b.txt"), "b");
            File.WriteAllText(Path.Combine(deep, "c.txt"), "c");

            var data = new DataObject(DataFormats.FileDrop, new[] { file, Path.Combine(dir, "folder") });
            Ui.Raise(form, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            var expected = new[] { file, Path.Combine(dir, "folder", "b.txt"), Path.Combine(deep, "c.txt") };
            Assert.Equal(expected.OrderBy(p => p), Files.Items.Cast<string>().OrderBy(p => p));
            Assert.Equal(3, Log.Items.Cast<string>().Count(l => l.Contains("파일이 추가되었습니다: " + dir)));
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
    }
}
