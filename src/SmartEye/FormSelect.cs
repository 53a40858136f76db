/*
 * Shows a bitmap scaled to fit its panel, draws semi-transparent rectangles over a list of boxes,
 * and lets the user pick one of them, storing the picked index in Program.selectFaceIdx.
 * ShowDialog copies each incoming box, expanded by Program.expandRatio, in bitmap coordinates and
 * then opens the form modally. Load binds the image and calls AdjustSize to compute the scale
 * factors, and Shown reads colors and thickness from the registry and rebuilds the pens. Mouse
 * moves update the hovered box, a click copies it to the selection, and OK publishes the
 * selection. Painting and hit testing both divide bitmap coordinates by m_scaleX and m_scaleY.
 */
using FacialSDK;
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Data;
using System.Windows.Forms;
using TGMTcs;
using TGMTcontrols;

namespace SmartEye {
    public class FormSelect : BaseForm {
        /// <summary>
        /// Created on the first GetInstance call and then reused, so state from a previous dialog
        /// stays until ShowDialog resets it.
        /// </summary>
        private static FormSelect m_instance;

        /// <summary>
        /// Rectangles are in bitmap pixels and keep the order of the caller's list, so
        /// _selectedIndex maps straight back to it.
        /// </summary>
        private List<Box> _boxes = new List<Box>();

        /// <summary>
        /// CheckColision only ever returns None or All.
        /// </summary>
        public enum Colision {
            None, NewRect, All, Top, Right, Bottom, Left,
            TopLeft, TopRight, BotLeft, BotRight
        }
        private Bitmap _bmp;
        private bool _inited;
        private Color m_selectedColor = Color.Red;
        private Color m_defaultColor = Color.Blue;
        /// <summary>
        /// Bitmap pixels per picture-box pixel; a 1920-wide bitmap shown 960 wide gives m_scaleX =
        /// 2.
        /// </summary>
        private double m_scaleX, m_scaleY, m_aspect;
        private SolidBrush m_brushSelected = new SolidBrush(Color.Red);
        private SolidBrush m_brushDefault = new SolidBrush(Color.Blue);
        private Pen m_penSelected = new Pen(Color.Red);
        private Pen m_penDefault = new Pen(Color.Blue);
        private Font myFont;
        private int m_thickness = 1;
        /// <summary>
        /// -1 means nothing is selected; btn_ok_Click copies this value to Program.selectFaceIdx.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// Index of the box under the cursor, or -1; recomputed by ChangeCursor on each mouse move.
        /// </summary>
        private int _hoverIndex = -1;
        private bool g_isMouseDown;

        private Pen PenDash = new Pen(Color.Blue, 3) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash };
        private int ANCHOR_WIDTH = 6;
        private Size ANCHOR_SIZE;
        private Brush blue_brush_soft = new SolidBrush(Color.FromArgb(100, Color.Blue));
        private Brush blue_brush = new SolidBrush(Color.Blue);
        private Pen blue_thick = new Pen(Color.Blue, 2);
        private Pen blue_dash = new Pen(Color.Blue, 2);
        private SolidBrush redBrush = new SolidBrush(Color.Red);
        private SolidBrush blueBrush = new SolidBrush(Color.Blue);
        private Brush red_brush_soft = new SolidBrush(Color.FromArgb(255, Color.Red));

        private Colision m_colisionState = Colision.None;
        private Point m_currentPoint;
        private Point m_startPoint;

        public FormSelect() {
            InitializeComponent();
            KeyPreview = true;
        }

        /// <summary>
        /// Must be used instead of the base ShowDialog, because Load reads _bmp and Paint reads
        /// _boxes, and only this method sets them.
        /// </summary>
        public DialogResult ShowDialog(Bitmap bmp, List<Box> boxes) {
            _boxes.Clear();
            _bmp = bmp;
            // Cleared first, so any close other than OK leaves the result at -1.
            Program.selectFaceIdx = -1;

            _selectedIndex = -1;
            _hoverIndex = -1;

            for (int i = 0; i < boxes.Count; i++) {
                Box bb = boxes[i];
                // The box is expanded within bmp.Size.
                Rectangle newRect = TGMTtransform.Expand(bmp.Size, bb.rect, Program.expandRatio);

                Box box = new Box();
                box.rect = newRect;
                _boxes.Add(box);
            }
            
            // Blocks until the form closes; Load and Shown fire during this call.
            return base.ShowDialog();
            
        }

        public static FormSelect GetInstance() {
            if (m_instance == null) {
                m_instance = new FormSelect();
            }
            return m_instance;
        }

        private void FormSelect_Load(object sender, EventArgs e) {
            Program.selectFaceIdx = -1;

            pictureBox1.Image = _bmp;
            AdjustSize();
        }

        /// <summary>
        /// _inited is set only after the options and pens are ready, which opens SizeChanged to
        /// resizing.
        /// </summary>
        private void FormSelect_Shown(object sender, EventArgs e) {
            LoadOption();
            ChangePen();
            _inited = true;
        }

