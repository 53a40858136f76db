/*
 * Main window showing one live view per enabled camera in a near-square grid, with a column of
 * recognition results on the right. On load it reads ini settings into Program's static fields,
 * runs schema.sql on the SQLite database, builds the face bank, applies the settings and starts a
 * background thread. Faces passed to AddToQueue are taken by that thread, cropped, and handed to
 * ShowResult on the UI thread. There each face becomes a result item that is sent to the server or
 * recognized locally. Results reach the panel through AddItem, and status text goes through Print,
 * which a timer clears.
 */
using FacialSDK;
using SmartEye.UC;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using TGMTcs;

namespace SmartEye
{
    public class FormMain : Form
    {
        private static FormMain m_instance;
        private List<CameraView> _cameraViews = new List<CameraView>();
        /// <summary>
        /// Links AddToQueue callers to the single ProcessQueue thread. Take blocks while the queue
        /// is empty.
        /// </summary>
        private BlockingCollection<WaitingFace> _queue = new BlockingCollection<WaitingFace>();
        /// <summary>
        /// Running number shown on each result item. It is only incremented inside RecognizeFace,
        /// which runs on the UI thread.
        /// </summary>
        private int _count = 0;
        // ElementHost of the results: typed as Control, so that Mono (no WPF) can load FormMain
        private Control _resultHost;
        private ToolStrip toolStrip1;
        private ToolStripButton btn_option;
        private ToolStripButton btn_import;
        private TableLayoutPanel tableCamera;
        private Panel pnResult;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lbl_message;
        private System.Windows.Forms.Timer timerClear;

        public FormMain()
        {
            InitializeComponent();
        }

        public static FormMain GetInstance()
        {
            // Created on first call; every later call returns the same window.
            if (m_instance == null)
            {
                m_instance = new FormMain();
            }
            return m_instance;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Order matters: LoadConfig fills the Program fields that ApplyConfig reads, and
            // faceBank must exist before ApplyConfig sets its threshold. Program.inited is set
            // only after the queue thread has started.
            LoadConfig();
            TGMTsqlite.GetInstance().ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            Program.faceBank = new FaceBank();
            ApplyConfig();
            new Thread(ProcessQueue) { IsBackground = true }.Start();
            Program.inited = true;
        }

        private void LoadConfig()
        {
            // Each Read call takes the current Program value as its default, so a key missing from
            // the ini file keeps whatever the field already held.
            TGMTini ini = TGMTini.GetInstance();
            Program.title = ini.ReadString("title", Program.title);
            Program.numResult = ini.ReadInt("numResult", Program.numResult);
            Program.drawOutput = ini.ReadBool("drawOutput", Program.drawOutput);
            Program.thickness = ini.ReadInt("thickness", Program.thickness);
            Program.detectMode = ini.ReadString("detectMode", Program.detectMode);
            Program.hotKey = (Keys)ini.ReadInt("hotKey", (int)Program.hotKey);
            Program.autoAddNew = ini.ReadBool("autoAddNew", Program.autoAddNew);
            Program.enableCloud = ini.ReadBool("enableCloud", Program.enableCloud);
            Program.url = ini.ReadString("url", Program.url);
            Program.emailCloud = ini.ReadString("emailCloud", Program.emailCloud);
            Program.secretKey = ini.ReadString("secretKey", Program.secretKey);
            Program.delay = ini.ReadInt("delay", Program.delay);
            Program.saveDir = ini.ReadString("imageDir", Program.saveDir);
            Program.session = ini.ReadInt("session", Program.session);
            Program.enableVoice = ini.ReadBool("enableVoice", Program.enableVoice);
            Program.percent = ini.ReadInt("percent", Program.percent);
            Program.playSoundSuccess = ini.ReadBool("playSoundSuccess", Program.playSoundSuccess);
            Program.enablePOSTrequest = ini.ReadBool("enablePOSTrequest", Program.enablePOSTrequest);
            Program.postURL = ini.ReadString("postURL", Program.postURL);
            Program.postEmail = ini.ReadString("postEmail", Program.postEmail);
            Program.postSecret = ini.ReadString("postSecret", Program.postSecret);
            Program.minRectScore = ini.ReadFloat("minRectScore", Program.minRectScore);
            Program.checkOcclusion = ini.ReadBool("checkOcclusion", Program.checkOcclusion);
            Program.minFaceSize = ini.ReadInt("minFaceSize", Program.minFaceSize);

            // The camera list is rebuilt from num_camera. Camera 0 defaults to enabled, the others
            // to disabled, and the resolution defaults to 1280x720.
            Program.NUM_CAM = ini.ReadInt("num_camera", Program.NUM_CAM);
            Program.cameraConfigs = new List<CameraConfig>();
            for (int i = 0; i < Program.NUM_CAM; i++)
            {
                Program.cameraConfigs.Add(new CameraConfig()
                {
                    enable = ini.ReadBool($"camera_{i}_enable", i == 0),
                    name = ini.ReadString($"camera_{i}_name", ""),
                    cameraType = ini.ReadString($"camera_{i}_type", CameraTypes.Camera),
                    source = ini.ReadString($"camera_{i}", ""),
                    resolution = ini.ReadString($"camera_{i}_resolution", "1280x720")
                });
            }
        }

