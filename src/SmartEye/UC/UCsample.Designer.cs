namespace SmartEye.UC
{
    partial class UCsample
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
            this.btn_delete = new TGMTcontrols.DangerButton();
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_delete
            // 
            this.btn_delete.Active1 = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btn_delete.Active2 = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btn_delete.BackColor = System.Drawing.Color.Transparent;
            this.btn_delete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_delete.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_delete.ForeColor = System.Drawing.Color.Transparent;
            this.btn_delete.Icon = global::SmartEye.Properties.Resources.error_32;
            this.btn_delete.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_delete.ImageSize = new System.Drawing.Size(22, 22);
            this.btn_delete.Inactive1 = System.Drawing.Color.Transparent;
            this.btn_delete.Inactive2 = System.Drawing.Color.Transparent;
            this.btn_delete.Location = new System.Drawing.Point(124, 0);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Radius = 6;
            this.btn_delete.Size = new System.Drawing.Size(26, 26);
            this.btn_delete.Stroke = 0;
            this.btn_delete.StrokeColor = System.Drawing.Color.Transparent;
            this.btn_delete.TabIndex = 0;
            this.btn_delete.Transparency = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // picImage
            // 
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(150, 150);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.DoubleClick += new System.EventHandler(this.picImage_DoubleClick);
            // 
            // UCsample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.picImage);
            this.Name = "UCsample";
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.PictureBox picImage;
        private TGMTcontrols.DangerButton btn_delete;
    }
}