        private void FormSelect_SizeChanged(object sender, EventArgs e) {
            // Load already ran AdjustSize, so size changes before Shown can be ignored.
            if (!_inited) return;
            AdjustSize();
        }

        private void btn_ok_Click(object sender, EventArgs e) {
            Program.selectFaceIdx = _selectedIndex;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e) {
            Program.selectFaceIdx = -1;
            Close();
        }

        private void timerRefresh_Tick(object sender, EventArgs e) {
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Disposes the old GDI objects before replacing them. Fills use alpha 100 so the face
        /// stays visible. LoadOption must run first so the new colors and thickness are used.
        /// </summary>
        private void ChangePen() {
            m_brushSelected.Dispose();
            m_brushDefault.Dispose();
            m_penSelected.Dispose();
            m_penDefault.Dispose();
            m_brushSelected = new SolidBrush(Color.FromArgb(100, m_selectedColor));
            m_brushDefault = new SolidBrush(Color.FromArgb(100, m_defaultColor));
            m_penSelected = new Pen(m_selectedColor, m_thickness);
            m_penDefault = new Pen(m_defaultColor, m_thickness);
        }

        /// <summary>
        /// Colors are stored in the registry as ARGB integers, with red and blue as defaults. The
        /// pens are rebuilt only by ChangePen.
        /// </summary>
        private void LoadOption() {
            ANCHOR_SIZE = new Size(ANCHOR_WIDTH, ANCHOR_WIDTH);
            int fontSize = TGMTregistry.GetInstance().ReadInt("numFontSize", 14);
            myFont?.Dispose();
            myFont = new Font("Arial", fontSize);
            m_thickness = TGMTregistry.GetInstance().ReadInt("thickness", m_thickness);
            m_selectedColor = Color.FromArgb(TGMTregistry.GetInstance().ReadInt("selectedColor", Color.Red.ToArgb()));
            m_defaultColor = Color.FromArgb(TGMTregistry.GetInstance().ReadInt("defaultColor", Color.Blue.ToArgb()));
        }

        /// <summary>
        /// Each value is divided by its scale and truncated; (400,200,100,80) at scale 2 becomes
        /// (200,100,50,40).
        /// </summary>
        private Rectangle ConvertToDrawRect(Rectangle imageRect) {
            int x = (int)(imageRect.X / m_scaleX);
            int y = (int)(imageRect.Y / m_scaleY);
            int w = (int)(imageRect.Width / m_scaleX);
            int h = (int)(imageRect.Height / m_scaleY);

            return new Rectangle(x, y, w, h);
        }

        /// <summary>
        /// Fits pictureBox1 inside panel2 while keeping the bitmap's aspect ratio. For a 1920x1080
        /// bitmap (aspect 1.78) in a 1055x627 panel (aspect 1.68), the bitmap is wider, so the box
        /// becomes 1055x593. When the aspects are equal, neither branch runs and the box keeps its
        /// current size.
        /// </summary>
        void AdjustSize() {
            if (_bmp == null) return;
            int parentW = panel2.Width;
            int parentH = panel2.Height;

            m_aspect = (double)_bmp.Width / _bmp.Height;
            double parentAspect = (double)parentW / parentH;

            if (m_aspect > parentAspect) {
                pictureBox1.Width = parentW;
                pictureBox1.Height = (int)(pictureBox1.Width / m_aspect);
            } else if (m_aspect < parentAspect) {
                pictureBox1.Height = parentH;
                pictureBox1.Width = (int)(pictureBox1.Height * m_aspect);
            }

            // Scales come from the truncated box size, so X and Y can differ slightly, for example
            // 1920/1055 ≈ 1.820 and 1080/593 ≈ 1.821.
            m_scaleX = (double)_bmp.Width / pictureBox1.Width;
            m_scaleY = (double)_bmp.Height / pictureBox1.Height;
        }
        /// <summary>
        /// Applies the same per-axis division and truncation to every point, returning a new list
        /// and leaving the input unchanged.
        /// </summary>
        public List<Point> ConvertToDrawPoint(List<Point> points) {
            //convert to draw rect for redraw
            List<Point> drawPoints = new List<Point>();
            for (int i = 0; i < points.Count; i++) {
                Point p = points[i];
                Point point = new Point();
                point.X = (int)(p.X / m_scaleX);
                point.Y = (int)(p.Y / m_scaleY);
                drawPoints.Add(point);
            }
            return drawPoints;
        }
        public Point ConvertToDrawPoint(Point p) {
            Point point = new Point();
            point.X = (int)(p.X / m_scaleX);
            point.Y = (int)(p.Y / m_scaleY);
            return point;
        }

        /// <summary>
        /// Each box is outlined and then filled; the box at _selectedIndex uses the selected pen
        /// and brush. Nothing is drawn without an image or boxes.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e) {
            if (pictureBox1.Image == null) return;
            if (_boxes.Count == 0) return;

            for (int i = 0; i < _boxes.Count; i++) {
                Box bb = _boxes[i];

                Rectangle drawRect = ConvertToDrawRect(bb.rect);

                if (i == _selectedIndex) {
                    e.Graphics.DrawRectangle(m_penSelected, drawRect);
                    e.Graphics.FillRectangle(m_brushSelected, drawRect);
                } else {
                    e.Graphics.DrawRectangle(m_penDefault, drawRect);
                    e.Graphics.FillRectangle(m_brushDefault, drawRect);
                }
            }
        }

