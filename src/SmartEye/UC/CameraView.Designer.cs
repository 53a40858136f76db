namespace SmartEye.UC
{
    partial class CameraView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnCamera0 = new System.Windows.Forms.Panel();
            this.gradientPanel1 = new TGMTcontrols.GradientPanel();
            this.btn_crop = new TGMTcontrols.DefaultButton();
            this.btn_takePicture = new TGMTcontrols.DefaultButton();
            this.btn_option = new TGMTcontrols.DefaultButton();
            this.circle0 = new TGMTcontrols.ProcessingControl();
            this.lbl_ID = new System.Windows.Forms.Label();
            this.gradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCamera0
            // 
            this.pnCamera0.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnCamera0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCamera0.Location = new System.Drawing.Point(0, 40);
            this.pnCamera0.Name = "pnCamera0";
            this.pnCamera0.Size = new System.Drawing.Size(271, 135);
            this.pnCamera0.TabIndex = 44;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BorderColor = System.Drawing.Color.DarkGray;
            this.gradientPanel1.BorderThickness = 1;
            this.gradientPanel1.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gradientPanel1.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.gradientPanel1.Controls.Add(this.btn_crop);
            this.gradientPanel1.Controls.Add(this.btn_takePicture);
            this.gradientPanel1.Controls.Add(this.btn_option);
            this.gradientPanel1.Controls.Add(this.circle0);
            this.gradientPanel1.Controls.Add(this.lbl_ID);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientPanel1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.gradientPanel1.Size = new System.Drawing.Size(271, 40);
            this.gradientPanel1.TabIndex = 45;
            // 
            // btn_crop
            // 
            this.btn_crop.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.btn_crop.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(157)))), ((int)(((byte)(174)))));
            this.btn_crop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_crop.BackColor = System.Drawing.Color.Transparent;
            this.btn_crop.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_crop.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_crop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(40)))), ((int)(((byte)(43)))));
            this.btn_crop.Icon = global::SmartEye.Properties.Resources.crop_32;
            this.btn_crop.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_crop.ImageSize = new System.Drawing.Size(22, 22);
            this.btn_crop.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btn_crop.Inactive2 = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(169)))), ((int)(((byte)(181)))));
            this.btn_crop.Location = new System.Drawing.Point(196, 3);
            this.btn_crop.Name = "btn_crop";
            this.btn_crop.Radius = 6;
            this.btn_crop.Size = new System.Drawing.Size(33, 33);
            this.btn_crop.Stroke = 1;
            this.btn_crop.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(170)))), ((int)(((byte)(177)))));
            this.btn_crop.TabIndex = 36;
            this.btn_crop.Transparency = false;
            this.btn_crop.Click += new System.EventHandler(this.btn_crop_Click);
            // 
            // btn_takePicture
            // 
            this.btn_takePicture.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.btn_takePicture.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(157)))), ((int)(((byte)(174)))));
            this.btn_takePicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_takePicture.BackColor = System.Drawing.Color.Transparent;
            this.btn_takePicture.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_takePicture.Enabled = false;
            this.btn_takePicture.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_takePicture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(40)))), ((int)(((byte)(43)))));
            this.btn_takePicture.Icon = global::SmartEye.Properties.Resources.take_photo_icon_32;
            this.btn_takePicture.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_takePicture.ImageSize = new System.Drawing.Size(22, 22);
            this.btn_takePicture.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btn_takePicture.Inactive2 = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(169)))), ((int)(((byte)(181)))));
            this.btn_takePicture.Location = new System.Drawing.Point(234, 3);
            this.btn_takePicture.Name = "btn_takePicture";
            this.btn_takePicture.Radius = 6;
            this.btn_takePicture.Size = new System.Drawing.Size(33, 33);
            this.btn_takePicture.Stroke = 1;
            this.btn_takePicture.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(170)))), ((int)(((byte)(177)))));
            this.btn_takePicture.TabIndex = 35;
            this.btn_takePicture.Transparency = false;
            this.btn_takePicture.Click += new System.EventHandler(this.btn_takePicture_Click);
            // 
            // btn_option
            // 
            this.btn_option.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.btn_option.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(157)))), ((int)(((byte)(174)))));
            this.btn_option.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_option.BackColor = System.Drawing.Color.Transparent;
            this.btn_option.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_option.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_option.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(40)))), ((int)(((byte)(43)))));
            this.btn_option.Icon = global::SmartEye.Properties.Resources.cog_24;
            this.btn_option.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_option.ImageSize = new System.Drawing.Size(20, 20);
            this.btn_option.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btn_option.Inactive2 = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(169)))), ((int)(((byte)(181)))));
            this.btn_option.Location = new System.Drawing.Point(115, 4);
            this.btn_option.Name = "btn_option";
            this.btn_option.Radius = 6;
            this.btn_option.Size = new System.Drawing.Size(33, 33);
            this.btn_option.Stroke = 1;
            this.btn_option.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(170)))), ((int)(((byte)(177)))));
            this.btn_option.TabIndex = 34;
            this.btn_option.Transparency = false;
            this.btn_option.Visible = false;
            this.btn_option.Click += new System.EventHandler(this.btn_option_Click);
            // 
            // circle0
            // 
            this.circle0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.circle0.BackColor = System.Drawing.Color.Transparent;
            this.circle0.Enabled = false;
            this.circle0.IndexColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(141)))), ((int)(((byte)(198)))));
            this.circle0.Interval = 50;
            this.circle0.Location = new System.Drawing.Point(154, 0);
            this.circle0.Name = "circle0";
            this.circle0.NCircle = 8;
            this.circle0.Others = System.Drawing.Color.LightGray;
            this.circle0.Radius = 4;
            this.circle0.Size = new System.Drawing.Size(36, 36);
            this.circle0.TabIndex = 1;
            this.circle0.Text = "processingControl1";
            // 
            // lbl_ID
            // 
            this.lbl_ID.AutoSize = true;
            this.lbl_ID.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ID.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(82)))), ((int)(((byte)(125)))));
            this.lbl_ID.Location = new System.Drawing.Point(8, 8);
            this.lbl_ID.Name = "lbl_ID";
            this.lbl_ID.Size = new System.Drawing.Size(90, 25);
            this.lbl_ID.TabIndex = 0;
            this.lbl_ID.Text = "CAMERA";
            // 
            // CameraView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnCamera0);
            this.Controls.Add(this.gradientPanel1);
            this.Name = "CameraView";
            this.Size = new System.Drawing.Size(271, 175);
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnCamera0;
        private TGMTcontrols.GradientPanel gradientPanel1;
        private TGMTcontrols.ProcessingControl circle0;
        private System.Windows.Forms.Label lbl_ID;
        private TGMTcontrols.DefaultButton btn_option;
        private TGMTcontrols.DefaultButton btn_takePicture;
        private TGMTcontrols.DefaultButton btn_crop;
    }
}
