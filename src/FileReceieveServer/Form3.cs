/*
 * Runs a window that acts as a TCP client: it fetches a folder listing from a server, lets the
 * user pick entries, and downloads them into a local folder. metroTile1_Click sends code 1001 and
 * reads text until the server closes the connection, and PopulateTreeView turns that text into
 * treeView1 nodes. Selecting a node and pressing File_Add_Button, or dragging a node, puts the
 * node's FullPath into FileListBox. metroTile4_Click then sends code 3003, the item count and each
 * length-prefixed path, and reads back an 8-byte size and that many bytes per file. The form can
 * also open its own TCP listener, which gives each accepted connection its own background thread;
 * integers on the wire use BitConverter's machine byte order.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.IO;
using System.Linq;
using System.Text;
namespace FileReceieveServer
{
    public class Form3 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Set by treeView1_AfterSelect to the selected node's FullPath and read by
        /// File_Add_Button_Click; it stays null until a node has been selected.
        /// </summary>
        string selectedFilePath;
        private System.Windows.Forms.Label IP;
        private System.Windows.Forms.Label PORT;
        private System.Windows.Forms.ListBox FileListBox;
        private System.Windows.Forms.Label DownLoad;
        private System.Windows.Forms.Label FileList;
        private System.Windows.Forms.TextBox IPInput;
        private System.Windows.Forms.TextBox PortInput;
        private System.Windows.Forms.TextBox DownloadPath;
        private System.Windows.Forms.Label LOG;
        private System.Windows.Forms.TreeView treeView1;
        private MetroFramework.Controls.MetroTile metroTile1;
        private MetroFramework.Controls.MetroTile metroTile2;
        private MetroFramework.Controls.MetroTile File_Add_Button;
        private MetroFramework.Controls.MetroTile metroTile3;
        private MetroFramework.Controls.MetroTile metroTile4;
        /// <summary>
        /// Shared by button2_Click, StartServer and Form1_FormClosing; both stay null until
        /// button2_Click succeeds.
        /// </summary>
        TcpListener listener = null;
        Thread serverThread = null;
        public Form3()//폼 초기화
        {//초기 설정
            InitializeComponent();
        }
        /// <summary>
        /// The parse result is discarded, so the text stays as typed; metroTile1_Click and
        /// metroTile4_Click check it again before connecting.
        /// </summary>
        private void IPInput_Leave(object sender, EventArgs e)//IP
        {
            string ip = IPInput.Text;
            if (IPAddress.TryParse(ip, out _))
            {

            }
            else
            {

            }
        }
        private void PortInput_Leave(object sender, EventArgs e)
        {
            // Accepts ports 1 to 65535, the same range the connect handlers enforce.
            if (int.TryParse(PortInput.Text, out int port) && port > 0 && port < 65536)
            {

            }
            else
            {

            }
        }
        private void button2_Click(object sender, EventArgs e)
        {

            string ip = IPInput.Text;
            // int.Parse runs before the try block, so port text that is not a number throws out of
            // this handler instead of reaching the catch.
            int port = int.Parse(PortInput.Text);
            try
            {
                listener = new TcpListener(IPAddress.Parse(ip), port);
                // The listener must be started before the thread begins, because StartServer calls
                // AcceptTcpClient on this field right away.
                listener.Start();
                serverThread = new Thread(() => StartServer());
                // A background thread does not keep the process alive once the window's foreground
                // thread ends.
                serverThread.IsBackground = true;
                serverThread.Start();
            }
            catch (Exception)
            {
            }
        }

        private void StartServer()
        {
            try
            {
                while (true)
                {
                    // Blocks until a client connects; when Form1_FormClosing calls listener.Stop,
                    // this call throws and the catch ends the loop.
                    TcpClient client = listener.AcceptTcpClient();
                    // client is declared inside the loop, so each lambda captures its own
                    // connection rather than the latest one.
                    Thread clientThread = new Thread(() => HandlePersistentClient(client));
                    clientThread.IsBackground = true;
                    clientThread.Start();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Echoes each received chunk back to the client: every read of up to 1024 bytes is decoded
        /// as UTF-8, prefixed with a fixed label and written back, until Read returns 0 because the
        /// peer closed its side.
        /// </summary>
        private void HandlePersistentClient(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            byte[] buffer = new byte[1024];
            try
            {
                while (true)
                {
                    int bytesRead = stream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0) break;
                    string clientCommand = Encoding.UTF8.GetString(buffer, 0, bytesRead);
                    string response = $"서버 응답: {clientCommand}";
                    byte[] responseData = Encoding.UTF8.GetBytes(response);
                    stream.Write(responseData, 0, responseData.Length);
                }
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// Reads one upload with this layout: a 4-byte name length, the UTF-8 name, then file
        /// content until the sender closes the connection. For example, the name "a.txt" arrives as
        /// length 5 and is saved as DownloadPath\Received_a.txt, with FileMode.Create replacing any
        /// existing file.
        /// </summary>
        private void HandleClient(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            try
            {
                // 파일 이름 길이 읽기
                byte[] fileNameLengthBytes = new byte[4];
                stream.Read(fileNameLengthBytes, 0, 4);
                int fileNameLength = BitConverter.ToInt32(fileNameLengthBytes, 0);

                // 파일 이름 읽기
                byte[] fileNameBytes = new byte[fileNameLength];
                stream.Read(fileNameBytes, 0, fileNameLength);
                string fileName = Encoding.UTF8.GetString(fileNameBytes);

                // 저장 경로 설정 (다운로드 경로 + 원본 파일 이름)
                string downloadDir = DownloadPath.Text;    // 다운로드 경로
                string savePath = Path.Combine(downloadDir, "Received_" + fileName); // 수신된 파일 저장

                // 파일 저장
                using (FileStream outputStream = new FileStream(savePath, FileMode.Create))
                {
                    byte[] buffer = new byte[1024];
                    int bytesRead;
                    // There is no size field, so the end of the file is the end of the stream; the
                    // sender must close its side once the last byte is sent.
                    while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        outputStream.Write(buffer, 0, bytesRead);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                client.Close();
            }
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)//서버 중지
        {
            // The null-conditional calls let the window close even when no listener was ever
            // started.
            listener?.Stop();
            serverThread?.Abort();
        }




        /// <summary>
        /// Walks the tree depth-first from the last node to the first and returns the first node at
        /// targetLevel, which is the one added most recently. For example, with lines root, a, b
        /// (under a), c, d (under c), a search for level 1 visits c before a and returns c.
        /// </summary>
        private TreeNode FindParentNode(TreeNodeCollection nodes, int targetLevel)
        {
            foreach (TreeNode node in nodes.Cast<TreeNode>().Reverse())
            {
                if (node.Level == targetLevel)
                    return node;

                TreeNode found = FindParentNode(node.Nodes, targetLevel);
                if (found != null)
                    return found;
            }
            return null;
        }
        private void LogDelete_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Drag and drop is wired here rather than in InitializeComponent, so it only works once
        /// the Load event has fired.
        /// </summary>
        private void Form3_Load(object sender, EventArgs e)//폼로드
        {
            treeView1.ItemDrag += treeView1_ItemDrag;
            FileListBox.DragEnter += FileListBox_DragEnter;
            FileListBox.DragDrop += FileListBox_DragDrop;
            FileListBox.DoubleClick += FileListBox_DoubleClick;
            FileListBox.AllowDrop = true;
        }
        private void PopulateTreeView(string folderData)
        {
            treeView1.Nodes.Clear();
            // RemoveEmptyEntries drops blank lines, so a blank line neither creates a node nor
            // affects levels.
            string[] lines = folderData.Split(new[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            TreeNode rootNode = null;

            foreach (string line in lines)
            {
                // The depth is the count of leading spaces and '|' characters, so the server must
                // indent one character per level. For example, "  src" has level 2 and is attached
                // under the latest node at level 1.
                int level = line.TakeWhile(c => c == ' ' || c == '|').Count();
                // Box-drawing characters are removed from the name but do not count toward the
                // level, so "├─ src" still gets level 0 and becomes a root node.
                string folderName = line.TrimStart(new[] { ' ', '|', '├', '└', '─' });

                if (level == 0)
                {
                    // 루트 노드 추가
                    rootNode = treeView1.Nodes.Add(folderName);
                }
                else
                {
                    // 하위 폴더는 상위 폴더 검색
                    TreeNode parentNode = FindParentNode(treeView1.Nodes, level - 1);
                    // A line whose parent level has no node yet is dropped without notice, for
                    // example an indented line before any root.
                    parentNode?.Nodes.Add(folderName);
                }
            }

            // Expanding after all lines are added shows the whole tree at once.
            treeView1.ExpandAll();
        }


        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Item is TreeNode node)
            {
                // TreeView에서 드래그 시 파일 경로를 전달
                DoDragDrop(node.FullPath, DragDropEffects.Copy);
            }
        }
        private void FileListBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        private void FileListBox_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(DataFormats.Text) is string filePath)
            {
                // Contains compares strings, so the same FullPath cannot be added twice, whether
                // it arrives by dragging or through File_Add_Button.
                if (!FileListBox.Items.Contains(filePath))
                {
                    FileListBox.Items.Add(filePath);
                }
                else
                {
                    MessageBox.Show("이미 추가된 파일입니다.");
                }
            }
        }
        private void FileListBox_DoubleClick(object sender, EventArgs e)
        {
            // FileListBox에서 선택된 항목 제거
            if (FileListBox.SelectedItem != null)
            {
                FileListBox.Items.Remove(FileListBox.SelectedItem);
            }
            else
            {
                MessageBox.Show("제거할 항목을 선택하세요.");
            }
        }

        /// <summary>
        /// Writes an 8-byte header, the 4-byte startCode followed by the 4-byte data length, and
        /// then the data. For example, code 1001 with 10 data bytes puts 18 bytes on the stream.
        /// </summary>
        private void SendPacket(NetworkStream stream, int startCode, byte[] data)
        {
            byte[] packet = new byte[8];
            Buffer.BlockCopy(BitConverter.GetBytes(startCode), 0, packet, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(data.Length), 0, packet, 4, 4);
            stream.Write(packet, 0, packet.Length);
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Copies the raw file content in chunks of 1024 bytes with no length prefix, so the
        /// receiver needs the size from elsewhere or must read until the connection closes.
        /// </summary>
        private void SendFile(NetworkStream stream, FileInfo fileInfo)
        {
            using (FileStream fs = fileInfo.OpenRead())
            {
                byte[] fileBuffer = new byte[1024];
                int read;
                while ((read = fs.Read(fileBuffer, 0, fileBuffer.Length)) > 0)
                {
                    stream.Write(fileBuffer, 0, read);
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void IPInput_TextChanged(object sender, EventArgs e)
        {

        }

        private void LogCreate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void FileList_Click(object sender, EventArgs e)
        {

        }

        private void LOG_Click(object sender, EventArgs e)
        {

        }

        private void LogCreate_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // FullPath joins the node texts from the root down with the tree's PathSeparator, so
            // the value matches the server's own layout only if the listing mirrors real folders.
            selectedFilePath = e.Node.FullPath;
        }

        private void FileListBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void LOG_Click_1(object sender, EventArgs e)
        {

        }

        private void metroTile1_Click(object sender, EventArgs e)
        {
            string ip = IPInput.Text;  

            // IP 주소 유효성검사
            if (!IPAddress.TryParse(ip, out _))
            {
                MessageBox.Show("유효하지 않은 IP 주소입니다.");
                return;
            }

            // 포트번호 유효성검사
            if (!int.TryParse(PortInput.Text, out int port) || port <= 0 || port > 65535)//포트번호 1~65535까지
            {
                MessageBox.Show("유효하지 않은 포트 번호입니다.");
                return;
            }
            int startCode = 1001; // 폴더 트리 요청 시작코드
            try
            {
                using (TcpClient client = new TcpClient(ip, port))
                using (NetworkStream stream = client.GetStream())
                {
                    // 서버에 트리 구조 요청 전송
                    byte[] startCodeData = BitConverter.GetBytes(startCode);
                    // Only the 4-byte code is sent; no length or body follows it.
                    stream.Write(startCodeData, 0, startCodeData.Length);

                    // 서버에서 트리 구조 데이터 수신
                    byte[] buffer = new byte[4096];
                    StringBuilder folderData = new StringBuilder();
                    int bytesRead;

                    // The loop ends only when Read returns 0, so the server must close the
                    // connection after sending the tree. This runs on the UI thread, so the window
                    // stops responding until then.
                    do
                    {
                        bytesRead = stream.Read(buffer, 0, buffer.Length);
                        if (bytesRead > 0)
                        {
                            folderData.Append(Encoding.UTF8.GetString(buffer, 0, bytesRead));
                        }
                    } while (bytesRead > 0);
                    // 데이터를 트리뷰에 표시
                    if (folderData.Length > 0)
                    {
                        string folderStructure = folderData.ToString();
                        PopulateTreeView(folderStructure);
                    }
                    else
                    {
                        MessageBox.Show("서버에서 데이터를 받지 못했습니다.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Connect failures, refused ports and read errors all end up here, and the tree
                // keeps its previous contents.
                MessageBox.Show($"서버 요청 실패 : {ex.Message}");
            }
        }

        private void metroTile2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder only becomes the text of DownloadPath; metroTile4_Click reads
                // that text when it runs.
                DownloadPath.Text = folderDialog.SelectedPath;
            }
        }

        private void File_Add_Button_Click(object sender, EventArgs e)
        {
            // Only a node selected in treeView1 can be added this way; the check guards against
            // selectedFilePath still being null.
            if (!string.IsNullOrEmpty(selectedFilePath))
            {
                if (!FileListBox.Items.Contains(selectedFilePath))
                {
                    FileListBox.Items.Add(selectedFilePath);
                }
                else
                {
                    MessageBox.Show("이미 리스트에 추가된 파일입니다.");
                }
            }
            else
            {
                MessageBox.Show("TreeView에서 파일을 선택해주세요.");
            }
        }

        private void metroTile3_Click(object sender, EventArgs e)
        {
            // FileListBox에서 선택된 파일 제거
            if (FileListBox.SelectedItem != null)
            {
                FileListBox.Items.Remove(FileListBox.SelectedItem);
            }
            else
            {
                // This does the same as a double-click on the list, but with a caption and an icon
                // on the warning.
                MessageBox.Show("제거할 파일을 선택해주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void metroTile4_Click(object sender, EventArgs e)
        {
            // IP 및 포트 확인
            string ip = IPInput.Text;  
            if (!IPAddress.TryParse(ip, out _))
            {
                MessageBox.Show("유효하지 않은 IP주소입니다.");
                return;
            }

            if (!int.TryParse(PortInput.Text, out int port) || port <= 0 || port > 65535)
            {
                MessageBox.Show("유효하지 않은 포트 번호입니다.");
                return;
            }

            // 다운로드 경로 확인
            string downloadPath = DownloadPath.Text;
            // The path is checked only for being empty; whether the folder exists is found out
            // when FileStream opens the file.
            if (string.IsNullOrEmpty(downloadPath))
            {
                MessageBox.Show("다운로드 경로를 설정하세요.");
                return;
            }

            try
            {
                using (TcpClient client = new TcpClient(ip, port))
                using (NetworkStream stream = client.GetStream())
                {
                    // 시작코드와 항목 개수 전송 (다운로드 요청)
                    int startCode = 3003; // 클라이언트 정의 다운로드 요청 코드
                    // The count goes first so the server knows how many path records follow; an
                    // empty list sends 0, receives nothing and still reports success.
                    int fileCount = FileListBox.Items.Count;

                    byte[] startCodeData = BitConverter.GetBytes(startCode);
                    byte[] fileCountData = BitConverter.GetBytes(fileCount);

                    stream.Write(startCodeData, 0, startCodeData.Length);
                    stream.Write(fileCountData, 0, fileCountData.Length);

                    // 파일 경로 전송 및 다운로드 처리
                    foreach (var item in FileListBox.Items)
                    {
                        string relativeFilePath = item.ToString();

                        // 파일 경로 전송
                        byte[] filePathData = Encoding.UTF8.GetBytes(relativeFilePath);
                        // The prefix counts UTF-8 bytes, not characters. For example, "docs\a.txt"
                        // is 10 bytes, so the prefix is 10.
                        byte[] filePathLength = BitConverter.GetBytes(filePathData.Length);

                        stream.Write(filePathLength, 0, filePathLength.Length);
                        stream.Write(filePathData, 0, filePathData.Length);

                        // 서버에서 파일 크기 수신
                        byte[] fileSizeBuffer = new byte[8];
                        int bytesRead = 0, headerRead;
                        // Read can return fewer bytes than asked for, so the loop keeps filling
                        // the buffer until it has all 8 bytes or the stream ends.
                        while (bytesRead < fileSizeBuffer.Length && (headerRead = stream.Read(fileSizeBuffer, bytesRead, fileSizeBuffer.Length - bytesRead)) > 0)
                        {
                            bytesRead += headerRead;
                        }
                        if (bytesRead < fileSizeBuffer.Length)
                        {
                            MessageBox.Show("서버에서 파일 크기를 받는 데 실패했습니다: " + relativeFilePath);
                            // A short size header skips this file and moves on to the next list
                            // item without saving anything.
                            continue;
                        }
                        // The size is a 64-bit integer, so files over 2 GB can be described even
                        // though each read is capped at 4096 bytes.
                        long fileSize = BitConverter.ToInt64(fileSizeBuffer, 0);

                        // 파일 저장 경로 설정 (저장 경로 + 파일 경로)
                        string saveFilePath = Path.Combine(downloadPath, Path.GetFileName(relativeFilePath));

                        // 서버에서 파일 수신
                        using (FileStream fileStream = new FileStream(saveFilePath, FileMode.Create))
                        {
                            byte[] buffer = new byte[4096];
                            long bytesReceived = 0;

                            while (bytesReceived < fileSize)
                            {
                                // Capping each read at the remaining size keeps the next file's
                                // size header from being read as file data. For example, with a
                                // size of 5000 the first read asks for up to 4096 bytes and the
                                // next for up to 904; the cast is safe because the cap is never
                                // more than 4096.
                                bytesRead = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, fileSize - bytesReceived));
                                // If the server closes early, the partial file remains on disk and
                                // the loop goes on to the next item.
                                if (bytesRead == 0) break;

                                fileStream.Write(buffer, 0, bytesRead);
                                bytesReceived += bytesRead;
                            }
                        }
                    }

                    // Shown after the loop even if some files were skipped or cut short.
                    MessageBox.Show("파일을 전부 다운로드했습니다.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("파일 다운로드 중에 오류가 발생 : " + ex.Message);
            }
        }

        private void DownloadPath_TextChanged(object sender, EventArgs e)
        {

        }

        private void PortInput_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Creates and places the controls and attaches the click, text and selection handlers.
        /// Both Form1_Load and Form3_Load are attached to Load and run in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.IPInput = new System.Windows.Forms.TextBox();
            this.PortInput = new System.Windows.Forms.TextBox();
            this.DownloadPath = new System.Windows.Forms.TextBox();
            this.IP = new System.Windows.Forms.Label();
            this.PORT = new System.Windows.Forms.Label();
            this.FileListBox = new System.Windows.Forms.ListBox();
            this.DownLoad = new System.Windows.Forms.Label();
            this.FileList = new System.Windows.Forms.Label();
            this.LOG = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.metroTile1 = new MetroFramework.Controls.MetroTile();
            this.metroTile2 = new MetroFramework.Controls.MetroTile();
            this.File_Add_Button = new MetroFramework.Controls.MetroTile();
            this.metroTile3 = new MetroFramework.Controls.MetroTile();
            this.metroTile4 = new MetroFramework.Controls.MetroTile();
            this.SuspendLayout();
            // 
            // IPInput
            // 
            this.IPInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IPInput.Location = new System.Drawing.Point(78, 76);
            this.IPInput.Name = "IPInput";
            this.IPInput.Size = new System.Drawing.Size(153, 21);
            this.IPInput.TabIndex = 4;
            this.IPInput.TextChanged += new System.EventHandler(this.IPInput_TextChanged);
            this.IPInput.Leave += new System.EventHandler(this.IPInput_Leave);
            // 
            // PortInput
            // 
            this.PortInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PortInput.Location = new System.Drawing.Point(333, 76);
            this.PortInput.Name = "PortInput";
            this.PortInput.Size = new System.Drawing.Size(138, 21);
            this.PortInput.TabIndex = 9;
            this.PortInput.TextChanged += new System.EventHandler(this.PortInput_TextChanged);
            this.PortInput.Leave += new System.EventHandler(this.PortInput_Leave);
            // 
            // DownloadPath
            // 
            this.DownloadPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DownloadPath.Location = new System.Drawing.Point(105, 458);
            this.DownloadPath.Name = "DownloadPath";
            this.DownloadPath.Size = new System.Drawing.Size(246, 21);
            this.DownloadPath.TabIndex = 12;
            this.DownloadPath.TextChanged += new System.EventHandler(this.DownloadPath_TextChanged);
            // 
            // IP
            // 
            this.IP.Font = new System.Drawing.Font("굴림", 11F);
            this.IP.Location = new System.Drawing.Point(21, 76);
            this.IP.Name = "IP";
            this.IP.Size = new System.Drawing.Size(51, 21);
            this.IP.TabIndex = 5;
            this.IP.Text = "IP : ";
            this.IP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PORT
            // 
            this.PORT.Font = new System.Drawing.Font("굴림", 11F);
            this.PORT.Location = new System.Drawing.Point(256, 76);
            this.PORT.Name = "PORT";
            this.PORT.Size = new System.Drawing.Size(71, 21);
            this.PORT.TabIndex = 8;
            this.PORT.Text = "Port";
            this.PORT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FileListBox
            // 
            this.FileListBox.FormattingEnabled = true;
            this.FileListBox.ItemHeight = 12;
            this.FileListBox.Location = new System.Drawing.Point(444, 167);
            this.FileListBox.Name = "FileListBox";
            this.FileListBox.Size = new System.Drawing.Size(298, 268);
            this.FileListBox.TabIndex = 11;
            this.FileListBox.SelectedIndexChanged += new System.EventHandler(this.FileListBox_SelectedIndexChanged);
            // 
            // DownLoad
            // 
            this.DownLoad.Font = new System.Drawing.Font("굴림", 11F);
            this.DownLoad.Location = new System.Drawing.Point(25, 450);
            this.DownLoad.Name = "DownLoad";
            this.DownLoad.Size = new System.Drawing.Size(74, 32);
            this.DownLoad.TabIndex = 14;
            this.DownLoad.Text = "다운경로";
            this.DownLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FileList
            // 
            this.FileList.Font = new System.Drawing.Font("굴림", 11F);
            this.FileList.Location = new System.Drawing.Point(441, 128);
            this.FileList.Name = "FileList";
            this.FileList.Size = new System.Drawing.Size(87, 21);
            this.FileList.TabIndex = 17;
            this.FileList.Text = "FileList";
            this.FileList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FileList.Click += new System.EventHandler(this.FileList_Click);
            // 
            // LOG
            // 
            this.LOG.Font = new System.Drawing.Font("굴림", 11F);
            this.LOG.Location = new System.Drawing.Point(21, 124);
            this.LOG.Name = "LOG";
            this.LOG.Size = new System.Drawing.Size(74, 25);
            this.LOG.TabIndex = 22;
            this.LOG.Text = "FileTree";
            this.LOG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LOG.Click += new System.EventHandler(this.LOG_Click_1);
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(26, 167);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(395, 268);
            this.treeView1.TabIndex = 23;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // metroTile1
            // 
            this.metroTile1.ActiveControl = null;
            this.metroTile1.Location = new System.Drawing.Point(510, 63);
            this.metroTile1.Name = "metroTile1";
            this.metroTile1.Size = new System.Drawing.Size(112, 41);
            this.metroTile1.TabIndex = 25;
            this.metroTile1.Text = "폴더 구조 탐색";
            this.metroTile1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroTile1.UseSelectable = true;
            this.metroTile1.Click += new System.EventHandler(this.metroTile1_Click);
            // 
            // metroTile2
            // 
            this.metroTile2.ActiveControl = null;
            this.metroTile2.Location = new System.Drawing.Point(371, 450);
            this.metroTile2.Name = "metroTile2";
            this.metroTile2.Size = new System.Drawing.Size(83, 40);
            this.metroTile2.TabIndex = 26;
            this.metroTile2.Text = "경로 변경";
            this.metroTile2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroTile2.UseSelectable = true;
            this.metroTile2.Click += new System.EventHandler(this.metroTile2_Click);
            // 
            // File_Add_Button
            // 
            this.File_Add_Button.ActiveControl = null;
            this.File_Add_Button.Location = new System.Drawing.Point(536, 450);
            this.File_Add_Button.Name = "File_Add_Button";
            this.File_Add_Button.Size = new System.Drawing.Size(87, 40);
            this.File_Add_Button.TabIndex = 27;
            this.File_Add_Button.Text = "파일 추가";
            this.File_Add_Button.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.File_Add_Button.UseSelectable = true;
            this.File_Add_Button.Click += new System.EventHandler(this.File_Add_Button_Click);
            // 
            // metroTile3
            // 
            this.metroTile3.ActiveControl = null;
            this.metroTile3.Location = new System.Drawing.Point(647, 450);
            this.metroTile3.Name = "metroTile3";
            this.metroTile3.Size = new System.Drawing.Size(86, 40);
            this.metroTile3.TabIndex = 28;
            this.metroTile3.Text = "파일 삭제";
            this.metroTile3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroTile3.UseSelectable = true;
            this.metroTile3.Click += new System.EventHandler(this.metroTile3_Click);
            // 
            // metroTile4
            // 
            this.metroTile4.ActiveControl = null;
            this.metroTile4.Location = new System.Drawing.Point(647, 496);
            this.metroTile4.Name = "metroTile4";
            this.metroTile4.Size = new System.Drawing.Size(86, 39);
            this.metroTile4.TabIndex = 29;
            this.metroTile4.Text = "다운로드";
            this.metroTile4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroTile4.UseSelectable = true;
            this.metroTile4.Click += new System.EventHandler(this.metroTile4_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 553);
            this.Controls.Add(this.metroTile4);
            this.Controls.Add(this.metroTile3);
            this.Controls.Add(this.File_Add_Button);
            this.Controls.Add(this.metroTile2);
            this.Controls.Add(this.metroTile1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.LOG);
            this.Controls.Add(this.FileList);
            this.Controls.Add(this.DownLoad);
            this.Controls.Add(this.DownloadPath);
            this.Controls.Add(this.FileListBox);
            this.Controls.Add(this.PortInput);
            this.Controls.Add(this.PORT);
            this.Controls.Add(this.IP);
            this.Controls.Add(this.IPInput);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Form3";
            this.Text = "File Transfer Server";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Load += new System.EventHandler(this.Form3_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