        // the values that the face bank, occlusion check and cameras take at start and after Settings
        private void ApplyConfig()
        {
            Text = Program.title;
            Directory.CreateDirectory(Program.saveDir);
            Program.faceBank.threshold = Program.percent;
            Program.faceBank.LoadFaceList(Program.saveDir);
            if (Program.checkOcclusion)
            {
                // MaxReader is set only when the occlusion check is on, and equals the number of
                // configured cameras, not just the enabled ones.
                OcclusionMgr.GetInstance().MaxReader = Program.NUM_CAM;
            }
            StartCameras();
        }

        private void StartCameras()
        {
            // Old views are stopped first, so applying settings again does not leave earlier views
            // running.
            StopCameras();
            List<int> cameraIdx = new List<int>();
            for (int i = 0; i < Program.cameraConfigs.Count; i++)
            {
                // A camera needs both the enable flag and a non-empty source to get a view.
                if (Program.cameraConfigs[i].enable && !string.IsNullOrEmpty(Program.cameraConfigs[i].source))
                {
                    cameraIdx.Add(i);
                }
            }

            // Keeps the grid near square. 5 cameras give cols = ceil(sqrt 5) = 3 and rows =
            // (5+2)/3 = 2. With 0 cameras cols is 0, and the clamps give 1 column and 1 row.
            int cols = (int)Math.Ceiling(Math.Sqrt(cameraIdx.Count));
            tableCamera.ColumnCount = Math.Max(cols, 1);
            tableCamera.RowCount = Math.Max((cameraIdx.Count + cols - 1) / Math.Max(cols, 1), 1);
            tableCamera.ColumnStyles.Clear();
            tableCamera.RowStyles.Clear();
            // Splits the grid into equal percentage columns and rows.
            for (int i = 0; i < tableCamera.ColumnCount; i++)
                tableCamera.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / tableCamera.ColumnCount));
            for (int i = 0; i < tableCamera.RowCount; i++)
                tableCamera.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / tableCamera.RowCount));

            foreach (int idx in cameraIdx)
            {
                CameraView view = new CameraView();
                view.Dock = DockStyle.Fill;
                tableCamera.Controls.Add(view);
                _cameraViews.Add(view);
                // Start receives the index into Program.cameraConfigs, not the grid position, so
                // skipped cameras leave gaps in the indices.
                view.Start(idx);
            }
        }

        private void StopCameras()
        {
            foreach (CameraView view in _cameraViews)
            {
                // Dispose follows Stop because Controls.Clear below removes the views without
                // disposing them.
                view.Stop();
                view.Dispose();
            }
            _cameraViews.Clear();
            tableCamera.Controls.Clear();
        }

        private void btn_option_Click(object sender, EventArgs e)
        {
            // Settings are reloaded and reapplied only on OK, and that restarts every camera.
            if (FormOption.GetInstance().ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LoadConfig();
            ApplyConfig();
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            new PopupImport().ShowDialog();
        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // The hotkey works only in manual detect mode. KeyPreview lets the form see it even
            // when a child control has focus.
            if (Program.detectMode != DetectMode.manual || e.KeyCode != Program.hotKey)
            {
                return;
            }
            foreach (CameraView view in _cameraViews)
            {
                // Each running view captures once per key press.
                view.CaptureAndRecognize();
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (CameraView view in _cameraViews)
            {
                view.Stop();
            }
        }

        public void AddToQueue(WaitingFace face)
        {
            _queue.Add(face);
        }

        private void ProcessQueue()
        {
            while (true)
            {
                // While the face bank is busy, the thread polls every 10 ms without taking
                // anything, so faces wait in the queue. RecognizeFace sets this flag before a
                // server request.
                if (Program.isFaceBankBusy.Get())
                {
                    Thread.Sleep(10);
                    continue;
                }
                WaitingFace face = _queue.Take();
                try
                {
                    // Cropping runs on this thread. Invoke then blocks until ShowResult finishes
                    // on the UI thread, so faces are handled one at a time in queue order.
                    face.bmpFace = TGMTimage.CropBitmap(face.bmpFrame, face.rectExpanded);
                    Invoke(new Action(() => ShowResult(face)));
                }
                catch (Exception ex)
                {
                    // A failure for one face shows its message in red for 2 seconds, and the loop
                    // goes on with the next face.
                    PrintError(ex.Message, 2000);
                }
            }
        }

        private void ShowResult(WaitingFace face)
        {
            try
            {
                RecognizeFace(face);
            }
            catch (Exception ex)
            {
                PrintError(ex.Message, 2000);
            }
        }

        // the WPF part: Mono cannot compile this method, ShowResult reports that
        private void RecognizeFace(WaitingFace face)
        {
            // The item gets the full frame, the cropped face, the score and the expanded
            // rectangle, plus a 200-pixel-wide thumbnail and the next running number.
            UCresultWPF item = new UCresultWPF();
            item._bmpFrame = face.bmpFrame;
            item._bmpFace = face.bmpFace;
            item._score = face.score;
            item._rectDraw = face.rectExpanded;
            item.UpdateDetails(TGMTimage.ResizeBitmapByWidth(face.bmpFrame, 200), ++_count, face.camIdx);
            if (Program.enableCloud)
            {
                // Setting the flag pauses ProcessQueue until the flag is cleared again.
                Program.isFaceBankBusy.Set(true);
                item.SendFaceToServer();
            }
            else
            {
                item.Recognize();
            }
        }

        public void AddItem(UCresultWPF item)
        {
            // The WPF host is built with the first result: a ScrollViewer wrapping a StackPanel
            // that holds the items.
            if (_resultHost == null)
            {
                _resultHost = new ElementHost()
                {
                    Dock = DockStyle.Fill,
                    Child = new System.Windows.Controls.ScrollViewer() { Content = new System.Windows.Controls.StackPanel() }
                };
                pnResult.Controls.Add(_resultHost);
            }
            var items = GetResultPanel().Children;
            // The newest item goes on top, and items beyond Program.numResult are dropped from the
            // bottom. With numResult 10, the 11th insert removes the oldest. A value of 0 or less
            // removes even the new item.
            items.Insert(0, item);
            while (items.Count > Program.numResult)
            {
                items.RemoveAt(items.Count - 1);
            }
        }

        /// <summary>
        /// Refreshes every shown result with the person's current record. Nothing happens before
        /// the first result exists or when GetPerson returns null.
        /// </summary>
        public void UpdateAllPersonItems(string personID)
        {
            Person person = PersonMgr.GetPerson(personID);
            if (_resultHost == null || person == null)
            {
                return;
            }
            foreach (UCresultWPF item in GetResultPanel().Children)
            {
                item.UpdatePersonDisplay(person);
            }
        }

        private System.Windows.Controls.StackPanel GetResultPanel()
        {
            // These casts rely on the host, ScrollViewer and StackPanel structure built in
            // AddItem.
            var scrollViewer = (System.Windows.Controls.ScrollViewer)((ElementHost)_resultHost).Child;
            return (System.Windows.Controls.StackPanel)scrollViewer.Content;
        }

        public void PrintError(string message, int time)
        {
            Print(message, Color.Red, time);
        }

        public void PrintMessage(string message, int time)
        {
            Print(message, Color.Black, time);
        }

        public void PrintSuccess(string message, int time)
        {
            Print(message, Color.Green, time);
        }

        private void Print(string message, Color color, int time)
        {
            // Can be called from any thread. Off the UI thread the call is re-posted to the UI
            // thread without waiting for it.
            if (InvokeRequired)
            {
                TGMTthread.BeginInvokeSafe(this, () => Print(message, color, time));
                return;
            }
            lbl_message.Text = message;
            lbl_message.ForeColor = color;
            // Restarting the timer gives each new message its full time. The interval is clamped
            // to at least 1 because a WinForms Timer rejects an interval of 0 or less.
            timerClear.Stop();
            timerClear.Interval = Math.Max(time, 1);
            timerClear.Start();
        }

        private void timerClear_Tick(object sender, EventArgs e)
        {
            // Stopping here makes each message clear once, not repeatedly.
            timerClear.Stop();
            lbl_message.Text = "";
        }

        /// <summary>
        /// tableCamera is added before the docked panel and strips, so its Fill docking takes only
        /// the space those leave. components owns timerClear, so disposing the form disposes the
        /// timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.btn_option = new ToolStripButton();
            this.btn_import = new ToolStripButton();
            this.tableCamera = new TableLayoutPanel();
            this.pnResult = new Panel();
            this.statusStrip1 = new StatusStrip();
            this.lbl_message = new ToolStripStatusLabel();
            this.timerClear = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.btn_option, this.btn_import });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Font = new Font("Segoe UI", 11F);
            // 
            // btn_option
            // 
            this.btn_option.Image = global::SmartEye.Properties.Resources.cog_24;
            this.btn_option.Name = "btn_option";
            this.btn_option.Text = "Cài đặt";
            this.btn_option.Click += new EventHandler(this.btn_option_Click);
            // 
            // btn_import
            // 
            this.btn_import.Image = global::SmartEye.Properties.Resources.save_32;
            this.btn_import.Name = "btn_import";
            this.btn_import.Text = "Import";
            this.btn_import.Click += new EventHandler(this.btn_import_Click);
            // 
            // tableCamera
            // 
            this.tableCamera.Dock = DockStyle.Fill;
            this.tableCamera.Name = "tableCamera";
            // 
            // pnResult
            // 
            this.pnResult.BackColor = Color.FromArgb(232, 240, 250);
            this.pnResult.Dock = DockStyle.Right;
            this.pnResult.Name = "pnResult";
            this.pnResult.Width = 480;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.lbl_message });
            this.statusStrip1.Name = "statusStrip1";
            // 
            // lbl_message
            // 
            this.lbl_message.Font = new Font("Segoe UI", 11F);
            this.lbl_message.Name = "lbl_message";
            // 
            // timerClear
            // 
            this.timerClear.Tick += new EventHandler(this.timerClear_Tick);
            // 
            // FormMain
            // 
            this.ClientSize = new Size(1280, 760);
            this.Controls.Add(this.tableCamera);
            this.Controls.Add(this.pnResult);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FormMain_Load);
            this.KeyDown += new KeyEventHandler(this.FormMain_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposes timerClear through the components container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