        /// <summary>
        /// Selects only if the last mouse move left the cursor inside a box; clicking empty space
        /// keeps the previous selection.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e) {
            if (m_colisionState == Colision.All)
                _selectedIndex = _hoverIndex;
        }

        /// <summary>
        /// Selects like a single click, then confirms through OK, so a double-click on empty space
        /// still closes with the current selection, possibly -1.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (m_colisionState == Colision.All)
                _selectedIndex = _hoverIndex;

            btn_ok.PerformClick();
        }

        /// <summary>
        /// m_currentPoint is clamped to the picture box, while hover detection uses the raw
        /// location. Refresh repaints at once.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e) {
            if (pictureBox1.Image == null) return;

            m_currentPoint = Clamp(e.Location, new Point(0, 0), new Point(pictureBox1.Width, pictureBox1.Height));

            ChangeCursor(e.Location);
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Each axis is clamped on its own and the bounds are inclusive: (-5,900) with max
        /// (716,461) gives (0,461).
        /// </summary>
        public static Point Clamp(Point p, Point min, Point max) {
            if (p.X > max.X)
                p.X = max.X;
            else if (p.X < min.X)
                p.X = min.X;

            if (p.Y > max.Y)
                p.Y = max.Y;
            else if (p.Y < min.Y)
                p.Y = min.Y;

            return p;
        }

        /// <summary>
        /// Scans the boxes in list order and stops at the first hit, so where boxes overlap the
        /// lower index wins. Over an unselected box the Hand cursor is replaced by SizeAll, and
        /// over the selected box it stays Hand.
        /// </summary>
        private void ChangeCursor(Point p) {
            m_colisionState = Colision.None;

            // Beyond the right or bottom edge, the state is None but _hoverIndex keeps its
            // previous value, since the reset comes after this check.
            if (p.X > pictureBox1.Width || p.Y > pictureBox1.Height) {
                Cursor = Cursors.Default;
                return;
            }
            _hoverIndex = -1;
            for (int i = 0; i < _boxes.Count; i++) {
                Box bb = _boxes[i];
                m_colisionState = CheckColision(p, bb);

                if (m_colisionState == Colision.All) {
                    _hoverIndex = i;
                    Cursor = Cursors.Hand;
                } else
                    Cursor = Cursors.Default;

                if (m_colisionState != Colision.None) {
                    if (i != _selectedIndex)
                        this.Cursor = Cursors.SizeAll;
                    return;
                }
            }
            this.Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// Hit-tests in picture-box coordinates by converting the box first, so the mouse point
        /// needs no scaling.
        /// </summary>
        private Colision CheckColision(Point p, Box box) {
            Colision result = Colision.None;
            Rectangle drawRect = this.ConvertToDrawRect(box.rect);
            
            //find inside
            if (TGMTshape.IsInsideRect(p, drawRect)) {
                result = Colision.All;
            }

            return result;

        }

        /// <summary>
        /// Releases the designer-created components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelect));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerClear = new System.Windows.Forms.Timer(this.components);
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_cancel = new TGMTcontrols.DangerButton();
            this.btn_ok = new TGMTcontrols.DefaultButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(100, 100);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timerClear
            // 
            this.timerClear.Interval = 2000;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 20;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(232, 240, 250);
            this.panel1.Controls.Add(this.btn_cancel);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1055, 73);
            this.panel1.TabIndex = 50;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btn_cancel.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_cancel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Icon = null;
            this.btn_cancel.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_cancel.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_cancel.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btn_cancel.Inactive2 = System.Drawing.Color.Red;
            this.btn_cancel.Location = new System.Drawing.Point(500, 12);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Radius = 6;
            this.btn_cancel.Size = new System.Drawing.Size(110, 50);
            this.btn_cancel.StrokeColor = System.Drawing.Color.Gray;
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Transparency = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_ok.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_ok.BackColor = System.Drawing.Color.Transparent;
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_ok.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Icon = null;
            this.btn_ok.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_ok.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_ok.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_ok.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_ok.Location = new System.Drawing.Point(384, 12);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Radius = 6;
            this.btn_ok.Size = new System.Drawing.Size(110, 50);
            this.btn_ok.Stroke = 0;
            this.btn_ok.StrokeColor = System.Drawing.Color.Gray;
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.Transparency = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 73);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1055, 627);
            this.panel2.TabIndex = 51;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(1, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(716, 461);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 52;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // FormSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1055, 700);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSelect";
            this.Text = "Chọn khuôn mặt";
            this.Load += new System.EventHandler(this.FormSelect_Load);
            this.Shown += new System.EventHandler(this.FormSelect_Shown);
            this.SizeChanged += new System.EventHandler(this.FormSelect_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timerClear;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Panel panel1;
        private DefaultButton btn_ok;
        private DangerButton btn_cancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
    }


}
