using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TGMTcontrols.Controls;

namespace SmartEye
{
    partial class PopupImport
    {
        private IContainer components = null;
        private Label label16;
        private TGMTcontrols.DefaultButton btn_import;
        private TGMTcontrols.BrowseFile txt_filePath;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private TGMTcontrols.ProcessingControl circle1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbl_message;
        private Label label2;
        private TGMTcontrols.Controls.SelectBox cb_fullName;
        private TGMTcontrols.Controls.SelectBox cb_department;
        private Label label3;
        private TGMTcontrols.Controls.SelectBox cb_imagePath;
        private Label label4;
        private TGMTcontrols.Controls.SelectBox cb_position;
        private Label label5;
        private TGMTcontrols.Controls.SelectBox cb_ID;
        private Label label6;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupImport));
            this.label16 = new System.Windows.Forms.Label();
            this.btn_import = new TGMTcontrols.DefaultButton();
            this.txt_filePath = new TGMTcontrols.BrowseFile();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.circle1 = new TGMTcontrols.ProcessingControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbl_message = new System.Windows.Forms.ToolStripStatusLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_fullName = new TGMTcontrols.Controls.SelectBox();
            this.cb_department = new TGMTcontrols.Controls.SelectBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_imagePath = new TGMTcontrols.Controls.SelectBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_position = new TGMTcontrols.Controls.SelectBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_ID = new TGMTcontrols.Controls.SelectBox();
            this.label6 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label16.Location = new System.Drawing.Point(35, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 20);
            this.label16.TabIndex = 203;
            this.label16.Text = "Chọn file";
            // 
            // btn_import
            // 
            this.btn_import.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_import.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_import.BackColor = System.Drawing.Color.Transparent;
            this.btn_import.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_import.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_import.ForeColor = System.Drawing.Color.White;
            this.btn_import.Icon = null;
            this.btn_import.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_import.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_import.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_import.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_import.Location = new System.Drawing.Point(227, 208);
            this.btn_import.Name = "btn_import";
            this.btn_import.Radius = 6;
            this.btn_import.Size = new System.Drawing.Size(94, 35);
            this.btn_import.Stroke = 0;
            this.btn_import.StrokeColor = System.Drawing.Color.Gray;
            this.btn_import.TabIndex = 216;
            this.btn_import.Text = "Import";
            this.btn_import.Transparency = false;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            // 
            // txt_filePath
            // 
            this.txt_filePath.BackColor = System.Drawing.Color.Transparent;
            this.txt_filePath.BackgroundColor = System.Drawing.Color.White;
            this.txt_filePath.BorderColor = System.Drawing.Color.Red;
            this.txt_filePath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txt_filePath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_filePath.Location = new System.Drawing.Point(112, 23);
            this.txt_filePath.Name = "txt_filePath";
            this.txt_filePath.Padding = new System.Windows.Forms.Padding(4);
            this.txt_filePath.Pattern = "Excel Files|*.xls;*.xlsx";
            this.txt_filePath.Size = new System.Drawing.Size(431, 30);
            this.txt_filePath.TabIndex = 218;
            this.txt_filePath.TextChanged += new System.EventHandler(this.txt_filePath_TextChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // circle1
            // 
            this.circle1.BackColor = System.Drawing.Color.Transparent;
            this.circle1.IndexColor = System.Drawing.Color.DeepSkyBlue;
            this.circle1.Interval = 50;
            this.circle1.Location = new System.Drawing.Point(330, 208);
            this.circle1.Name = "circle1";
            this.circle1.NCircle = 8;
            this.circle1.Others = System.Drawing.Color.LightGray;
            this.circle1.Radius = 4;
            this.circle1.Size = new System.Drawing.Size(34, 35);
            this.circle1.TabIndex = 219;
            this.circle1.Text = "processingControl1";
            this.circle1.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_message});
            this.statusStrip1.Location = new System.Drawing.Point(0, 260);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.Size = new System.Drawing.Size(597, 22);
            this.statusStrip1.TabIndex = 221;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbl_message
            // 
            this.lbl_message.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(0, 17);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label2.Location = new System.Drawing.Point(300, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 20);
            this.label2.TabIndex = 224;
            this.label2.Text = "Cột Họ tên";
            // 
            // cb_fullName
            // 
            this.cb_fullName.BackColor = System.Drawing.Color.Transparent;
            this.cb_fullName.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.cb_fullName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.cb_fullName.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_fullName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cb_fullName.Location = new System.Drawing.Point(419, 83);
            this.cb_fullName.MultiSelect = false;
            this.cb_fullName.Name = "cb_fullName";
            this.cb_fullName.Padding = new System.Windows.Forms.Padding(5);
            this.cb_fullName.SelectedIndices = ((System.Collections.Generic.List<int>)(resources.GetObject("cb_fullName.SelectedIndices")));
            this.cb_fullName.Size = new System.Drawing.Size(122, 30);
            this.cb_fullName.TabIndex = 225;
            this.cb_fullName.Text = "Chọn cột";
            this.cb_fullName.SelectedIndexChanged += new System.EventHandler(this.cb_fullName_SelectedIndexChanged);
            // 
            // cb_department
            // 
            this.cb_department.BackColor = System.Drawing.Color.Transparent;
            this.cb_department.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.cb_department.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.cb_department.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_department.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cb_department.Location = new System.Drawing.Point(155, 119);
            this.cb_department.MultiSelect = false;
            this.cb_department.Name = "cb_department";
            this.cb_department.Padding = new System.Windows.Forms.Padding(5);
            this.cb_department.SelectedIndices = ((System.Collections.Generic.List<int>)(resources.GetObject("cb_department.SelectedIndices")));
            this.cb_department.Size = new System.Drawing.Size(122, 30);
            this.cb_department.TabIndex = 227;
            this.cb_department.Text = "Chọn cột";
            this.cb_department.SelectedIndexChanged += new System.EventHandler(this.cb_department_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label3.Location = new System.Drawing.Point(36, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 20);
            this.label3.TabIndex = 226;
            this.label3.Text = "Cột Phòng ban";
            // 
            // cb_imagePath
            // 
            this.cb_imagePath.BackColor = System.Drawing.Color.Transparent;
            this.cb_imagePath.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.cb_imagePath.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.cb_imagePath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_imagePath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cb_imagePath.Location = new System.Drawing.Point(155, 155);
            this.cb_imagePath.MultiSelect = false;
            this.cb_imagePath.Name = "cb_imagePath";
            this.cb_imagePath.Padding = new System.Windows.Forms.Padding(5);
            this.cb_imagePath.SelectedIndices = ((System.Collections.Generic.List<int>)(resources.GetObject("cb_imagePath.SelectedIndices")));
            this.cb_imagePath.Size = new System.Drawing.Size(122, 30);
            this.cb_imagePath.TabIndex = 231;
            this.cb_imagePath.Text = "Chọn cột";
            this.cb_imagePath.SelectedIndexChanged += new System.EventHandler(this.cb_imagePath_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label4.Location = new System.Drawing.Point(37, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 20);
            this.label4.TabIndex = 230;
            this.label4.Text = "Đường dẫn ảnh";
            // 
            // cb_position
            // 
            this.cb_position.BackColor = System.Drawing.Color.Transparent;
            this.cb_position.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.cb_position.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.cb_position.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_position.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cb_position.Location = new System.Drawing.Point(419, 119);
            this.cb_position.MultiSelect = false;
            this.cb_position.Name = "cb_position";
            this.cb_position.Padding = new System.Windows.Forms.Padding(5);
            this.cb_position.SelectedIndices = ((System.Collections.Generic.List<int>)(resources.GetObject("cb_position.SelectedIndices")));
            this.cb_position.Size = new System.Drawing.Size(122, 30);
            this.cb_position.TabIndex = 229;
            this.cb_position.Text = "Chọn cột";
            this.cb_position.SelectedIndexChanged += new System.EventHandler(this.cb_position_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label5.Location = new System.Drawing.Point(301, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 20);
            this.label5.TabIndex = 228;
            this.label5.Text = "Cột Chức vụ";
            // 
            // cb_ID
            // 
            this.cb_ID.BackColor = System.Drawing.Color.Transparent;
            this.cb_ID.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.cb_ID.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.cb_ID.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_ID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cb_ID.Location = new System.Drawing.Point(155, 83);
            this.cb_ID.MultiSelect = false;
            this.cb_ID.Name = "cb_ID";
            this.cb_ID.Padding = new System.Windows.Forms.Padding(5);
            this.cb_ID.SelectedIndices = ((System.Collections.Generic.List<int>)(resources.GetObject("cb_ID.SelectedIndices")));
            this.cb_ID.Size = new System.Drawing.Size(122, 30);
            this.cb_ID.TabIndex = 233;
            this.cb_ID.Text = "Chọn cột";
            this.cb_ID.SelectedIndexChanged += new System.EventHandler(this.cb_ID_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label6.Location = new System.Drawing.Point(36, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 20);
            this.label6.TabIndex = 232;
            this.label6.Text = "Cột ID";
            // 
            // PopupImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(597, 282);
            this.Controls.Add(this.cb_ID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cb_imagePath);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cb_position);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cb_department);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_fullName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.circle1);
            this.Controls.Add(this.txt_filePath);
            this.Controls.Add(this.btn_import);
            this.Controls.Add(this.label16);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupImport";
            this.Text = "Import";
            this.Load += new System.EventHandler(this.PopupImport_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
