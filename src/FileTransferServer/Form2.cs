/*
 * Collects a list of local files and streams them over one TCP connection to the host and port the
 * user types in. Files enter the list through a multi-select open dialog or by dropping files and
 * folders on the form, and they can be removed one at a time. The list box is the shared state
 * that the send path reads in display order. Pressing the send tile connects, then SendFiles
 * writes a header built by CreateInitialPacket or CreateSubsequentPacket before each file's raw
 * bytes. Every action is reported through AddLog, which also keeps the scroll bar range in step
 * with the log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace FileTransferServer
{
    public class Form2 : MetroFramework.Forms.MetroForm
    {


        private System.Windows.Forms.Label IP;
        private System.Windows.Forms.Label PORT;
        private System.Windows.Forms.ListBox LogCreate;
        /// <summary>
        /// Holds file paths as strings. SendFiles casts each item to string and reads them by index
        /// in list order, so only path strings should be added.
        /// </summary>
        private System.Windows.Forms.ListBox FileListBox;
        private System.Windows.Forms.Label LOG;
        private System.Windows.Forms.Label FileList;
        private TcpListener listener = null;
        private Thread serverThread = null;
        private System.Windows.Forms.TextBox IPInput;
        private System.Windows.Forms.TextBox PortInput;
        /// <summary>
        /// Its value is used as the index of the top visible log line, not as a horizontal offset.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private MetroFramework.Controls.MetroTile metroTile1;
        private MetroFramework.Controls.MetroTile metroTile2;
        private MetroFramework.Controls.MetroTile metroTile4;
        private MetroFramework.Controls.MetroTile metroTile3;

        public Form2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the IP box loses focus and only logs whether the text parses as an IPv4 or
        /// IPv6 address. The send tile reads the text again itself, so an invalid value is not
        /// blocked here.
        /// </summary>
        private void IPInput_Leave(object sender, EventArgs e)
        {
            string ipAddress = IPInput.Text;
            IPAddress ip;
            if (IPAddress.TryParse(ipAddress, out ip))
            {
                // IP 주소가 유효한 경우 로그에 기록
                AddLog("IP 주소가 입력되었습니다: " + ipAddress);
            }
            else
            {
                AddLog("유효하지 않은 IP 주소입니다.");
            }
        }

        /// <summary>
        /// Accepts 1 to 65535 only, so 0 and anything above the 16-bit port range are logged as
        /// invalid. The result is only logged, not stored.
        /// </summary>
        private void PortInput_Leave(object sender, EventArgs e)
        {
            int port;
            if (int.TryParse(PortInput.Text, out port) && port > 0 && port < 65536)
            {
                // 포트 번호가 유효한 경우 로그에 기록
                AddLog("포트 번호가 입력되었습니다: " + port);
            }
            else
            {
                AddLog("유효하지 않은 포트 번호입니다.");
            }
        }
        
        /// <summary>
        /// The null-conditional calls skip either step when the listener or the thread was never
        /// created.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            listener?.Stop();
            serverThread?.Abort();
        }

        /// <summary>
        /// Attaches the drag-and-drop handlers at load time. The Copy effect set in DragEnter is
        /// what allows DragDrop to fire for dropped files.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            this.AllowDrop = true; // 드래그앤 드롭 허용
            this.DragEnter += Form2_DragEnter; // 드래그앤 드롭 이벤트 핸들러 연결
            this.DragDrop += Form2_DragDrop; // 드래그앤 드롭 이벤트 핸들러 연결
        }

        // 드래그앤 드롭 이벤트 핸들러
        private void Form2_DragEnter(object sender, DragEventArgs e)
        {
            // 드래그앤 드롭이 허용되는 경우 이벤트 발생
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Form2_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                foreach (string file in files)
                {
                    // A dropped path that is neither an existing file nor an existing folder is
                    // skipped without a log entry.
                    if (File.Exists(file))
                    {
                        // 파일이면 전체 경로를 가져와서 FileListBox에 추가
                        FileListBox.Items.Add(Path.GetFullPath(file));
                        AddLog("파일이 추가되었습니다: " + Path.GetFullPath(file));
                    }
                    else if (Directory.Exists(file))
                    {
                        // 폴더면 폴더 내 파일들을 모두 재귀적으로 가져와서 FileListBox에 추가
                        string[] subFiles = Directory.GetFiles(file, "*.*", SearchOption.AllDirectories);
                        // AllDirectories expands every subfolder, so only files are listed, never
                        // the folders themselves. Paths already in the list are added again.
                        foreach (string subFile in subFiles)
                        {
                            FileListBox.Items.Add(Path.GetFullPath(subFile));
                            AddLog("파일이 추가되었습니다: " + Path.GetFullPath(subFile));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes each listed file as a header followed by its raw bytes, with no separator between
        /// files. Nothing but the sizes in the headers marks where one file ends. With an empty
        /// list nothing is written, not even the count header.
        /// </summary>
        private void SendFiles(NetworkStream stream)
        {
            // 전송할 파일의 개수
            int fileCount = FileListBox.Items.Count;

            // 전송할 모든 파일의 총 크기 계산
            long totalFileSize = 0;
            // This first pass sums the sizes so the first header can announce the total. A path
            // that no longer exists throws here, before any byte is sent, and the send tile's
            // catch logs the error.
            foreach (string filePath in FileListBox.Items)
            {
                FileInfo fileInfo = new FileInfo(filePath);
                totalFileSize += fileInfo.Length;
            }

            for (int i = 0; i < fileCount; i++)
            {
                string filePath = FileListBox.Items[i].ToString();
                FileInfo fileInfo = new FileInfo(filePath);
                string fileName = Path.GetFileName(filePath);

                // Only the first file carries the start code, count and total. For example,
                // 'a.txt' of 10 bytes and then 'b.bin' of 20 bytes go out as a 33-byte header plus
                // 10 bytes, then a 17-byte header plus 20 bytes.
                if (i == 0) // 첫 번째 파일
                {
                    byte[] packet = CreateInitialPacket(1000, fileCount, totalFileSize, fileName, fileInfo.Length);
                    stream.Write(packet, 0, packet.Length);
                }
                else
                {
                    byte[] packet = CreateSubsequentPacket(fileName, fileInfo.Length);
                    stream.Write(packet, 0, packet.Length);
                }
                SendFileData(stream, fileInfo); // 파일 바이너리 데이터

                AddLog(string.Format("파일 전송 완료: {0}, 크기: {1} bytes", fileName, fileInfo.Length));
            }
        }
        /// <summary>
        /// BinaryWriter writes the numbers little-endian, so the layout is int32 start code, int32
        /// count, int64 total, int32 name length, the UTF-8 name bytes, then the int64 file size.
        /// </summary>
        private byte[] CreateInitialPacket(int startCode, int fileCount, long totalFileSize, string fileName, long fileSize)
        {
            byte[] fileNameBytes = Encoding.UTF8.GetBytes(fileName);
            int fileNameLength = fileNameBytes.Length;

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                // 첫 번째 패킷에 대한 정보 작성
                bw.Write(startCode);             // 1000
                bw.Write(fileCount);             // 파일 개수
                bw.Write(totalFileSize);         // 전체 파일 용량
                // The length is written explicitly because Write(byte[]) emits raw bytes with no
                // prefix, and the receiver needs it to know where the name ends.
                bw.Write(fileNameLength);        // 파일 이름 길이
                bw.Write(fileNameBytes);         // 파일 이름
                bw.Write(fileSize);              // 파일 크기

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Repeats the tail of the first header without the start code, count or total. A
        /// two-syllable Korean name takes 6 UTF-8 bytes, giving 4 + 6 + 8 = 18 bytes.
        /// </summary>
        private byte[] CreateSubsequentPacket(string fileName, long fileSize)
        {
            byte[] fileNameBytes = Encoding.UTF8.GetBytes(fileName);
            int fileNameLength = fileNameBytes.Length;

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                // 두 번째 이후 패킷에 대한 정보 작성
                bw.Write(fileNameLength);        // 파일 이름 길이
                bw.Write(fileNameBytes);         // 파일 이름
                bw.Write(fileSize);              // 파일 크기

                return ms.ToArray();
            }
        }
        private byte[] CreatePacket(int startCode, int fileCount, long totalFileSize, string fileName, byte[] fileContent)
        {
            byte[] fileNameBytes = Encoding.UTF8.GetBytes(fileName);
            int fileNameLength = fileNameBytes.Length;
            long fileSize = fileContent.Length;

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write(startCode);
                    bw.Write(fileCount);
                    bw.Write(totalFileSize);
                    bw.Write(fileNameLength);
                    bw.Write(fileNameBytes);
                    bw.Write(fileSize);
                    bw.Write(fileContent);

                }
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Copies the file in 1024-byte chunks and writes only the bytes actually read. A 2500-byte
        /// file goes out as 1024, 1024 and 452 bytes. The using block closes the file even if a
        /// write throws.
        /// </summary>
        private void SendFileData(NetworkStream stream, FileInfo fileInfo)
        {
            using (FileStream fs = fileInfo.OpenRead())
            {
                byte[] buffer = new byte[1024];
                int bytesRead;

                while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0)
                {
                    stream.Write(buffer, 0, bytesRead);
                }
            }
        }
        private void SendPacket(NetworkStream stream, int startCode, byte[] data)
        {
            byte[] packet = new byte[8];
            Buffer.BlockCopy(BitConverter.GetBytes(startCode), 0, packet, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(data.Length), 0, packet, 4, 4);

            stream.Write(packet, 0, packet.Length);
            stream.Write(data, 0, data.Length);
        }
        private void SendFile(NetworkStream stream, FileInfo fileInfo)
        {
            using (FileStream fs = fileInfo.OpenRead())
            {
                byte[] buffer = new byte[1024];
                int bytesRead;

                while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0)
                {
                    stream.Write(buffer, 0, bytesRead);
                }
            }
        }

        /// <summary>
        /// May be called from a thread other than the UI thread. In that case Invoke runs the
        /// update on the thread that owns LogCreate and waits until it finishes.
        /// </summary>
        private void AddLog(string message)
        {
            if (LogCreate.InvokeRequired)
            {
                LogCreate.Invoke(new Action(() => AddLogToList(message)));
            }
            else
            {
                AddLogToList(message);
            }
        }

        private void AddLogToList(string message)
        {
            // DateTime.Now is formatted with the current culture, so the timestamp layout depends
            // on system settings.
            LogCreate.Items.Add(string.Format("{0} : {1}", DateTime.Now, message));
            // Keeps the range at 0 to count-1, so each scroll value maps to one log index. With 5
            // entries, Maximum becomes 4.
            hScrollBar1.Maximum = LogCreate.Items.Count > 0 ? LogCreate.Items.Count - 1 : 0;
            // A scroll bar tops out at Maximum - LargeChange + 1, so with 1 the user can reach
            // Maximum itself and show the last entry at the top.
            hScrollBar1.LargeChange = 1;
        }


        private void Form1_Load(object sender, EventArgs e)
        {
        }


        private void IPInput_TextChanged(object sender, EventArgs e)
        {

        }

        private void FileList_Click(object sender, EventArgs e)
        {

        }

        private void PORT_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void PortInput_TextChanged(object sender, EventArgs e)
        {

        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            int newValue = e.NewValue;
            // Ignores any value that does not index an existing entry.
            if (LogCreate.Items.Count > newValue)
            {
                LogCreate.TopIndex = newValue;
            }
        }

        private void FileListBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void LogCreate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
        }

        private void LOG_Click(object sender, EventArgs e)
        {

        }

        private void metroTile1_Click(object sender, EventArgs e)
        {
            // 리스트 박스에서 로그 삭제
            LogCreate.Items.Clear();
            // Logging right after Clear leaves exactly one entry, and AddLogToList resets the
            // scroll range to 0.
            AddLog("로그가 삭제되었습니다.");
        }

        private void metroTile2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Multiselect = true; // 다중 파일 선택 허용

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (string filePath in openFileDialog1.FileNames)
                {
                    // Selected paths are added exactly as returned, with no check for entries
                    // already in the list.
                    FileListBox.Items.Add(filePath); // 파일 리스트 박스에 파일 경로 추가
                    AddLog("파일이 추가되었습니다: " + filePath);
                }
            }
        }

        private void metroTile3_Click(object sender, EventArgs e)
        {
            if (FileListBox.SelectedItem != null)
            {
                // The text is read for the log before Remove, while SelectedItem still refers to
                // the item being deleted.
                AddLog("파일이 삭제되었습니다: " + FileListBox.SelectedItem.ToString());
                FileListBox.Items.Remove(FileListBox.SelectedItem);
            }
        }

        /// <summary>
        /// Connects and sends the whole list inside the click handler, so the form takes no input
        /// until the transfer ends or fails.
        /// </summary>
        private void metroTile4_Click(object sender, EventArgs e)
        {
            string serverIP = IPInput.Text;
            int serverPort;
            // Only parsing is checked here. An out-of-range port or an unresolvable host makes the
            // TcpClient constructor throw, and the catch below logs it.
            if (!int.TryParse(PortInput.Text, out serverPort))
            {
                AddLog("유효하지 않은 포트 번호입니다.");
                return;
            }

            try
            {
                // The using blocks close the stream and the connection once SendFiles returns or
                // throws.
                using (TcpClient client = new TcpClient(serverIP, serverPort))
                using (NetworkStream stream = client.GetStream())
                {
                    AddLog("서버에 연결되었습니다.");

                    // 파일 전송
                    SendFiles(stream);
                }
            }
            catch (Exception ex)
            {
                AddLog("파일 전송 중 오류 발생: " + ex.Message);
            }
        }

        private void metroTile5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Creates the controls and attaches their handlers. Both Form1_Load and Form2_Load are
        /// attached to Load, and only Form2_Load does any work.
        /// </summary>
        private void InitializeComponent()
        {
            this.IPInput = new System.Windows.Forms.TextBox();
            this.PortInput = new System.Windows.Forms.TextBox();
            this.IP = new System.Windows.Forms.Label();
            this.PORT = new System.Windows.Forms.Label();
            this.LogCreate = new System.Windows.Forms.ListBox();
            this.FileListBox = new System.Windows.Forms.ListBox();
            this.LOG = new System.Windows.Forms.Label();
            this.FileList = new System.Windows.Forms.Label();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.metroTile1 = new MetroFramework.Controls.MetroTile();
            this.metroTile2 = new MetroFramework.Controls.MetroTile();
            this.metroTile3 = new MetroFramework.Controls.MetroTile();
            this.metroTile4 = new MetroFramework.Controls.MetroTile();
            this.SuspendLayout();
            // 
            // IPInput
            // 
            this.IPInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IPInput.Location = new System.Drawing.Point(327, 28);
            this.IPInput.Name = "IPInput";
            this.IPInput.Size = new System.Drawing.Size(153, 21);
            this.IPInput.TabIndex = 4;
            this.IPInput.TextChanged += new System.EventHandler(this.IPInput_TextChanged);
            this.IPInput.Leave += new System.EventHandler(this.IPInput_Leave);
            // 
            // PortInput
            // 
            this.PortInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PortInput.Location = new System.Drawing.Point(592, 28);
            this.PortInput.Name = "PortInput";
            this.PortInput.Size = new System.Drawing.Size(138, 21);
            this.PortInput.TabIndex = 9;
            this.PortInput.TextChanged += new System.EventHandler(this.PortInput_TextChanged);
            this.PortInput.Leave += new System.EventHandler(this.PortInput_Leave);
            // 
            // IP
            // 
            this.IP.Font = new System.Drawing.Font("굴림", 11F);
            this.IP.Location = new System.Drawing.Point(278, 28);
            this.IP.Name = "IP";
            this.IP.Size = new System.Drawing.Size(43, 21);
            this.IP.TabIndex = 5;
            this.IP.Text = "IP : ";
            this.IP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PORT
            // 
            this.PORT.Font = new System.Drawing.Font("굴림", 11F);
            this.PORT.Location = new System.Drawing.Point(515, 28);
            this.PORT.Name = "PORT";
            this.PORT.Size = new System.Drawing.Size(71, 21);
            this.PORT.TabIndex = 8;
            this.PORT.Text = "Port : ";
            this.PORT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PORT.Click += new System.EventHandler(this.PORT_Click);
            // 
            // LogCreate
            // 
            this.LogCreate.FormattingEnabled = true;
            this.LogCreate.ItemHeight = 12;
            this.LogCreate.Location = new System.Drawing.Point(34, 114);
            this.LogCreate.Name = "LogCreate";
            this.LogCreate.Size = new System.Drawing.Size(394, 268);
            this.LogCreate.TabIndex = 10;
            this.LogCreate.SelectedIndexChanged += new System.EventHandler(this.LogCreate_SelectedIndexChanged);
            // 
            // FileListBox
            // 
            this.FileListBox.FormattingEnabled = true;
            this.FileListBox.ItemHeight = 12;
            this.FileListBox.Location = new System.Drawing.Point(447, 114);
            this.FileListBox.Name = "FileListBox";
            this.FileListBox.Size = new System.Drawing.Size(298, 268);
            this.FileListBox.TabIndex = 11;
            this.FileListBox.SelectedIndexChanged += new System.EventHandler(this.FileListBox_SelectedIndexChanged);
            // 
            // LOG
            // 
            this.LOG.Font = new System.Drawing.Font("굴림", 11F);
            this.LOG.Location = new System.Drawing.Point(31, 73);
            this.LOG.Name = "LOG";
            this.LOG.Size = new System.Drawing.Size(74, 25);
            this.LOG.TabIndex = 15;
            this.LOG.Text = "LOG";
            this.LOG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LOG.Click += new System.EventHandler(this.LOG_Click);
            // 
            // FileList
            // 
            this.FileList.Font = new System.Drawing.Font("굴림", 11F);
            this.FileList.Location = new System.Drawing.Point(447, 75);
            this.FileList.Name = "FileList";
            this.FileList.Size = new System.Drawing.Size(95, 21);
            this.FileList.TabIndex = 17;
            this.FileList.Text = "FileList";
            this.FileList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FileList.Click += new System.EventHandler(this.FileList_Click);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(34, 394);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(311, 17);
            this.hScrollBar1.TabIndex = 21;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // metroTile1
            // 
            this.metroTile1.ActiveControl = null;
            this.metroTile1.ForeColor = System.Drawing.Color.White;
            this.metroTile1.Location = new System.Drawing.Point(358, 394);
            this.metroTile1.Name = "metroTile1";
            this.metroTile1.Size = new System.Drawing.Size(81, 41);
            this.metroTile1.TabIndex = 22;
            this.metroTile1.Text = "로그 삭제";
            this.metroTile1.UseSelectable = true;
            this.metroTile1.Click += new System.EventHandler(this.metroTile1_Click);
            // 
            // metroTile2
            // 
            this.metroTile2.ActiveControl = null;
            this.metroTile2.Location = new System.Drawing.Point(562, 391);
            this.metroTile2.Name = "metroTile2";
            this.metroTile2.Size = new System.Drawing.Size(81, 41);
            this.metroTile2.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTile2.TabIndex = 23;
            this.metroTile2.Text = "파일 추가";
            this.metroTile2.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroTile2.UseSelectable = true;
            this.metroTile2.Click += new System.EventHandler(this.metroTile2_Click);
            // 
            // metroTile3
            // 
            this.metroTile3.ActiveControl = null;
            this.metroTile3.Location = new System.Drawing.Point(658, 391);
            this.metroTile3.Name = "metroTile3";
            this.metroTile3.Size = new System.Drawing.Size(81, 41);
            this.metroTile3.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTile3.TabIndex = 24;
            this.metroTile3.Text = "파일 삭제";
            this.metroTile3.UseSelectable = true;
            this.metroTile3.Click += new System.EventHandler(this.metroTile3_Click);
            // 
            // metroTile4
            // 
            this.metroTile4.ActiveControl = null;
            this.metroTile4.Location = new System.Drawing.Point(658, 442);
            this.metroTile4.Name = "metroTile4";
            this.metroTile4.Size = new System.Drawing.Size(81, 41);
            this.metroTile4.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTile4.TabIndex = 25;
            this.metroTile4.Text = "파일 전송";
            this.metroTile4.UseSelectable = true;
            this.metroTile4.Click += new System.EventHandler(this.metroTile4_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 505);
            this.Controls.Add(this.metroTile4);
            this.Controls.Add(this.metroTile3);
            this.Controls.Add(this.metroTile2);
            this.Controls.Add(this.metroTile1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.FileList);
            this.Controls.Add(this.LOG);
            this.Controls.Add(this.FileListBox);
            this.Controls.Add(this.LogCreate);
            this.Controls.Add(this.PortInput);
            this.Controls.Add(this.PORT);
            this.Controls.Add(this.IP);
            this.Controls.Add(this.IPInput);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Form2";
            this.Text = "File Transfer Server";
            this.TransparencyKey = System.Drawing.SystemColors.HotTrack;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
