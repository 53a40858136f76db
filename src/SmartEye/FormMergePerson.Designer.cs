using TGMTcontrols;
namespace SmartEye
{
    partial class FormMergePerson
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker workerLoadFile;
        private System.ComponentModel.BackgroundWorker workerSearch;
        private System.ComponentModel.BackgroundWorker workerCreateIndex;
        private System.ComponentModel.BackgroundWorker workerCreateEmbedding;
        private System.ComponentModel.BackgroundWorker workerDeleteEmbedding;
        private DefaultButton btn_merge;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.workerLoadFile = new System.ComponentModel.BackgroundWorker();
            this.workerSearch = new System.ComponentModel.BackgroundWorker();
            this.workerCreateIndex = new System.ComponentModel.BackgroundWorker();
            this.workerCreateEmbedding = new System.ComponentModel.BackgroundWorker();
            this.workerDeleteEmbedding = new System.ComponentModel.BackgroundWorker();
            this.btn_merge = new TGMTcontrols.DefaultButton();
            this.colorGroupBox1 = new TGMTcontrols.ColorGroupBox();
            this.pic_avatar1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_id1 = new TGMTcontrols.RoundedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_name1 = new TGMTcontrols.RoundedTextBox();
            this.colorGroupBox2 = new TGMTcontrols.ColorGroupBox();
            this.btn_searchCCCD = new TGMTcontrols.DefaultButton();
            this.pic_avatar2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_search = new TGMTcontrols.RoundedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_name2 = new TGMTcontrols.RoundedTextBox();
            this.colorGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_avatar1)).BeginInit();
            this.colorGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_avatar2)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_merge
            // 
            this.btn_merge.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_merge.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_merge.BackColor = System.Drawing.Color.Transparent;
            this.btn_merge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_merge.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_merge.Enabled = false;
            this.btn_merge.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_merge.ForeColor = System.Drawing.Color.White;
            this.btn_merge.Icon = global::SmartEye.Properties.Resources.save_32;
            this.btn_merge.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_merge.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_merge.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_merge.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_merge.Location = new System.Drawing.Point(427, 375);
            this.btn_merge.Name = "btn_merge";
            this.btn_merge.Radius = 6;
            this.btn_merge.Size = new System.Drawing.Size(103, 39);
            this.btn_merge.Stroke = 0;
            this.btn_merge.StrokeColor = System.Drawing.Color.Gray;
            this.btn_merge.TabIndex = 145;
            this.btn_merge.Text = "Merge";
            this.btn_merge.Transparency = false;
            this.btn_merge.Click += new System.EventHandler(this.btn_merge_Click);
            // 
            // colorGroupBox1
            // 
            this.colorGroupBox1.BackColor = System.Drawing.Color.FromArgb(232, 240, 250);
            this.colorGroupBox1.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.colorGroupBox1.Controls.Add(this.pic_avatar1);
            this.colorGroupBox1.Controls.Add(this.label3);
            this.colorGroupBox1.Controls.Add(this.txt_id1);
            this.colorGroupBox1.Controls.Add(this.label5);
            this.colorGroupBox1.Controls.Add(this.txt_name1);
            this.colorGroupBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorGroupBox1.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.colorGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.colorGroupBox1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.colorGroupBox1.Name = "colorGroupBox1";
            this.colorGroupBox1.Radius = 8;
            this.colorGroupBox1.Size = new System.Drawing.Size(452, 357);
            this.colorGroupBox1.TabIndex = 170;
            this.colorGroupBox1.TabStop = false;
            this.colorGroupBox1.Text = "Người cần gộp";
            // 
            // pic_avatar1
            // 
            this.pic_avatar1.Location = new System.Drawing.Point(121, 27);
            this.pic_avatar1.Name = "pic_avatar1";
            this.pic_avatar1.Size = new System.Drawing.Size(200, 200);
            this.pic_avatar1.TabIndex = 176;
            this.pic_avatar1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label3.Location = new System.Drawing.Point(26, 243);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 19);
            this.label3.TabIndex = 175;
            this.label3.Text = "Person ID";
            // 
            // txt_id1
            // 
            this.txt_id1.BackColor = System.Drawing.Color.Transparent;
            this.txt_id1.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.txt_id1.BackgroundColor = System.Drawing.Color.White;
            this.txt_id1.Enabled = false;
            this.txt_id1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_id1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_id1.Location = new System.Drawing.Point(121, 237);
            this.txt_id1.Multiline = false;
            this.txt_id1.Name = "txt_id1";
            this.txt_id1.Padding = new System.Windows.Forms.Padding(5);
            this.txt_id1.Radius = 4;
            this.txt_id1.Size = new System.Drawing.Size(265, 30);
            this.txt_id1.TabIndex = 174;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label5.Location = new System.Drawing.Point(26, 279);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 19);
            this.label5.TabIndex = 173;
            this.label5.Text = "Họ tên";
            // 
            // txt_name1
            // 
            this.txt_name1.BackColor = System.Drawing.Color.Transparent;
            this.txt_name1.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.txt_name1.BackgroundColor = System.Drawing.Color.White;
            this.txt_name1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_name1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_name1.Location = new System.Drawing.Point(121, 273);
            this.txt_name1.Multiline = false;
            this.txt_name1.Name = "txt_name1";
            this.txt_name1.Padding = new System.Windows.Forms.Padding(5);
            this.txt_name1.Radius = 4;
            this.txt_name1.Size = new System.Drawing.Size(265, 30);
            this.txt_name1.TabIndex = 171;
            // 
            // colorGroupBox2
            // 
            this.colorGroupBox2.BackColor = System.Drawing.Color.FromArgb(232, 240, 250);
            this.colorGroupBox2.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.colorGroupBox2.Controls.Add(this.btn_searchCCCD);
            this.colorGroupBox2.Controls.Add(this.pic_avatar2);
            this.colorGroupBox2.Controls.Add(this.label1);
            this.colorGroupBox2.Controls.Add(this.txt_search);
            this.colorGroupBox2.Controls.Add(this.label4);
            this.colorGroupBox2.Controls.Add(this.txt_name2);
            this.colorGroupBox2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorGroupBox2.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.colorGroupBox2.Location = new System.Drawing.Point(482, 12);
            this.colorGroupBox2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.colorGroupBox2.Name = "colorGroupBox2";
            this.colorGroupBox2.Radius = 8;
            this.colorGroupBox2.Size = new System.Drawing.Size(452, 357);
            this.colorGroupBox2.TabIndex = 171;
            this.colorGroupBox2.TabStop = false;
            this.colorGroupBox2.Text = "Gộp vào";
            // 
            // btn_searchCCCD
            // 
            this.btn_searchCCCD.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_searchCCCD.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_searchCCCD.BackColor = System.Drawing.Color.Transparent;
            this.btn_searchCCCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_searchCCCD.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_searchCCCD.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_searchCCCD.ForeColor = System.Drawing.Color.White;
            this.btn_searchCCCD.Icon = global::SmartEye.Properties.Resources.search32;
            this.btn_searchCCCD.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_searchCCCD.ImageSize = new System.Drawing.Size(22, 22);
            this.btn_searchCCCD.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_searchCCCD.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_searchCCCD.Location = new System.Drawing.Point(392, 239);
            this.btn_searchCCCD.Name = "btn_searchCCCD";
            this.btn_searchCCCD.Radius = 6;
            this.btn_searchCCCD.Size = new System.Drawing.Size(30, 30);
            this.btn_searchCCCD.Stroke = 0;
            this.btn_searchCCCD.StrokeColor = System.Drawing.Color.Gray;
            this.btn_searchCCCD.TabIndex = 177;
            this.btn_searchCCCD.Transparency = false;
            this.btn_searchCCCD.Click += new System.EventHandler(this.btn_searchCCCD_Click);
            // 
            // pic_avatar2
            // 
            this.pic_avatar2.Location = new System.Drawing.Point(121, 27);
            this.pic_avatar2.Name = "pic_avatar2";
            this.pic_avatar2.Size = new System.Drawing.Size(200, 200);
            this.pic_avatar2.TabIndex = 176;
            this.pic_avatar2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label1.Location = new System.Drawing.Point(26, 245);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 19);
            this.label1.TabIndex = 175;
            this.label1.Text = "Person ID";
            // 
            // txt_search
            // 
            this.txt_search.BackColor = System.Drawing.Color.Transparent;
            this.txt_search.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.txt_search.BackgroundColor = System.Drawing.Color.White;
            this.txt_search.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_search.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_search.Location = new System.Drawing.Point(121, 239);
            this.txt_search.Multiline = false;
            this.txt_search.Name = "txt_search";
            this.txt_search.Padding = new System.Windows.Forms.Padding(5);
            this.txt_search.Radius = 4;
            this.txt_search.Size = new System.Drawing.Size(265, 30);
            this.txt_search.TabIndex = 174;
            this.txt_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_search_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label4.Location = new System.Drawing.Point(26, 281);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 19);
            this.label4.TabIndex = 173;
            this.label4.Text = "Họ tên";
            // 
            // txt_name2
            // 
            this.txt_name2.BackColor = System.Drawing.Color.Transparent;
            this.txt_name2.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.txt_name2.BackgroundColor = System.Drawing.Color.White;
            this.txt_name2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_name2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_name2.Location = new System.Drawing.Point(121, 275);
            this.txt_name2.Multiline = false;
            this.txt_name2.Name = "txt_name2";
            this.txt_name2.Padding = new System.Windows.Forms.Padding(5);
            this.txt_name2.Radius = 4;
            this.txt_name2.Size = new System.Drawing.Size(265, 30);
            this.txt_name2.TabIndex = 171;
            // 
            // FormMergePerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(232, 240, 250);
            this.ClientSize = new System.Drawing.Size(954, 427);
            this.Controls.Add(this.colorGroupBox2);
            this.Controls.Add(this.colorGroupBox1);
            this.Controls.Add(this.btn_merge);
            this.Name = "FormMergePerson";
            this.Text = "Cập nhật thông tin";
            this.Load += new System.EventHandler(this.FormMergePerson_Load);
            this.colorGroupBox1.ResumeLayout(false);
            this.colorGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_avatar1)).EndInit();
            this.colorGroupBox2.ResumeLayout(false);
            this.colorGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_avatar2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ColorGroupBox colorGroupBox1;
        private System.Windows.Forms.PictureBox pic_avatar1;
        private System.Windows.Forms.Label label3;
        private RoundedTextBox txt_id1;
        private System.Windows.Forms.Label label5;
        private RoundedTextBox txt_name1;
        private ColorGroupBox colorGroupBox2;
        private DefaultButton btn_searchCCCD;
        private System.Windows.Forms.PictureBox pic_avatar2;
        private System.Windows.Forms.Label label1;
        private RoundedTextBox txt_search;
        private System.Windows.Forms.Label label4;
        private RoundedTextBox txt_name2;
    }
}
