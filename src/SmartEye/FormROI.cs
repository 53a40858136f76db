/*
 * Dialog where the user clicks four points on a camera picture to mark a region, stored as one
 * line per camera in ROI.txt. Open it with ShowDialog(bmp, camID) so the bitmap and camera id are
 * set. Clicks are mapped from box coordinates back to picture pixels using the zoom scale and
 * offset, and Paint maps the points forward again to draw them. Save writes "camID x1 y1 x2 y2 x3
 * y3 x4 y4 width height"; Clear removes the camera's line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SmartEye
{
    public class FormROI : Form
    {
        /// <summary>
        /// A relative path, so the file is resolved against the current working directory.
        /// </summary>
        private const string ROI_FILE = "ROI.txt";
        private Bitmap _bmp;
        private int _camID;
        private List<Point> _points = new List<Point>();
        private PictureBox pictureBox1;
        private Panel panel1;
        private Button btn_save;
        private Button btn_clear;
        private Button btn_cancel;
        private Label label1;

        public FormROI()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(Bitmap bmp, int camID)
        {
            _bmp = bmp;
            _camID = camID;
            // Each opening starts with no points.
            _points.Clear();
            pictureBox1.Image = bmp;
            return ShowDialog();
        }

        // the picture is zoomed into pictureBox1: scale and offset between its pixels and the box
        private float GetScale()
        {
            // Zoom fits the whole picture, so the smaller ratio wins. A 1280x720 picture in a
            // 1024x584 box gives min(0.8, 0.811) = 0.8 and a drawn size of 1024x576; GetOffset
            // then gives (0, 4).
            return Math.Min((float)pictureBox1.Width / _bmp.Width, (float)pictureBox1.Height / _bmp.Height);
        }

        private PointF GetOffset(float scale)
        {
            return new PointF((pictureBox1.Width - _bmp.Width * scale) / 2, (pictureBox1.Height - _bmp.Height * scale) / 2);
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // A fifth click starts a new set of points.
            if (_points.Count == 4)
            {
                _points.Clear();
            }
            float scale = GetScale();
            PointF offset = GetOffset(scale);
            int x = (int)((e.X - offset.X) / scale);
            int y = (int)((e.Y - offset.Y) / scale);
            // Clicks on the bars around the picture are clamped to the nearest edge pixel.
            _points.Add(new Point(Math.Max(0, Math.Min(x, _bmp.Width - 1)), Math.Max(0, Math.Min(y, _bmp.Height - 1))));
            pictureBox1.Invalidate();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (_bmp == null || _points.Count == 0)
            {
                return;
            }
            float scale = GetScale();
            PointF offset = GetOffset(scale);
            PointF[] points = _points.Select(p => new PointF(p.X * scale + offset.X, p.Y * scale + offset.Y)).ToArray();
            using (Pen pen = new Pen(Color.Blue, 3) { DashStyle = DashStyle.Dash })
            {
                // The shape is closed only once all four points exist; two or three points are
                // drawn as an open line.
                if (points.Length == 4)
                    e.Graphics.DrawPolygon(pen, points);
                else if (points.Length > 1)
                    e.Graphics.DrawLines(pen, points);
            }
            foreach (PointF p in points)
            {
                e.Graphics.FillEllipse(Brushes.Red, p.X - 5, p.Y - 5, 10, 10);
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (_points.Count != 4)
            {
                MessageBox.Show("Vui lòng chọn đủ 4 điểm", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The picture width and height follow the eight point coordinates.
            SaveLine(string.Format("{0} {1} {2} {3}", _camID, string.Join(" ", _points.Select(p => p.X + " " + p.Y)), _bmp.Width, _bmp.Height));
            DialogResult = DialogResult.OK;
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            SaveLine(null);
            // Clear also closes with OK after removing the line.
            DialogResult = DialogResult.OK;
        }

        // replaces (or removes, when line is null) this camera's line in ROI.txt
        private void SaveLine(string line)
        {
            List<string> lines = new List<string>();
            if (File.Exists(ROI_FILE))
            {
                // Keeps every line whose first token differs from this camera id. Camera 1 drops
                // "1 ..." but keeps "10 ...".
                lines = File.ReadAllLines(ROI_FILE).Where(l => l.Split(' ')[0] != _camID.ToString()).ToList();
            }
            if (line != null)
            {
                lines.Add(line);
            }
            File.WriteAllLines(ROI_FILE, lines);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.btn_save = new Button();
            this.btn_clear = new Button();
            this.btn_cancel = new Button();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Black;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseClick += new MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(232, 240, 250);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btn_save);
            this.panel1.Controls.Add(this.btn_clear);
            this.panel1.Controls.Add(this.btn_cancel);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 56;
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 11F);
            this.label1.Location = new Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Click 4 điểm để chọn vùng nhận diện";
            // 
            // btn_save
            // 
            this.btn_save.Location = new Point(420, 10);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(100, 36);
            this.btn_save.Text = "Save";
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            // 
            // btn_clear
            // 
            this.btn_clear.Location = new Point(530, 10);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new Size(100, 36);
            this.btn_clear.Text = "Clear";
            this.btn_clear.Click += new EventHandler(this.btn_clear_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(640, 10);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(100, 36);
            this.btn_cancel.Text = "Cancel";
            // 
            // FormROI
            // 
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(1024, 640);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Name = "FormROI";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Vùng nhận diện";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
