using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.ListViewItem;
using TGMTcs;

namespace SmartEye
{
    public partial class PopupImport : Form
    {
        private string m_inputDir;

        private Object m_lock = new Object();
        private List<string> m_filePaths;
        List<PersonGroup> _groups = new List<PersonGroup>();
        bool _inited = false;
        Person _person;
        Bitmap _bmp;
        PersonGroup _group;
        public PopupImport()
        {
            InitializeComponent();
        }

        private void PopupImport_Load(object sender, EventArgs e)
        {
            txt_filePath.Text = TGMTregistry.GetInstance().ReadString(Name + "txt_filePath", "");

            // Codes 65 to 90 cast to char give the letters A through Z, so each mapping box offers
            // only the first 26 spreadsheet columns.
            for (int i = 65; i <= 90; i ++)
            {
                string col = ((char)i).ToString();

                cb_ID.Items.Add(col);
                cb_fullName.Items.Add(col);
                cb_department.Items.Add(col);
                cb_position.Items.Add(col);
                cb_imagePath.Items.Add(col);
            }

            
            // Restores the saved column for each box, with -1 as the default when nothing was
            // saved under that key.
            cb_ID.SelectedIndices = new List<int> { TGMTregistry.GetInstance().ReadInt(Name + "cb_ID", -1) };
            cb_fullName.SelectedIndices = new List<int> { TGMTregistry.GetInstance().ReadInt(Name + "cb_fullName", -1) };
            cb_department.SelectedIndices = new List<int> { TGMTregistry.GetInstance().ReadInt(Name + "cb_department", -1) };
            cb_position.SelectedIndices = new List<int> { TGMTregistry.GetInstance().ReadInt(Name + "cb_position", -1) };
            cb_imagePath.SelectedIndices = new List<int> { TGMTregistry.GetInstance().ReadInt(Name + "cb_imagePath", -1) };

            // Set only after the restores above, so the change handlers ignore the selections made
            // during Load and don't write them straight back.
            _inited = true;
        }

  

        private void txt_filePath_TextChanged(object sender, EventArgs e)
        {
            // Skips the save while Load is still filling the form.
            if (!_inited)
            {
                return;
            }
         
            TGMTregistry.GetInstance().SaveValue(Name + "txt_filePath", txt_filePath.Text);
        }

        private void cb_ID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection saves nothing, so the stored column stays as it was.
            if (!_inited || cb_ID.SelectedIndices.Count ==0 )
            {
                return;
            }
            
            TGMTregistry.GetInstance().SaveValue(Name + "cb_ID", cb_ID.SelectedIndices[0]);
        }

