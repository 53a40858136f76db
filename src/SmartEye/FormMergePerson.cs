/*
 * Merges one person record into another. A caller passes the source person to ShowDialog(Person),
 * which resets both panels, fills the left one and shows the form modally. The user enters an ID
 * and presses Enter or the search button, and FindPerson loads the target into the right panel;
 * Merge becomes enabled only after a lookup finds someone. The Merge click hands both IDs to
 * PersonMgr.MergePerson and closes the form. _fromPerson and _toPerson carry the pair between
 * these steps, and the private MergePerson routine does a merge directly on disk and in the appear
 * records.
 */
using AForge.Video.DirectShow;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using TGMTcs;
namespace SmartEye
{
    public partial class FormMergePerson : Form
    {
        /// <summary>
        /// Shared instance, created lazily by GetInstance; a form shown modally is hidden rather
        /// than disposed on Close, so it can be shown again.
        /// </summary>
        static FormMergePerson m_instance;
        string _inputDir;
        List<string> _filePaths;
        bool _isRunning;
        object m_lock = new object();
        /// <summary>
        /// Source of the merge, set by ShowDialog; _toPerson is the target, set by FindPerson and
        /// null after a failed lookup.
        /// </summary>
        Person _fromPerson;
        Person _toPerson;
        public FormMergePerson()
        {
            InitializeComponent();
        }
        public static FormMergePerson GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FormMergePerson();
            }
            return m_instance;
        }

        private void FormMergePerson_Load(object sender, EventArgs e)
        {
            txt_search.Focus();
        }

        private void txt_search_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                FindPerson();
        }

        /// <summary>
        /// Since the instance is reused, leftovers from the previous showing are cleared first; old
        /// images are disposed before being dropped to free their bitmaps.
        /// </summary>
        internal void ShowDialog(Person person)
        {
            pic_avatar1.Image?.Dispose();
            pic_avatar1.Image = null;
            pic_avatar2.Image?.Dispose();
            pic_avatar2.Image = null;
            txt_search.Text = "";
            txt_name2.Text = "";
            btn_merge.Enabled = false;
            _fromPerson = person;
            txt_id1.Text = _fromPerson.personID;
            txt_name1.Text = _fromPerson.fullName;
            if (_fromPerson.avatar != null && _fromPerson.avatar != "")
            {
                // The loaded bitmap is disposed by using once a resized copy is assigned to the
                // picture box.
                using (var image = TGMTimage.LoadBitmapWithoutLock(Path.Combine(Program.saveDir, _fromPerson.avatar)))
                    pic_avatar1.Image = TGMTimage.ResizeBitmap(image, pic_avatar1.Width, pic_avatar1.Height);
            }
            ShowDialog();
        }

        private void btn_searchCCCD_Click(object sender, EventArgs e)
        {
            FindPerson();
        }
        private void FindPerson()
        {
            string id = txt_search.Text.Trim();
            // Blank input returns before touching _toPerson, so the Merge button keeps its
            // previous state.
            if (id == "")
            {
                MessageBox.Show("Vui lòng nhập thông tin để tìm kiếm");
                return;
            }
            _toPerson = PersonMgr.FindPerson(id);
            // The target panel is cleared before checking the result so a failed search shows no
            // stale name or image.
            txt_name2.Text = "";
            pic_avatar2.Image?.Dispose();
            pic_avatar2.Image = null;
            if (_toPerson == null)
            {
                btn_merge.Enabled = false;
                MessageBox.Show("Không tìm thấy người này trong hệ thống");
                return;
            }
            // The search box is overwritten with the found personID.
            txt_search.Text = _toPerson.personID;
            txt_name2.Text = _toPerson.fullName;
            if (_toPerson.avatar != null && _toPerson.avatar != "")
            {
                using (var image = TGMTimage.LoadBitmapWithoutLock(Path.Combine(Program.saveDir, _toPerson.avatar)))
                    pic_avatar2.Image = TGMTimage.ResizeBitmap(image, pic_avatar2.Width, pic_avatar2.Height);
            }
            btn_merge.Enabled = true;
        }

        private void btn_merge_Click(object sender, EventArgs e)
        {
            // Safe to dereference _toPerson only because Merge is enabled solely after a
            // successful FindPerson.
            PersonMgr.MergePerson(_fromPerson.personID, _toPerson.personID);
            MessageBox.Show("Gộp " + _fromPerson.personID + " vào " + _toPerson.personID + " thành công");
            Close();
        }
        private void MergePerson()
        {
            // Paths are concatenated, so saveDir must end with a separator.
            string fromDir = Program.saveDir + _fromPerson.personID + @"\";
            string toDir = Program.saveDir + _toPerson.personID + @"\";
            if (!Directory.Exists(toDir + "appear"))
            {
                Directory.CreateDirectory(toDir + "appear");
            }
            foreach (string file in Directory.GetFiles(fromDir, "*.*", SearchOption.AllDirectories))
            {
                // Avatar files go to the target root with a timestamp prefix, e.g. avatar.jpg
                // becomes "<yyyy-MM-dd.HH-mm-ss>_avatar.jpg", avoiding clashes with the target's
                // own avatar.
                if (file.Contains("avatar"))
                {
                    string filename = Path.GetFileNameWithoutExtension(file);
                    string ext = Path.GetExtension(file);
                    string timestamp = DateTime.Now.ToString("yyyy-MM-dd.HH-mm-ss");
                    var newName = timestamp + "_" + filename + ext;
                    var newPath = Path.Combine(toDir, newName);
                    File.Move(file, newPath);
                }
                else
                {
                    // Other files keep their layout by swapping the ID inside the full path;
                    // File.Move needs the destination folder to exist, and only "appear" is
                    // created above.
                    var dest = file.Replace(_fromPerson.personID, _toPerson.personID);
                    File.Move(file, dest);
                }
            }
            // Only top-level files are checked; the recursive delete then removes leftover
            // subfolders.
            if (Directory.GetFiles(fromDir).Length == 0)
            {
                Directory.Delete(fromDir, true);
            }
            _toPerson.count += _fromPerson.count;
            _toPerson.Save();
            // Appear records are repointed to the target, both personID and imagePath, before the
            // source person is deleted.
            List<Appear> lstAppear = AppearMgr.GetListAppear(_fromPerson.personID);
            if (lstAppear != null)
            {
                foreach (var item in lstAppear)
                {
                    item.personID = _toPerson.personID;
                    item.imagePath = item.imagePath.Replace(_fromPerson.personID, _toPerson.personID);
                    item.Save();
                }
            }
            _fromPerson.Delete();
            MessageBox.Show("Gộp " + _fromPerson.personID + " vào " + _toPerson.personID + " thành công");
        }
    }
}
