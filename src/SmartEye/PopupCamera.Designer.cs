namespace SmartEye
{
    partial class PopupCamera
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupCamera));
            this.timerClear = new System.Windows.Forms.Timer(this.components);
            this.lbl_message = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btn_save = new TGMTcontrols.DefaultButton();
            this.cb_resolutionWebcam = new System.Windows.Forms.ComboBox();
            this.cb_webcam = new System.Windows.Forms.ComboBox();
            this.txt_cameraStream = new TGMTcontrols.RoundedTextBox();
            this.rd_camera = new System.Windows.Forms.RadioButton();
            this.rd_webcam = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_enable = new TGMTcontrols.SwitchButton();
            this.cb_resolutionCamera = new System.Windows.Forms.ComboBox();
            this.btn_help = new TGMTcontrols.DefaultButton();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerClear
            // 
            this.timerClear.Interval = 1000;
            // 
            // lbl_message
            // 
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(0, 17);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_message});
            this.statusStrip1.Location = new System.Drawing.Point(0, 194);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(703, 22);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // btn_save
            // 
            this.btn_save.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_save.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_save.BackColor = System.Drawing.Color.Transparent;
            this.btn_save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_save.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Icon = null;
            this.btn_save.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_save.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_save.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_save.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_save.Location = new System.Drawing.Point(302, 144);
            this.btn_save.Margin = new System.Windows.Forms.Padding(4);
            this.btn_save.Name = "btn_save";
            this.btn_save.Radius = 6;
            this.btn_save.Size = new System.Drawing.Size(100, 35);
            this.btn_save.Stroke = 0;
            this.btn_save.StrokeColor = System.Drawing.Color.Gray;
            this.btn_save.TabIndex = 26;
            this.btn_save.Text = "Save";
            this.btn_save.Transparency = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // cb_resolutionWebcam
            // 
            this.cb_resolutionWebcam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_resolutionWebcam.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cb_resolutionWebcam.FormattingEnabled = true;
            this.cb_resolutionWebcam.Location = new System.Drawing.Point(538, 58);
            this.cb_resolutionWebcam.Margin = new System.Windows.Forms.Padding(4);
            this.cb_resolutionWebcam.Name = "cb_resolutionWebcam";
            this.cb_resolutionWebcam.Size = new System.Drawing.Size(151, 27);
            this.cb_resolutionWebcam.TabIndex = 31;
            // 
            // cb_webcam
            // 
            this.cb_webcam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_webcam.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_webcam.FormattingEnabled = true;
            this.cb_webcam.Location = new System.Drawing.Point(117, 59);
            this.cb_webcam.Margin = new System.Windows.Forms.Padding(4);
            this.cb_webcam.Name = "cb_webcam";
            this.cb_webcam.Size = new System.Drawing.Size(413, 28);
            this.cb_webcam.TabIndex = 30;
            this.cb_webcam.SelectedIndexChanged += new System.EventHandler(this.cb_webcam_SelectedIndexChanged);
            // 
            // txt_cameraStream
            // 
            this.txt_cameraStream.BackColor = System.Drawing.Color.Transparent;
            this.txt_cameraStream.BackgroundColor = System.Drawing.Color.White;
            this.txt_cameraStream.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.txt_cameraStream.Button.Active1 = System.Drawing.Color.DodgerBlue;
            this.txt_cameraStream.Button.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.txt_cameraStream.Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.txt_cameraStream.Button.Icon = global::SmartEye.Properties.Resources.history_32;
            this.txt_cameraStream.Button.ImageLocation = new System.Drawing.Point(0, 0);
            this.txt_cameraStream.Button.ImageSize = new System.Drawing.Size(22, 22);
            this.txt_cameraStream.Button.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.txt_cameraStream.Button.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.txt_cameraStream.Button.Location = new System.Drawing.Point(378, 0);
            this.txt_cameraStream.Button.Name = "";
            this.txt_cameraStream.Button.Radius = 0;
            this.txt_cameraStream.Button.Size = new System.Drawing.Size(34, 32);
            this.txt_cameraStream.Button.Stroke = 0;
            this.txt_cameraStream.Button.StrokeColor = System.Drawing.Color.Gray;
            this.txt_cameraStream.Button.TabIndex = 1;
            this.txt_cameraStream.Button.Transparency = false;
            this.txt_cameraStream.Enabled = false;
            this.txt_cameraStream.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txt_cameraStream.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_cameraStream.Location = new System.Drawing.Point(117, 95);
            this.txt_cameraStream.Margin = new System.Windows.Forms.Padding(4);
            this.txt_cameraStream.Multiline = false;
            this.txt_cameraStream.Name = "txt_cameraStream";
            this.txt_cameraStream.NumberOnly = false;
            this.txt_cameraStream.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.txt_cameraStream.Radius = 4;
            this.txt_cameraStream.ShowButton = true;
            this.txt_cameraStream.Size = new System.Drawing.Size(413, 32);
            this.txt_cameraStream.TabIndex = 29;
            this.txt_cameraStream.TabStop = false;
            this.txt_cameraStream.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_cameraStream.OnButtonClick += new System.EventHandler(this.txt_cameraStream_OnButtonClick);
            this.txt_cameraStream.TextChanged += new System.EventHandler(this.txt_cameraStream_TextChanged);
            // 
            // rd_camera
            // 
            this.rd_camera.AutoSize = true;
            this.rd_camera.Location = new System.Drawing.Point(27, 99);
            this.rd_camera.Margin = new System.Windows.Forms.Padding(4);
            this.rd_camera.Name = "rd_camera";
            this.rd_camera.Size = new System.Drawing.Size(85, 21);
            this.rd_camera.TabIndex = 28;
            this.rd_camera.Text = "Camera IP";
            this.rd_camera.UseVisualStyleBackColor = true;
            // 
            // rd_webcam
            // 
            this.rd_webcam.AutoSize = true;
            this.rd_webcam.Checked = true;
            this.rd_webcam.Location = new System.Drawing.Point(27, 64);
            this.rd_webcam.Margin = new System.Windows.Forms.Padding(4);
            this.rd_webcam.Name = "rd_webcam";
            this.rd_webcam.Size = new System.Drawing.Size(76, 21);
            this.rd_webcam.TabIndex = 27;
            this.rd_webcam.TabStop = true;
            this.rd_webcam.Text = "Webcam";
            this.rd_webcam.UseVisualStyleBackColor = true;
            this.rd_webcam.CheckedChanged += new System.EventHandler(this.rd_webcam_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10.25F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label1.Location = new System.Drawing.Point(77, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 19);
            this.label1.TabIndex = 35;
            this.label1.Text = "Enable";
            // 
            // chk_enable
            // 
            this.chk_enable.BorderColor = System.Drawing.Color.LightGray;
            this.chk_enable.Checked = true;
            this.chk_enable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chk_enable.Location = new System.Drawing.Point(26, 12);
            this.chk_enable.Name = "chk_enable";
            this.chk_enable.Size = new System.Drawing.Size(44, 24);
            this.chk_enable.TabIndex = 36;
            this.chk_enable.Text = "switchButton1";
            this.chk_enable.TextEnabled = true;
            // 
            // cb_resolutionCamera
            // 
            this.cb_resolutionCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_resolutionCamera.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cb_resolutionCamera.FormattingEnabled = true;
            this.cb_resolutionCamera.Location = new System.Drawing.Point(538, 97);
            this.cb_resolutionCamera.Margin = new System.Windows.Forms.Padding(4);
            this.cb_resolutionCamera.Name = "cb_resolutionCamera";
            this.cb_resolutionCamera.Size = new System.Drawing.Size(151, 27);
            this.cb_resolutionCamera.TabIndex = 37;
            // 
            // btn_help
            // 
            this.btn_help.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_help.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_help.BackColor = System.Drawing.Color.Transparent;
            this.btn_help.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_help.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_help.ForeColor = System.Drawing.Color.White;
            this.btn_help.Icon = global::SmartEye.Properties.Resources.Help2_30px;
            this.btn_help.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_help.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_help.Inactive1 = System.Drawing.Color.Empty;
            this.btn_help.Inactive2 = System.Drawing.Color.Empty;
            this.btn_help.Location = new System.Drawing.Point(52, 127);
            this.btn_help.Name = "btn_help";
            this.btn_help.Radius = 6;
            this.btn_help.Size = new System.Drawing.Size(30, 30);
            this.btn_help.Stroke = 0;
            this.btn_help.StrokeColor = System.Drawing.Color.Gray;
            this.btn_help.TabIndex = 33;
            this.btn_help.Transparency = true;
            this.btn_help.Click += new System.EventHandler(this.btn_help_Click);
            // 
            // PopupCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(703, 216);
            this.Controls.Add(this.cb_resolutionCamera);
            this.Controls.Add(this.chk_enable);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_help);
            this.Controls.Add(this.cb_resolutionWebcam);
            this.Controls.Add(this.cb_webcam);
            this.Controls.Add(this.txt_cameraStream);
            this.Controls.Add(this.rd_camera);
            this.Controls.Add(this.rd_webcam);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupCamera";
            this.Text = "Edit camera";
            this.Load += new System.EventHandler(this.PopupCamera_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Timer timerClear;
        private System.Windows.Forms.ToolStripStatusLabel lbl_message;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private TGMTcontrols.DefaultButton btn_save;
        private System.Windows.Forms.ComboBox cb_resolutionWebcam;
        private System.Windows.Forms.ComboBox cb_webcam;
        private TGMTcontrols.RoundedTextBox txt_cameraStream;
        private System.Windows.Forms.RadioButton rd_camera;
        private System.Windows.Forms.RadioButton rd_webcam;
        private TGMTcontrols.DefaultButton btn_help;
        private System.Windows.Forms.Label label1;
        private TGMTcontrols.SwitchButton chk_enable;
        private System.Windows.Forms.ComboBox cb_resolutionCamera;
    }
}