        private void cb_fullName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_inited || cb_fullName.SelectedIndices.Count == 0)
            {
                return;
            }

            TGMTregistry.GetInstance().SaveValue(Name + "cb_fullName", cb_fullName.SelectedIndices[0]);
        }

        private void cb_department_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_inited || cb_department.SelectedIndices.Count == 0)
            {
                return;
            }

            TGMTregistry.GetInstance().SaveValue(Name + "cb_department", cb_department.SelectedIndices[0]);
        }

        private void cb_position_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_inited || cb_position.SelectedIndices.Count == 0)
            {
                return;
            }

            TGMTregistry.GetInstance().SaveValue(Name + "cb_position", cb_position.SelectedIndices[0]);
        }

        private void cb_imagePath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_inited || cb_imagePath.SelectedIndices.Count == 0)
            {
                return;
            }

            TGMTregistry.GetInstance().SaveValue(Name + "cb_imagePath", cb_imagePath.SelectedIndices[0]);
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a second click during an import
            // is ignored.
            if (backgroundWorker1.IsBusy)
            {
                return;
            }

            if (!File.Exists(txt_filePath.Text))
            {
                MessageBox.Show("File không tồn tại, vui lòng chọn lại file excel", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The sheet is opened here on the UI thread, so a bad file is reported before any work
            // starts. The path goes along because image cells are resolved against the workbook's
            // folder.
            OfficeOpenXml.ExcelWorksheet sheet = TGMTexcel.GetWorksheet(txt_filePath.Text, 0);

            if (sheet == null)
            {
                MessageBox.Show("Không thể đọc file excel", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            backgroundWorker1.RunWorkerAsync(new Tuple<OfficeOpenXml.ExcelWorksheet, string>(sheet, txt_filePath.Text));
            circle1.Visible = true;
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            if (!(e.Argument is Tuple<ExcelWorksheet, string> param))
            {
                return;
            }
            ExcelWorksheet sheet = param.Item1;
            // Image cells are combined with this folder. Path.Combine returns the cell unchanged
            // when it already holds an absolute path.
            string folderPath = Path.GetDirectoryName(param.Item2);
            int countNew = 0;
            int countUpdate = 0;

            int colCCCD = TGMTexcel.Col(cb_ID.Text);
            int colFullName = TGMTexcel.Col(cb_fullName.Text);
            int colDepartment = TGMTexcel.Col(cb_department.Text);
            int colPosition = TGMTexcel.Col(cb_position.Text);
            int colImagePath = TGMTexcel.Col(cb_imagePath.Text);

            int colID = TGMTexcel.Col("B");
            int colGroup = TGMTexcel.Col("C");
            int colGender = TGMTexcel.Col("D");
            int colNickname = TGMTexcel.Col("E");
            int colDOB = TGMTexcel.Col("F");
            int colPOB = TGMTexcel.Col("G");
            int colResidence = TGMTexcel.Col("H");
            int colHometown = TGMTexcel.Col("I");
            int colMarried = TGMTexcel.Col("J");
            int colReligion = TGMTexcel.Col("K");
            int colEthnics = TGMTexcel.Col("L");
            int colNationality = TGMTexcel.Col("M");
            int colNationality2 = TGMTexcel.Col("N");
            int colNationality3 = TGMTexcel.Col("O");
            int colPersonalTaxCode = TGMTexcel.Col("P");
            int colSocialInsuranceCode = TGMTexcel.Col("Q");
            int colBhytCode = TGMTexcel.Col("R");
            int colDid = TGMTexcel.Col("S");

            int colProbationSalary = TGMTexcel.Col("T");
            int colOfficialSalary = TGMTexcel.Col("U");
            int colBhxhSalary = TGMTexcel.Col("V");
            int colBhytSalary = TGMTexcel.Col("W");
            int colBhtnSalary = TGMTexcel.Col("X");
            int colAllowance = TGMTexcel.Col("Y");
            int colCoefficient = TGMTexcel.Col("Z");
            int colEffort = TGMTexcel.Col("AA");
            int colGroupType = TGMTexcel.Col("AB");
            int colSalaryType = TGMTexcel.Col("AC");
            int colBanking = TGMTexcel.Col("AD");
            int colBankingCode = TGMTexcel.Col("AE");
            int colContactAddress = TGMTexcel.Col("AF");
            int colPhoneNumber = TGMTexcel.Col("AG");
            int colPhoneContract = TGMTexcel.Col("AH");

            // Holds the current row so the catch block can report where the import stopped, or 0
            // if it failed before the first row.
            int row = 0;

            try
            {
                // Starts at row 1, so header rows are read too. The name check below skips them.
                for (int i = 1; i <= sheet.Dimension.End.Row; i++)
                {
                    row = i;
                    string CCCD = sheet.Cells[i, colCCCD].Text;
                    string fullName = sheet.Cells[i, colFullName].Text;
                    // Lower-casing and then stripping accents lets headers such as "Họ tên" or "HỌ
                    // VÀ TÊN" match the plain "ho ten" tests. The same value is stored as
                    // fullName_ascii.
                    string fullName_lower = fullName.ToLower();
                    fullName_lower = TGMTutil.RemoveVNaccent(fullName_lower);  
                    string department = sheet.Cells[i, colDepartment].Text;
                    string position = sheet.Cells[i, colPosition].Text;
                    string image_url = sheet.Cells[i, colImagePath].Text;

                    if (fullName == "" || fullName_lower.Contains("ho ten") || fullName_lower.Contains("ho va ten"))
                    {
                        // Copied into a local first because the lambda runs later on the UI
                        // thread, when the loop variable i may already have moved on.
                        string skipped = $"Bỏ qua dòng {i} vì thiếu dữ liệu";
                        TGMTthread.BeginInvokeSafe(this, () => lbl_message.Text = skipped);
                    }
                    else if (PersonMgr.FindPersonByCCCD(CCCD) != null)
                    {
                        TGMTthread.BeginInvokeSafe(this, () => lbl_message.Text = $"{CCCD} đã tồn tại, bỏ qua");
                    }
                    else
                    {
                        // The department name finds an existing group or creates one. The group is
                        // saved either way, so it has an id before the person refers to it.
                        PersonGroup group = PersonGroupMgr.FindPersonGroup(department);
                        if (group == null)
                        {
                            group = new PersonGroup();
                        }
                        group.name = department;
                        group.Save();

                        image_url = Path.Combine(folderPath, image_url);
                        Bitmap bm = TGMTimage.LoadBitmapWithoutLock(image_url);
                        var facial = Program.faceBank.Recognize(bm, false, true);
                        // The bitmap is released right after recognition. Only the personID and
                        // imagePath taken from the result are kept.
                        bm.Dispose();

                        Person person = new Person
                        {
                            CCCD = CCCD,
                            personID = facial.personID,
                            avatar = facial.imagePath,
                            fullName = fullName,
                            fullName_ascii = fullName_lower,
                            personGroup_id = group.id,
                            personGroup = group.name,
                        };
                        person.Save();
                        countNew++;

                        TGMTthread.BeginInvokeSafe(this, () => lbl_message.Text = $"Đã import: {countNew} người");
                    }
                }

                // Both this path and the catch path set a Tuple<int,int>, which RunWorkerCompleted
                // casts.
                e.Result = new Tuple<int, int>(countNew, countUpdate);
                
            }
            catch (Exception ex)
            {
                // The import stops at the first row that throws. Rows saved before it stay saved,
                // and the partial counts still go to the completion handler.
                MessageBox.Show($"Lỗi import tại dòng {row}: {ex.Message}", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Result = new Tuple<int, int>(countNew, countUpdate);
            }
        }

        

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            circle1.Visible = false;
            // The cast relies on DoWork having stored a Tuple<int,int> in Result.
            Tuple<int, int> ret = (Tuple<int, int>)e.Result;
            int countNew = ret.Item1;
            int countUpdate = ret.Item2;

            if (countNew == 0 && countUpdate == 0)
            {
                MessageBox.Show($"Không import được người nào", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else
            {
                MessageBox.Show($"Đã import thành công {countNew} người mới và cập nhật {countUpdate} người có sẵn", "Thành công", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
            // The popup closes with OK whether or not anyone was imported.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
