/*
 * Shared dialog that lists recent stream links read from the registry and returns the one the user
 * picks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TGMTcs;

namespace SmartEye
{
    public class PopupRecent : Form
    {
        private static PopupRecent m_instance;
        private ListBox lst_streams;
        private Panel panel1;
        private Button btn_ok;
        private Button btn_cancel;

        public PopupRecent()
        {
            InitializeComponent();
        }

        public static PopupRecent GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new PopupRecent();
            }
            return m_instance;
        }

        // the recent stream links that PopupCamera saves; "" when cancelled
        public string Choose()
        {
            lst_streams.Items.Clear();
            // The stored value is split on ';', and empty pieces are skipped, so a trailing ';' or
            // an empty value adds no blank entries.
            foreach (string link in TGMTregistry.GetInstance().ReadString("streams", "").Split(';'))
            {
                if (link != "")
                {
                    lst_streams.Items.Add(link);
                }
            }
            // OK with nothing selected also returns "".
            if (ShowDialog() != DialogResult.OK || lst_streams.SelectedItem == null)
            {
                return "";
            }
            return lst_streams.SelectedItem.ToString();
        }

        private void lst_streams_DoubleClick(object sender, EventArgs e)
        {
            // A double-click closes the dialog with OK only when a link is selected.
            if (lst_streams.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.lst_streams = new ListBox();
            this.panel1 = new Panel();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lst_streams
            // 
            this.lst_streams.Dock = DockStyle.Fill;
            this.lst_streams.Font = new Font("Segoe UI", 11F);
            this.lst_streams.Name = "lst_streams";
            this.lst_streams.DoubleClick += new EventHandler(this.lst_streams_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Controls.Add(this.btn_cancel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 48;
            this.panel1.Name = "panel1";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new Point(300, 8);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(100, 32);
            this.btn_ok.Text = "OK";
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(410, 8);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(100, 32);
            this.btn_cancel.Text = "Cancel";
            // 
            // PopupRecent
            // 
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(520, 300);
            this.Controls.Add(this.lst_streams);
            this.Controls.Add(this.panel1);
            this.Name = "PopupRecent";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Link camera gần đây";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
