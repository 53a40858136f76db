using SmartEye.UC;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TGMTcs;

namespace SmartEye
{
    public class PopupPerson : Form
    {
        /// <summary>
        /// Created on first use and then reused, so every caller gets the same form instance.
        /// </summary>
        private static PopupPerson m_instance;
        private Person _person;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txt_personID;
        private TextBox txt_fullName;
        private TextBox txt_CCCD;
        private TextBox txt_phone;
        private Button btn_save;
        private Button btn_merge;
        private FlowLayoutPanel pnSamples;

        public PopupPerson()
        {
            InitializeComponent();
        }

        public static PopupPerson GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new PopupPerson();
            }
            return m_instance;
        }

        public DialogResult ShowDialog(Person person)
        {
            // The person is kept so Save and Merge act on it after the dialog closes.
            _person = person;
            txt_personID.Text = person.personID;
            txt_fullName.Text = person.fullName;
            txt_CCCD.Text = person.CCCD;
            txt_phone.Text = person.phone;
            LoadSamples();
            return ShowDialog();
        }

        // the samples are the images directly inside saveDir/<personID>/
        private void LoadSamples()
        {
            // Each sample's bitmap is disposed before its control. The bitmaps are loaded here, so
            // clearing the panel alone would not release them.
            foreach (UCsample old in pnSamples.Controls.OfType<UCsample>().ToList())
            {
                old.picImage.Image?.Dispose();
                old.Dispose();
            }
            pnSamples.Controls.Clear();
            string dir = Path.Combine(Program.saveDir, _person.personID);
            if (!Directory.Exists(dir))
            {
                return;
            }
            string[] exts = { ".jpg", ".png", ".bmp", ".webp" };
            // Extensions are compared in lower case, so ".JPG" counts as a sample too.
            foreach (string file in Directory.GetFiles(dir).Where(f => exts.Contains(Path.GetExtension(f).ToLower())))
            {
                UCsample sample = new UCsample();
                sample.framePath = file;
                sample.picImage.Image = TGMTimage.LoadBitmapWithoutLock(file);
                pnSamples.Controls.Add(sample);
            }
        }

        public void DeleteSample(string framePath)
        {
            File.Delete(framePath);
            LoadSamples();
            // The face bank is reloaded from the save folder so the deleted image stops being used
            // for recognition.
            Program.faceBank.LoadFaceList(Program.saveDir);
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            _person.fullName = txt_fullName.Text.Trim();
            // The ASCII name is rebuilt the same way the import builds it: lower-case first, then
            // accents removed.
            _person.fullName_ascii = TGMTutil.RemoveVNaccent(_person.fullName.ToLower());
            _person.CCCD = txt_CCCD.Text.Trim();
            _person.phone = txt_phone.Text.Trim();
            _person.Save();
            DialogResult = DialogResult.OK;
        }

        private void btn_merge_Click(object sender, EventArgs e)
        {
            FormMergePerson.GetInstance().ShowDialog(_person);
            // If the merge removed this person, the dialog returns Cancel instead of leaving the
            // caller with a stale record.
            if (PersonMgr.GetPerson(_person.personID) == null)
                DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txt_personID = new TextBox();
            this.txt_fullName = new TextBox();
            this.txt_CCCD = new TextBox();
            this.txt_phone = new TextBox();
            this.btn_save = new Button();
            this.btn_merge = new Button();
            this.pnSamples = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(100, 23);
            this.label1.Text = "Mã số";
            this.label2.Location = new Point(12, 50);
            this.label2.Size = new Size(100, 23);
            this.label2.Text = "Họ tên";
            this.label3.Location = new Point(12, 85);
            this.label3.Size = new Size(100, 23);
            this.label3.Text = "CCCD";
            this.label4.Location = new Point(12, 120);
            this.label4.Size = new Size(100, 23);
            this.label4.Text = "Điện thoại";
            // 
            // text boxes
            // 
            this.txt_personID.Location = new Point(120, 12);
            this.txt_personID.Name = "txt_personID";
            this.txt_personID.ReadOnly = true;
            this.txt_personID.Size = new Size(300, 23);
            this.txt_fullName.Location = new Point(120, 47);
            this.txt_fullName.Name = "txt_fullName";
            this.txt_fullName.Size = new Size(300, 23);
            this.txt_CCCD.Location = new Point(120, 82);
            this.txt_CCCD.Name = "txt_CCCD";
            this.txt_CCCD.Size = new Size(300, 23);
            this.txt_phone.Location = new Point(120, 117);
            this.txt_phone.Name = "txt_phone";
            this.txt_phone.Size = new Size(300, 23);
            // 
            // btn_save
            // 
            this.btn_save.Location = new Point(440, 12);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(110, 36);
            this.btn_save.Text = "Lưu";
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            // 
            // btn_merge
            // 
            this.btn_merge.Location = new Point(440, 58);
            this.btn_merge.Name = "btn_merge";
            this.btn_merge.Size = new Size(110, 36);
            this.btn_merge.Text = "Gộp";
            this.btn_merge.Click += new EventHandler(this.btn_merge_Click);
            // 
            // pnSamples
            // 
            this.pnSamples.AutoScroll = true;
            this.pnSamples.Location = new Point(12, 155);
            this.pnSamples.Name = "pnSamples";
            this.pnSamples.Size = new Size(560, 330);
            // 
            // PopupPerson
            // 
            this.ClientSize = new Size(584, 497);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_personID);
            this.Controls.Add(this.txt_fullName);
            this.Controls.Add(this.txt_CCCD);
            this.Controls.Add(this.txt_phone);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_merge);
            this.Controls.Add(this.pnSamples);
            this.Font = new Font("Segoe UI", 10F);
            this.Name = "PopupPerson";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Thông tin";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
