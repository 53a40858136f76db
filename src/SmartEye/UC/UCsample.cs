/*
 * Shows one sample image for a person, given by framePath. Double-clicking it opens the file. The
 * delete button asks for confirmation, checks that the file exists, and passes the path to the
 * person popup's DeleteSample.
 */
using System;
using System.Windows.Forms;

namespace SmartEye.UC
{
    public partial class UCsample : UserControl
    {
        public string framePath = "";
        public int index = -1;

        public UCsample()
        {
            InitializeComponent();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Bạn có chắc chắn muốn xóa không?", "Xóa ảnh", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            if (!System.IO.File.Exists(framePath))
            {
                MessageBox.Show("Không tìm thấy ảnh để xóa", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Deletion is left to the popup, which owns the sample list.
            PopupPerson.GetInstance().DeleteSample(framePath);
        }

        private void picImage_DoubleClick(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(framePath))
            {
                System.Diagnostics.Process.Start(framePath);
            }
            else
            {
                MessageBox.Show("Không tìm thấy ảnh", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
