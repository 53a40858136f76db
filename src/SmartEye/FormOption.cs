/*
 * Shows the application's settings in a tabbed dialog and copies them between the static fields of
 * Program and the ini store reached through TGMTini. Load fills the hotkey list first, then Shown
 * copies each Program value into its control and rebuilds the camera table from
 * Program.cameraConfigs. The Save button checks the cloud credentials and four integer boxes
 * before anything else. Only when every check passes does it write each control back to its
 * Program field and its ini key, then close with an OK result. Camera rows are edited in a
 * PopupCamera dialog or deleted here, and the table is reloaded whenever such a popup closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartEye.Properties;
using TGMTcs;

namespace SmartEye
{
    /// <summary>
    /// One shared instance is handed out through GetInstance, and the designer-built layout comes
    /// from InitializeComponent, which the constructor calls.
    /// </summary>
    public class FormOption : Form
    {
        /// <summary>
        /// Created lazily by GetInstance and returned on every later call, so the same form object
        /// and its control state are reused each time it is shown.
        /// </summary>
        private static FormOption m_instance;
        /// <summary>
        /// Owns the two timers created in InitializeComponent, so Dispose can release them
        /// together.
        /// </summary>
        private IContainer components;
        private Timer timerClear;
        private TGMTcontrols.DefaultButton btn_save;
        private Timer timerSound;
        private TGMTcontrols.VerticalTab verticalTab1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TGMTcontrols.ColorGroupBox groupBox1;
        private NumericUpDown txt_percent;
        private Label label12;
        private Label label4;
        private Label label3;
        private TGMTcontrols.ColorGroupBox colorGroupBox3;
        private RadioButton rd_recognizeKnownOnly;
        private RadioButton rd_recognizeAll;
        private TGMTcontrols.ColorGroupBox colorGroupBox2;
        private Label label5;
        private Label label1;
        private TGMTcontrols.RoundedTextBox txt_secretKey;
        private TGMTcontrols.RoundedTextBox txt_email;
        private RadioButton rd_online;
        private RadioButton rd_offline;
        private TGMTcontrols.ColorGroupBox colorGroupBox1;
        private TGMTcontrols.DangerButton btn_delete;
        private TGMTcontrols.DefaultButton btn_edit;
        private ListView listView1;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        /// <summary>
        /// Row index of the selected camera, kept in step by listView1_SelectedIndexChanged; -1
        /// means no row is selected, which is also when btn_edit is disabled.
        /// </summary>
        private int _cameraIdx = -1;
        private TGMTcontrols.GradientPanel gradientPanel1;
        private TabPage tabPage3;
        private TGMTcontrols.RoundedTextBox txt_secret;
        private Label label2;
        private TGMTcontrols.RoundedTextBox txt_postEmail;
        private TGMTcontrols.RoundedTextBox txt_urlAPI;
        private Label label13;
        private Label label17;
        private ColumnHeader columnHeader2;
        private TGMTcontrols.RoundedTextBox txt_url;
        private TabPage tabPage5;
        private TGMTcontrols.ColorGroupBox colorGroupBox4;
        private TGMTcontrols.RoundedTextBox txt_title;
        private Label label18;
        private TGMTcontrols.RoundedTextBox txt_numResult;
        private Label label19;
        private CheckBox chk_drawOutput;
        private TGMTcontrols.ColorGroupBox colorGroupBox5;
        private TabPage tabPage6;
        private TGMTcontrols.ColorGroupBox groupBox3;
        private Label label15;
        private Label label10;
        private Label label11;
        private Label label20;
        private TGMTcontrols.NumericUpDown txt_minRectScore;
        private TGMTcontrols.RoundedTextBox txt_delay;
        private CheckBox chk_checkOcclusion;
        private TGMTcontrols.RoundedTextBox txt_thickness;
        private Label label21;
        private Label label22;
        private TGMTcontrols.RoundedTextBox txt_minFaceSize;
        private Label label23;
        private TGMTcontrols.ColorGroupBox colorGroupBox7;
        private RadioButton rd_modeManual;
        private RadioButton rd_modeAuto;
        private ComboBox cb_hotkey;
        private TGMTcontrols.ColorGroupBox groupBox2;
        private CheckBox chk_enableVoice;
        private CheckBox chk_enablePostRequest;
        private CheckBox chk_playSoundSuccess;
        private TGMTcontrols.ColorGroupBox colorGroupBox6;
        private TGMTcontrols.BrowseDir txt_imageDir;
        private Label label8;
        private Label label14;
        private NumericUpDown num_session;
        private Label label7;
        private Label label9;

        public FormOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the form on the first call and returns that same object on every call after it.
        /// </summary>
        public static FormOption GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FormOption();
            }

            return m_instance;
        }

        /// <summary>
        /// Load runs before Shown, so the combo already holds its items when FormOption_Shown
        /// searches it for the saved hotkey.
        /// </summary>
        private void FormOption_Load(object sender, EventArgs e)
        {
            // Generate F hotkey
            cb_hotkey.Items.Clear();
            // F1 through F12 are consecutive values in Keys, so the loop adds twelve names, "F1"
            // to "F12", in order.
            for (int i = (int)Keys.F1; i <= (int)Keys.F12; i++)
            {
                cb_hotkey.Items.Add(((Keys)i).ToString());
            }
        }

        /// <summary>
        /// Copies the current Program settings into the controls each time the form is shown, and
        /// sets the dependent Enabled states from those values rather than from the designer
        /// defaults.
        /// </summary>
        private void FormOption_Shown(object sender, EventArgs e)
        {
            txt_title.Text = Program.title;
            txt_numResult.Text = Program.numResult.ToString();
            chk_drawOutput.Checked = Program.drawOutput;
            txt_thickness.Text = Program.thickness.ToString();
            txt_thickness.Enabled = Program.drawOutput;
            txt_url.Text = Program.url;
            txt_email.Text = Program.emailCloud;
            txt_secretKey.Text = Program.secretKey;
            // One chained assignment both checks rd_online and enables or disables the three cloud
            // fields, all from Program.enableCloud.
            rd_online.Checked = txt_url.Enabled = txt_email.Enabled = txt_secretKey.Enabled = Program.enableCloud;

            // select detect mode          
            if (Program.detectMode == DetectMode.auto)
            {
                rd_modeAuto.Checked = true;
            }
            else
            {
                rd_modeManual.Checked = true;
            }
            // The hotkey picker is usable only in manual mode; rd_modeAuto_CheckedChanged keeps
            // this in step after the form is shown.
            cb_hotkey.Enabled = Program.detectMode == DetectMode.manual;

            // load cb_hotkey
            for (int i = 0; i < cb_hotkey.Items.Count; i++)
            {
                // Matches by key name, so Keys.F5 matches the item "F5"; if no item matches,
                // SelectedIndex is left as it was.
                if (cb_hotkey.Items[i].ToString() == Program.hotKey.ToString())
                {
                    cb_hotkey.SelectedIndex = i;
                    break;
                }
            }


            // Rebuilds the camera table from Program before the remaining fields are filled.
            LoadInput();

            if (Program.autoAddNew)
            {
                rd_recognizeAll.Checked = true;
            }
            else
            {
                rd_recognizeKnownOnly.Checked = true;
            }

            txt_percent.Text = Program.percent.ToString();
            num_session.Text = Program.session.ToString();
            txt_imageDir.Text = Program.saveDir;
            chk_playSoundSuccess.Checked = Program.playSoundSuccess;
            chk_enableVoice.Checked = Program.enableVoice;
            txt_delay.Text = Program.delay.ToString();
            // Set on the custom numeric control, whose designer range is 0.1 to 0.9.
            txt_minRectScore.Value = Program.minRectScore;
            txt_minFaceSize.Text = Program.minFaceSize.ToString();
            chk_checkOcclusion.Checked = Program.checkOcclusion;
            chk_enablePostRequest.Checked = Program.enablePOSTrequest;
            txt_urlAPI.Text = Program.postURL;
            txt_postEmail.Text = Program.postEmail;
            txt_secret.Text = Program.postSecret;
            return;
        }

        /// <summary>
        /// Thickness only applies when output drawing is on, so the box's Enabled state follows the
        /// checkbox.
        /// </summary>
        private void chk_drawOutput_CheckedChanged(object sender, EventArgs e)
        {
            txt_thickness.Enabled = chk_drawOutput.Checked;
        }

        /// <summary>
        /// Every validation returns early on failure, so no Program field or ini key changes unless
        /// all checks pass.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // save cloud face reg
            string url = txt_url.Text.Trim();
            string email = txt_email.Text.Trim();
            string key = txt_secretKey.Text.Trim();

            // Email and secret key are required only when Online is selected; in offline mode
            // their trimmed text is still saved below.
            if (rd_online.Checked)
            {
                if (!TGMTutil.IsValidEmail(email))
                {
                    MessageBox.Show("Email không hợp lệ.",
                                  "Lỗi",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrEmpty(key))
                {
                    MessageBox.Show("Secret Key không được để trống.",
                                  "Lỗi",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error);
                    return;
                }
            }

            // Checks the four free-text numeric boxes, so the int.Parse calls on them below cannot
            // throw; text such as "12a" fails here and shows the error box.
            foreach (Control box in new Control[] { txt_thickness, txt_delay, txt_numResult, txt_minFaceSize })
            {
                if (!int.TryParse(box.Text, out _))
                {
                    MessageBox.Show("Vui lòng nhập số hợp lệ.",
                                  "Lỗi",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error);
                    return;
                }
            }

            // output thickness
            Program.drawOutput = chk_drawOutput.Checked;
            // Each setting follows one pattern: assign the Program field, then persist it under
            // its ini key.
            TGMTini.GetInstance().SaveValue("drawOutput", Program.drawOutput);
            Program.thickness = int.Parse(txt_thickness.Text);
            TGMTini.GetInstance().SaveValue("thickness", Program.thickness);
            // save detect mode
            Program.detectMode = this.rd_modeAuto.Checked ? DetectMode.auto : DetectMode.manual;
            TGMTini.GetInstance().SaveValue("detectMode", Program.detectMode);

            // save hotKey
            Program.hotKey = (Keys)Enum.Parse(typeof(Keys), this.cb_hotkey.SelectedItem.ToString());
            // The hotkey is stored as its integer Keys value, not as the name shown in the combo.
            TGMTini.GetInstance().SaveValue("hotKey", (int)Program.hotKey);

            Program.autoAddNew = rd_recognizeAll.Checked;
            TGMTini.GetInstance().SaveValue("autoAddNew", Program.autoAddNew);

            Program.enableCloud = rd_online.Checked;
            TGMTini.GetInstance().SaveValue("enableCloud", Program.enableCloud);

            Program.url = url;
            TGMTini.GetInstance().SaveValue("url", Program.url);

            Program.emailCloud = email;
            TGMTini.GetInstance().SaveValue("emailCloud", Program.emailCloud);

            Program.secretKey = key;
            TGMTini.GetInstance().SaveValue("secretKey", Program.secretKey);

            
            Program.delay = int.Parse(txt_delay.Text);
            TGMTini.GetInstance().SaveValue("delay", Program.delay);


            // save image save dir
            Program.saveDir = txt_imageDir.Text;
            // The ini key is "imageDir" even though the Program field is saveDir.
            TGMTini.GetInstance().SaveValue("imageDir", Program.saveDir);

            // track information
            Program.session = int.Parse(num_session.Text);
            TGMTini.GetInstance().SaveValue("session", Program.session);

            // enable playAudio welcome to screen
            Program.enableVoice = chk_enableVoice.Checked;
            TGMTini.GetInstance().SaveValue("enableVoice", Program.enableVoice);

            // face reg percent
            Program.percent = int.Parse(txt_percent.Text);
            // Percent and session are read from NumericUpDown text and are not part of the
            // validation loop above.
            TGMTini.GetInstance().SaveValue("percent", Program.percent);

            // check playsound success
            Program.playSoundSuccess = chk_playSoundSuccess.Checked;
            TGMTini.GetInstance().SaveValue("playSoundSuccess", Program.playSoundSuccess);

            // post request
            Program.enablePOSTrequest = chk_enablePostRequest.Checked;
            Program.postURL = txt_urlAPI.Text.Trim();
            Program.postEmail = txt_postEmail.Text.Trim();
            Program.postSecret = txt_secret.Text.Trim();
            TGMTini.GetInstance().SaveValue("enablePOSTrequest", Program.enablePOSTrequest);
            TGMTini.GetInstance().SaveValue("postURL", Program.postURL);
            TGMTini.GetInstance().SaveValue("postEmail", Program.postEmail);
            TGMTini.GetInstance().SaveValue("postSecret", Program.postSecret);
            
            // save camera
            SaveCamera();

            // title
            Program.title = txt_title.Text;
            TGMTini.GetInstance().SaveValue("title", Program.title);

            //numResult
            Program.numResult = int.Parse(txt_numResult.Text);
            TGMTini.GetInstance().SaveValue("numResult", Program.numResult);

            //min rect score
            Program.minRectScore = (float)txt_minRectScore.Value;
            TGMTini.GetInstance().SaveValue("minRectScore", Program.minRectScore);

            // check occlusion
            Program.checkOcclusion = chk_checkOcclusion.Checked;
            TGMTini.GetInstance().SaveValue("checkOcclusion", Program.checkOcclusion);

            Program.minFaceSize = int.Parse(txt_minFaceSize.Text);
            TGMTini.GetInstance().SaveValue("minFaceSize", Program.minFaceSize);
            
            // Setting DialogResult before Close lets a caller that used ShowDialog see OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Both radio handlers compute the same value from rd_online, so whichever one fires during
        /// a toggle leaves the cloud fields enabled exactly when Online is selected.
        /// </summary>
        private void rd_offline_CheckedChanged(object sender, EventArgs e)
        {
            // Update other params
            txt_url.Enabled = txt_email.Enabled = txt_secretKey.Enabled = rd_online.Checked;
            return;
        }

        private void rd_online_CheckedChanged(object sender, EventArgs e)
        {
            // Update other params
            txt_url.Enabled = txt_email.Enabled = txt_secretKey.Enabled = rd_online.Checked;
            return;
        }

        /* Camera Setting */
        private void btn_edit_Click(object sender, EventArgs e)
        {
            // Opens the camera popup for the row in _cameraIdx; the FormClosed hook reloads the
            // table afterwards so the popup's result appears.
            PopupCamera popup = new PopupCamera();
            popup.FormClosed += new FormClosedEventHandler(this.Popup_FormClosed);
            popup.ShowDialog(_cameraIdx);
            return;
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            int idx = listView1.SelectedIndices[0];
            if (idx < 0)
            {
                return;
            }

            DialogResult dialogResult = MessageBox.Show("Bạn có chắc muốn xóa camera này không?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult != DialogResult.Yes)
            {
                return;
            }

            // Removes the row and its Program.cameraConfigs entry at the same index, keeping table
            // row i and config i aligned, which SaveCamera relies on.
            listView1.Items.RemoveAt(idx);
            Program.cameraConfigs.RemoveAt(idx);
            // NUM_CAM is recomputed from the list so that LoadInput reads the right count next
            // time.
            Program.NUM_CAM = Program.cameraConfigs.Count;
            // Persists at once, so a deletion reaches the ini even if the dialog is then closed
            // without Save.
            SaveCamera();
        }

        /// <summary>
        /// Fills columns in a fixed order: index 0 holds only the Enable checkbox, 1 the one-based
        /// number, then name, type, source and resolution at indices 2 to 5; SaveCamera reads them
        /// back by those indices.
        /// </summary>
        private void LoadInput()
        {
            listView1.Items.Clear();
            // Clearing the items drops the selection, so editing stays disabled until a row is
            // picked again.
            btn_edit.Enabled = false;
            for (int i = 0; i < Program.NUM_CAM; i++)
            {
                CameraConfig camConf = Program.cameraConfigs[i];
                ListViewItem item = new ListViewItem("");
                item.Checked = camConf.enable;
                // The shown number is one-based: config index 0 appears as "1".
                item.SubItems.Add(String.Format("{0}", i + 1));
                item.SubItems.Add(camConf.name);
                item.SubItems.Add(camConf.cameraType);

                item.SubItems.Add(camConf.source);
                item.SubItems.Add(camConf.resolution);


                listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// Writes one block of ini keys per table row, each prefixed camera_{i}, and then the row
        /// total as num_camera.
        /// </summary>
        public void SaveCamera()
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem item = listView1.Items[i];
                bool enable = true;
                // The first row is saved as enabled whatever its checkbox shows; only rows from
                // index 1 on take their checked state.
                if (i == 0)
                {
                    enable = true;
                }
                else
                {
                    enable = item.Checked;
                }
                string name = item.SubItems[2].Text;
                string cameraType = item.SubItems[3].Text;
                string source = item.SubItems[4].Text;
                string resolution = item.SubItems[5].Text;
                // Splits the resolution at spaces: "1280x720 (30)" gives input size "1280x720",
                // and fps "30" once the parentheses are stripped; with no space, fps stays empty.
                string[] resolutions = resolution.Split(' ');
                string input_size = resolutions[0];
                string fps = "";
                if (resolutions.Length > 1)
                {
                    fps = resolutions[1].Replace("(", "").Replace(")", "");
                }


                // Only the enable flag is written back into Program.cameraConfigs; name, type,
                // source and resolution go to the ini alone.
                Program.cameraConfigs[i].enable = enable;
                TGMTini.GetInstance().SaveValue(String.Format("camera_{0}_enable", i), enable);
                TGMTini.GetInstance().SaveValue(String.Format("camera_{0}_name", i), name);
                TGMTini.GetInstance().SaveValue(String.Format("camera_{0}_type", i), cameraType);
                // The source is stored under the bare key camera_{i}, with no suffix.
                TGMTini.GetInstance().SaveValue(String.Format("camera_{0}", i), source);
                TGMTini.GetInstance().SaveValue(String.Format("camera_{0}_resolution", i), resolution);
                TGMTini.GetInstance().SaveValue(String.Format("camera_{0}_input_size", i), input_size);
                TGMTini.GetInstance().SaveValue(String.Format("camera_{0}_fps", i), fps);
            }

            // Counts table rows, so after a delete this matches the shortened list.
            TGMTini.GetInstance().SaveValue("num_camera", listView1.Items.Count);
        }

        /// <summary>
        /// Reloads from Program.cameraConfigs whenever a camera popup closes, whether it was opened
        /// by the button or by a double-click.
        /// </summary>
        void Popup_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.LoadInput();
        }

        /// <summary>
        /// Opens the popup for the clicked row directly, without going through _cameraIdx.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            int idx = listView1.SelectedIndices[0];
            PopupCamera popup = new PopupCamera();
            popup.FormClosed += new FormClosedEventHandler(this.Popup_FormClosed);
            popup.ShowDialog(idx);
            return;
        }

        /// <summary>
        /// MultiSelect is off, so index 0 of SelectedIndices is the single selected row.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
            {
                btn_edit.Enabled = false;
                _cameraIdx = -1;
                return;
            }
            btn_edit.Enabled = true;

            _cameraIdx = listView1.SelectedIndices[0];
            
            return;
        }

        /// <summary>
        /// Wired only to rd_modeAuto, but CheckedChanged fires on both checking and unchecking, so
        /// it covers a switch in either direction.
        /// </summary>
        private void rd_modeAuto_CheckedChanged(object sender, EventArgs e)
        {
            cb_hotkey.Enabled = rd_modeManual.Checked;
            return;
        }

        /// <summary>
        /// When disposing from code, releases the component container holding the timers, then lets
        /// the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five tabs and their controls, and wires the control and form event handlers,
        /// including Load and Shown. It also fixes the listView column order that LoadInput and
        /// SaveCamera index by. The input ranges are set here: percent from 70 to 100, session from
        /// 2 to 1000 with 10 as the default, and minRectScore from 0.1 to 0.9 in steps of 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            components = (IContainer)new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormOption));
            timerClear = new Timer(components);
            timerSound = new Timer(components);
            verticalTab1 = new TGMTcontrols.VerticalTab();
            tabPage5 = new TabPage();
            colorGroupBox4 = new TGMTcontrols.ColorGroupBox();
            label22 = new Label();
            label21 = new Label();
            txt_thickness = new TGMTcontrols.RoundedTextBox();
            txt_title = new TGMTcontrols.RoundedTextBox();
            label18 = new Label();
            txt_numResult = new TGMTcontrols.RoundedTextBox();
            label19 = new Label();
            chk_drawOutput = new CheckBox();
            tabPage1 = new TabPage();
            groupBox1 = new TGMTcontrols.ColorGroupBox();
            txt_percent = new NumericUpDown();
            label12 = new Label();
            label4 = new Label();
            label3 = new Label();
            colorGroupBox3 = new TGMTcontrols.ColorGroupBox();
            rd_recognizeKnownOnly = new RadioButton();
            rd_recognizeAll = new RadioButton();
            colorGroupBox2 = new TGMTcontrols.ColorGroupBox();
            txt_url = new TGMTcontrols.RoundedTextBox();
            label5 = new Label();
            label1 = new Label();
            txt_secretKey = new TGMTcontrols.RoundedTextBox();
            txt_email = new TGMTcontrols.RoundedTextBox();
            rd_online = new RadioButton();
            rd_offline = new RadioButton();
            colorGroupBox7 = new TGMTcontrols.ColorGroupBox();
            cb_hotkey = new ComboBox();
            rd_modeManual = new RadioButton();
            rd_modeAuto = new RadioButton();
            tabPage2 = new TabPage();
            colorGroupBox1 = new TGMTcontrols.ColorGroupBox();
            btn_delete = new TGMTcontrols.DangerButton();
            btn_edit = new TGMTcontrols.DefaultButton();
            listView1 = new ListView();
            columnHeader6 = new ColumnHeader();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            tabPage3 = new TabPage();
            colorGroupBox5 = new TGMTcontrols.ColorGroupBox();
            txt_secret = new TGMTcontrols.RoundedTextBox();
            label17 = new Label();
            label13 = new Label();
            txt_urlAPI = new TGMTcontrols.RoundedTextBox();
            txt_postEmail = new TGMTcontrols.RoundedTextBox();
            label2 = new Label();
            tabPage6 = new TabPage();
            groupBox3 = new TGMTcontrols.ColorGroupBox();
            txt_minFaceSize = new TGMTcontrols.RoundedTextBox();
            label23 = new Label();
            chk_checkOcclusion = new CheckBox();
            txt_delay = new TGMTcontrols.RoundedTextBox();
            txt_minRectScore = new TGMTcontrols.NumericUpDown();
            label20 = new Label();
            label15 = new Label();
            label10 = new Label();
            label11 = new Label();
            gradientPanel1 = new TGMTcontrols.GradientPanel();
            btn_save = new TGMTcontrols.DefaultButton();
            groupBox2 = new TGMTcontrols.ColorGroupBox();
            chk_enableVoice = new CheckBox();
            chk_enablePostRequest = new CheckBox();
            chk_playSoundSuccess = new CheckBox();
            colorGroupBox6 = new TGMTcontrols.ColorGroupBox();
            txt_imageDir = new TGMTcontrols.BrowseDir();
            label8 = new Label();
            label14 = new Label();
            num_session = new NumericUpDown();
            label7 = new Label();
            label9 = new Label();
            ((Control)verticalTab1).SuspendLayout();
            ((Control)tabPage5).SuspendLayout();
            ((Control)colorGroupBox4).SuspendLayout();
            ((Control)tabPage1).SuspendLayout();
            ((Control)groupBox1).SuspendLayout();
            ((ISupportInitialize)txt_percent).BeginInit();
            ((Control)colorGroupBox3).SuspendLayout();
            ((Control)colorGroupBox2).SuspendLayout();
            ((Control)colorGroupBox7).SuspendLayout();
            ((Control)tabPage2).SuspendLayout();
            ((Control)colorGroupBox1).SuspendLayout();
            ((Control)tabPage3).SuspendLayout();
            ((Control)colorGroupBox5).SuspendLayout();
            ((Control)tabPage6).SuspendLayout();
            ((Control)groupBox3).SuspendLayout();
            ((Control)gradientPanel1).SuspendLayout();
            ((Control)groupBox2).SuspendLayout();
            ((Control)colorGroupBox6).SuspendLayout();
            ((ISupportInitialize)num_session).BeginInit();
            SuspendLayout();
            timerClear.Interval = 1000;
            timerSound.Interval = 1500;
            ((TabControl)verticalTab1).Alignment = TabAlignment.Left;
            ((Control)verticalTab1).Controls.Add((Control)tabPage5);
            ((Control)verticalTab1).Controls.Add((Control)tabPage1);
            ((Control)verticalTab1).Controls.Add((Control)tabPage2);
            ((Control)verticalTab1).Controls.Add((Control)tabPage3);
            ((Control)verticalTab1).Controls.Add((Control)tabPage6);
            ((Control)verticalTab1).Dock = DockStyle.Fill;
            ((TabControl)verticalTab1).DrawMode = TabDrawMode.OwnerDrawFixed;
            ((Control)verticalTab1).Font = new Font("Segoe UI", 11f);
            verticalTab1.Icons.Add((TGMTcontrols.TabImage)componentResourceManager.GetObject("verticalTab1.Icons"));
            verticalTab1.Icons.Add((TGMTcontrols.TabImage)componentResourceManager.GetObject("verticalTab1.Icons1"));
            verticalTab1.Icons.Add((TGMTcontrols.TabImage)componentResourceManager.GetObject("verticalTab1.Icons2"));
            verticalTab1.Icons.Add((TGMTcontrols.TabImage)componentResourceManager.GetObject("verticalTab1.Icons3"));
            verticalTab1.Icons.Add((TGMTcontrols.TabImage)componentResourceManager.GetObject("verticalTab1.Icons4"));
            verticalTab1.ImageLocation = new Point(0, 0);
            verticalTab1.ImageSize = new Size(22, 22);
            ((TabControl)verticalTab1).ItemSize = new Size(42, 200);
            ((Control)verticalTab1).Location = new Point(0, 0);
            ((TabControl)verticalTab1).Multiline = true;
            ((Control)verticalTab1).Name = "verticalTab1";
            ((TabControl)verticalTab1).SelectedIndex = 0;
            ((Control)verticalTab1).Size = new Size(987, 479);
            ((TabControl)verticalTab1).SizeMode = TabSizeMode.Fixed;
            ((Control)verticalTab1).TabIndex = 22;
            tabPage5.BackColor = Color.FromArgb(232, 240, 250);
            ((Control)tabPage5).Controls.Add((Control)colorGroupBox4);
            tabPage5.Location = new Point(204, 4);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new Padding(3);
            tabPage5.Size = new Size(779, 503);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Cài đặt chung";
            ((Control)colorGroupBox4).BackColor = Color.FromArgb(232, 240, 250);
            colorGroupBox4.BorderColor = Color.FromArgb(92, 133, 200);
            colorGroupBox4.BorderThickness = 3;
            colorGroupBox4.Checked = true;
            ((Control)colorGroupBox4).Controls.Add((Control)label22);
            ((Control)colorGroupBox4).Controls.Add((Control)label21);
            ((Control)colorGroupBox4).Controls.Add((Control)txt_thickness);
            ((Control)colorGroupBox4).Controls.Add((Control)txt_title);
            ((Control)colorGroupBox4).Controls.Add((Control)label18);
            ((Control)colorGroupBox4).Controls.Add((Control)txt_numResult);
            ((Control)colorGroupBox4).Controls.Add((Control)label19);
            ((Control)colorGroupBox4).Controls.Add((Control)chk_drawOutput);
            ((Control)colorGroupBox4).Dock = DockStyle.Top;
            ((Control)colorGroupBox4).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)colorGroupBox4).ForeColor = Color.FromArgb(21, 66, 139);
            colorGroupBox4.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)colorGroupBox4).Location = new Point(3, 3);
            ((Control)colorGroupBox4).Margin = new Padding(8, 10, 8, 8);
            ((Control)colorGroupBox4).Name = "colorGroupBox4";
            colorGroupBox4.Radius = 8;
            colorGroupBox4.ShowCheckbox = false;
            ((Control)colorGroupBox4).Size = new Size(773, 151);
            ((Control)colorGroupBox4).TabIndex = 75;
            ((GroupBox)colorGroupBox4).TabStop = false;
            ((Control)colorGroupBox4).Text = "Hiển thị";
            label22.AutoSize = true;
            label22.Font = new Font("Segoe UI", 11f);
            label22.ForeColor = Color.FromArgb(21, 66, 139);
            label22.Location = new Point(316, 108);
            label22.Name = "label22";
            label22.Size = new Size(71, 20);
            label22.TabIndex = 67;
            label22.Text = "Thickness";
            label21.AutoSize = true;
            label21.Font = new Font("Segoe UI", 11f);
            label21.ForeColor = Color.FromArgb(21, 66, 139);
            label21.Location = new Point(454, 107);
            label21.Name = "label21";
            label21.Size = new Size(25, 20);
            label21.TabIndex = 66;
            label21.Text = "px";
            ((Control)txt_thickness).BackColor = Color.Transparent;
            txt_thickness.BackgroundColor = Color.White;
            txt_thickness.BorderColor = Color.FromArgb(92, 133, 200);
            txt_thickness.Button.Active1 = Color.DodgerBlue;
            txt_thickness.Button.Active2 = Color.DeepSkyBlue;
            txt_thickness.Button.DialogResult = DialogResult.OK;
            txt_thickness.Button.Icon = (Image)null;
            txt_thickness.Button.ImageLocation = new Point(0, 0);
            txt_thickness.Button.ImageSize = new Size(0, 0);
            txt_thickness.Button.Inactive1 = Color.DeepSkyBlue;
            txt_thickness.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_thickness.Button).Location = new Point(0, 0);
            ((Control)txt_thickness.Button).Name = "";
            txt_thickness.Button.Radius = 0;
            txt_thickness.Button.Stroke = 0;
            txt_thickness.Button.StrokeColor = Color.Gray;
            ((Control)txt_thickness.Button).TabIndex = 1;
            txt_thickness.Button.Transparency = false;
            ((Control)txt_thickness.Button).Visible = false;
            ((Control)txt_thickness).Font = new Font("Segoe UI", 11f);
            ((Control)txt_thickness).ForeColor = SystemColors.WindowText;
            ((Control)txt_thickness).Location = new Point(388, 103);
            txt_thickness.Multiline = false;
            ((Control)txt_thickness).Name = "txt_thickness";
            txt_thickness.NumberOnly = true;
            ((Control)txt_thickness).Padding = new Padding(5);
            txt_thickness.Radius = 4;
            ((Control)txt_thickness).Size = new Size(60, 30);
            ((Control)txt_thickness).TabIndex = 65;
            ((Control)txt_thickness).TabStop = false;
            ((Control)txt_thickness).Text = "6";
            txt_thickness.TextAlign = HorizontalAlignment.Right;
            ((Control)txt_title).BackColor = Color.Transparent;
            txt_title.BackgroundColor = Color.White;
            txt_title.BorderColor = Color.FromArgb(92, 133, 200);
            txt_title.Button.Active1 = Color.DodgerBlue;
            txt_title.Button.Active2 = Color.DeepSkyBlue;
            txt_title.Button.DialogResult = DialogResult.OK;
            txt_title.Button.Icon = (Image)null;
            txt_title.Button.ImageLocation = new Point(0, 0);
            txt_title.Button.ImageSize = new Size(0, 0);
            txt_title.Button.Inactive1 = Color.DeepSkyBlue;
            txt_title.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_title.Button).Location = new Point(0, 0);
            ((Control)txt_title.Button).Name = "";
            txt_title.Button.Radius = 0;
            txt_title.Button.Stroke = 0;
            txt_title.Button.StrokeColor = Color.Gray;
            ((Control)txt_title.Button).TabIndex = 1;
            txt_title.Button.Transparency = false;
            ((Control)txt_title.Button).Visible = false;
            ((Control)txt_title).Font = new Font("Segoe UI", 11f);
            ((Control)txt_title).ForeColor = SystemColors.WindowText;
            ((Control)txt_title).Location = new Point(184, 29);
            txt_title.Multiline = false;
            ((Control)txt_title).Name = "txt_title";
            txt_title.NumberOnly = false;
            ((Control)txt_title).Padding = new Padding(5);
            txt_title.Radius = 4;
            ((Control)txt_title).Size = new Size(419, 30);
            ((Control)txt_title).TabIndex = 64;
            ((Control)txt_title).TabStop = false;
            txt_title.TextAlign = HorizontalAlignment.Left;
            label18.AutoSize = true;
            label18.Font = new Font("Segoe UI", 11f);
            label18.ForeColor = Color.FromArgb(21, 66, 139);
            label18.Location = new Point(22, 33);
            label18.Name = "label18";
            label18.Size = new Size(133, 20);
            label18.TabIndex = 63;
            label18.Text = "Tiêu đề phần mềm";
            ((Control)txt_numResult).BackColor = Color.Transparent;
            txt_numResult.BackgroundColor = Color.White;
            txt_numResult.BorderColor = Color.FromArgb(92, 133, 200);
            txt_numResult.Button.Active1 = Color.DodgerBlue;
            txt_numResult.Button.Active2 = Color.DeepSkyBlue;
            txt_numResult.Button.DialogResult = DialogResult.OK;
            txt_numResult.Button.Icon = (Image)null;
            txt_numResult.Button.ImageLocation = new Point(0, 0);
            txt_numResult.Button.ImageSize = new Size(0, 0);
            txt_numResult.Button.Inactive1 = Color.DeepSkyBlue;
            txt_numResult.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_numResult.Button).Location = new Point(0, 0);
            ((Control)txt_numResult.Button).Name = "";
            txt_numResult.Button.Radius = 0;
            txt_numResult.Button.Stroke = 0;
            txt_numResult.Button.StrokeColor = Color.Gray;
            ((Control)txt_numResult.Button).TabIndex = 1;
            txt_numResult.Button.Transparency = false;
            ((Control)txt_numResult.Button).Visible = false;
            ((Control)txt_numResult).Font = new Font("Segoe UI", 11f);
            ((Control)txt_numResult).ForeColor = SystemColors.WindowText;
            ((Control)txt_numResult).Location = new Point(184, 67);
            txt_numResult.Multiline = false;
            ((Control)txt_numResult).Name = "txt_numResult";
            txt_numResult.NumberOnly = true;
            ((Control)txt_numResult).Padding = new Padding(5);
            txt_numResult.Radius = 4;
            ((Control)txt_numResult).Size = new Size(60, 30);
            ((Control)txt_numResult).TabIndex = 62;
            ((Control)txt_numResult).TabStop = false;
            ((Control)txt_numResult).Text = "50";
            txt_numResult.TextAlign = HorizontalAlignment.Right;
            label19.AutoSize = true;
            label19.Font = new Font("Segoe UI", 11f);
            label19.ForeColor = Color.FromArgb(21, 66, 139);
            label19.Location = new Point(22, 71);
            label19.Name = "label19";
            label19.Size = new Size(156, 20);
            label19.TabIndex = 61;
            label19.Text = "Số lượng item kết quả";
            chk_drawOutput.AutoSize = true;
            chk_drawOutput.Font = new Font("Segoe UI", 11f);
            chk_drawOutput.ForeColor = Color.FromArgb(21, 66, 139);
            chk_drawOutput.Location = new Point(25, 107);
            chk_drawOutput.Name = "chk_drawOutput";
            chk_drawOutput.Size = new Size(249, 24);
            chk_drawOutput.TabIndex = 60;
            chk_drawOutput.Text = "Vẽ khuôn mặt lên file ảnh kết quả";
            chk_drawOutput.UseVisualStyleBackColor = true;
            chk_drawOutput.CheckedChanged += new EventHandler(chk_drawOutput_CheckedChanged);
            tabPage1.BackColor = Color.FromArgb(232, 240, 250);
            ((Control)tabPage1).Controls.Add((Control)groupBox1);
            ((Control)tabPage1).Controls.Add((Control)colorGroupBox3);
            ((Control)tabPage1).Controls.Add((Control)colorGroupBox2);
            ((Control)tabPage1).Controls.Add((Control)colorGroupBox7);
            tabPage1.Location = new Point(204, 4);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(779, 471);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Nhận diện";
            ((Control)groupBox1).BackColor = Color.FromArgb(232, 240, 250);
            groupBox1.BorderColor = Color.FromArgb(92, 133, 200);
            groupBox1.BorderThickness = 3;
            groupBox1.Checked = false;
            ((Control)groupBox1).Controls.Add((Control)txt_percent);
            ((Control)groupBox1).Controls.Add((Control)label12);
            ((Control)groupBox1).Controls.Add((Control)label4);
            ((Control)groupBox1).Controls.Add((Control)label3);
            ((Control)groupBox1).Dock = DockStyle.Top;
            ((Control)groupBox1).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)groupBox1).ForeColor = Color.FromArgb(21, 66, 139);
            groupBox1.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)groupBox1).Location = new Point(3, 377);
            ((Control)groupBox1).Margin = new Padding(8, 14, 8, 8);
            ((Control)groupBox1).Name = "groupBox1";
            ((Control)groupBox1).Padding = new Padding(4);
            groupBox1.Radius = 8;
            groupBox1.ShowCheckbox = false;
            ((Control)groupBox1).Size = new Size(773, 89);
            ((Control)groupBox1).TabIndex = 85;
            ((GroupBox)groupBox1).TabStop = false;
            ((Control)groupBox1).Text = "So sánh khuôn mặt";
            txt_percent.Font = new Font("Segoe UI", 11f);
            txt_percent.Location = new Point(426, 31);
            txt_percent.Minimum = new Decimal(new int[4]
            {
                70,
                0,
                0,
                0
            });
            txt_percent.Name = "txt_percent";
            txt_percent.Size = new Size(87, 27);
            txt_percent.TabIndex = 86;
            txt_percent.TextAlign = HorizontalAlignment.Right;
            txt_percent.Value = new Decimal(new int[4]
            {
                70,
                0,
                0,
                0
            });
            label12.AutoSize = true;
            label12.Font = new Font("Segoe UI", 11f, FontStyle.Italic);
            label12.ForeColor = Color.FromArgb(21, 66, 139);
            label12.Location = new Point(573, 35);
            label12.Margin = new Padding(4, 0, 4, 0);
            label12.Name = "label12";
            label12.Size = new Size(111, 20);
            label12.TabIndex = 85;
            label12.Text = "(mặc định 70%)";
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            label4.ForeColor = Color.FromArgb(21, 66, 139);
            label4.Location = new Point(515, 32);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(24, 21);
            label4.TabIndex = 67;
            label4.Text = "%";
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 11f);
            label3.ForeColor = Color.FromArgb(21, 66, 139);
            label3.Location = new Point(20, 34);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(403, 20);
            label3.TabIndex = 66;
            label3.Text = "2 khuôn mặt được xem là giống khi tỷ lệ lớn hơn hoặc bằng";
            ((Control)colorGroupBox3).BackColor = Color.FromArgb(232, 240, 250);
            colorGroupBox3.BorderColor = Color.FromArgb(92, 133, 200);
            colorGroupBox3.BorderThickness = 3;
            colorGroupBox3.Checked = false;
            ((Control)colorGroupBox3).Controls.Add((Control)rd_recognizeKnownOnly);
            ((Control)colorGroupBox3).Controls.Add((Control)rd_recognizeAll);
            ((Control)colorGroupBox3).Dock = DockStyle.Top;
            ((Control)colorGroupBox3).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)colorGroupBox3).ForeColor = Color.FromArgb(21, 66, 139);
            colorGroupBox3.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)colorGroupBox3).Location = new Point(3, 271);
            ((Control)colorGroupBox3).Margin = new Padding(8, 14, 8, 8);
            ((Control)colorGroupBox3).Name = "colorGroupBox3";
            
            ((Control)colorGroupBox3).Padding = new Padding(4);
            colorGroupBox3.Radius = 8;
            colorGroupBox3.ShowCheckbox = false;
            ((Control)colorGroupBox3).Size = new Size(773, 106);
            ((Control)colorGroupBox3).TabIndex = 83;
            ((GroupBox)colorGroupBox3).TabStop = false;
            ((Control)colorGroupBox3).Text = "Nhận diện khách vãng lai";
            rd_recognizeKnownOnly.AutoSize = true;
            rd_recognizeKnownOnly.Font = new Font("Segoe UI", 11f);
            rd_recognizeKnownOnly.Location = new Point(24, 62);
            rd_recognizeKnownOnly.Name = "rd_recognizeKnownOnly";
            rd_recognizeKnownOnly.Size = new Size(301, 24);
            rd_recognizeKnownOnly.TabIndex = 82;
            rd_recognizeKnownOnly.Text = "Chỉ nhận diện khuôn mặt trong danh sách";
            rd_recognizeKnownOnly.UseVisualStyleBackColor = true;
            rd_recognizeAll.AutoSize = true;
            rd_recognizeAll.Checked = true;
            rd_recognizeAll.Font = new Font("Segoe UI", 11f);
            rd_recognizeAll.Location = new Point(25, 31);
            rd_recognizeAll.Name = "rd_recognizeAll";
            rd_recognizeAll.Size = new Size(450, 24);
            rd_recognizeAll.TabIndex = 81;
            rd_recognizeAll.TabStop = true;
            rd_recognizeAll.Text = "Nhận diện tất cả khuôn mặt (tự động cấp mã số cho người mới)";
            rd_recognizeAll.UseVisualStyleBackColor = true;
            ((Control)colorGroupBox2).BackColor = Color.FromArgb(232, 240, 250);
            colorGroupBox2.BorderColor = Color.FromArgb(92, 133, 200);
            colorGroupBox2.BorderThickness = 3;
            colorGroupBox2.Checked = false;
            ((Control)colorGroupBox2).Controls.Add((Control)txt_url);
            ((Control)colorGroupBox2).Controls.Add((Control)label5);
            ((Control)colorGroupBox2).Controls.Add((Control)label1);
            ((Control)colorGroupBox2).Controls.Add((Control)txt_secretKey);
            ((Control)colorGroupBox2).Controls.Add((Control)txt_email);
            ((Control)colorGroupBox2).Controls.Add((Control)rd_online);
            ((Control)colorGroupBox2).Controls.Add((Control)rd_offline);
            ((Control)colorGroupBox2).Dock = DockStyle.Top;
            ((Control)colorGroupBox2).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)colorGroupBox2).ForeColor = Color.FromArgb(21, 66, 139);
            colorGroupBox2.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)colorGroupBox2).Location = new Point(3, 109);
            ((Control)colorGroupBox2).Margin = new Padding(8, 14, 8, 8);
            ((Control)colorGroupBox2).Name = "colorGroupBox2";
            ((Control)colorGroupBox2).Padding = new Padding(4);
            colorGroupBox2.Radius = 8;
            colorGroupBox2.ShowCheckbox = false;
            ((Control)colorGroupBox2).Size = new Size(773, 162);
            ((Control)colorGroupBox2).TabIndex = 82;
            ((GroupBox)colorGroupBox2).TabStop = false;
            ((Control)colorGroupBox2).Text = "Face Bank (Cơ sở dữ liệu khuôn mặt)";
            ((Control)txt_url).BackColor = Color.Transparent;
            txt_url.BackgroundColor = Color.White;
            txt_url.BorderColor = Color.FromArgb(92, 133, 200);
            txt_url.Button.Active1 = Color.DodgerBlue;
            txt_url.Button.Active2 = Color.DeepSkyBlue;
            txt_url.Button.DialogResult = DialogResult.OK;
            txt_url.Button.Icon = (Image)null;
            txt_url.Button.ImageLocation = new Point(0, 0);
            txt_url.Button.ImageSize = new Size(22, 22);
            txt_url.Button.Inactive1 = Color.DeepSkyBlue;
            txt_url.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_url.Button).Location = new Point(0, 0);
            ((Control)txt_url.Button).Name = "";
            txt_url.Button.Radius = 0;
            txt_url.Button.Stroke = 0;
            txt_url.Button.StrokeColor = Color.Gray;
            ((Control)txt_url.Button).TabIndex = 1;
            txt_url.Button.Transparency = false;
            ((Control)txt_url.Button).Visible = false;
            ((Control)txt_url).Font = new Font("Segoe UI", 11f);
            ((Control)txt_url).ForeColor = SystemColors.WindowText;
            ((Control)txt_url).Location = new Point(102, 69);
            txt_url.Multiline = false;
            ((Control)txt_url).Name = "txt_url";
            txt_url.NumberOnly = false;
            ((Control)txt_url).Padding = new Padding(5);
            txt_url.Radius = 4;
            ((Control)txt_url).Size = new Size(590, 30);
            ((Control)txt_url).TabIndex = 87;
            ((Control)txt_url).TabStop = false;
            txt_url.TextAlign = HorizontalAlignment.Left;
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 11f);
            label5.ForeColor = Color.FromArgb(21, 66, 139);
            label5.Location = new Point(380, 111);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(76, 20);
            label5.TabIndex = 86;
            label5.Text = "Secret key";
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 11f);
            label1.ForeColor = Color.FromArgb(21, 66, 139);
            label1.Location = new Point(42, 111);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(46, 20);
            label1.TabIndex = 85;
            label1.Text = "Email";
            ((Control)txt_secretKey).BackColor = Color.Transparent;
            txt_secretKey.BackgroundColor = Color.White;
            txt_secretKey.BorderColor = Color.FromArgb(92, 133, 200);
            txt_secretKey.Button.Active1 = Color.DodgerBlue;
            txt_secretKey.Button.Active2 = Color.DeepSkyBlue;
            txt_secretKey.Button.DialogResult = DialogResult.OK;
            txt_secretKey.Button.Icon = (Image)null;
            txt_secretKey.Button.ImageLocation = new Point(0, 0);
            txt_secretKey.Button.ImageSize = new Size(22, 22);
            txt_secretKey.Button.Inactive1 = Color.DeepSkyBlue;
            txt_secretKey.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_secretKey.Button).Location = new Point(0, 0);
            ((Control)txt_secretKey.Button).Name = "";
            txt_secretKey.Button.Radius = 0;
            txt_secretKey.Button.Stroke = 0;
            txt_secretKey.Button.StrokeColor = Color.Gray;
            ((Control)txt_secretKey.Button).TabIndex = 1;
            txt_secretKey.Button.Transparency = false;
            ((Control)txt_secretKey.Button).Visible = false;
            ((Control)txt_secretKey).Font = new Font("Segoe UI", 11f);
            ((Control)txt_secretKey).ForeColor = SystemColors.WindowText;
            ((Control)txt_secretKey).Location = new Point(458, 105);
            txt_secretKey.Multiline = false;
            ((Control)txt_secretKey).Name = "txt_secretKey";
            txt_secretKey.NumberOnly = false;
            ((Control)txt_secretKey).Padding = new Padding(5);
            txt_secretKey.Radius = 4;
            ((Control)txt_secretKey).Size = new Size(234, 30);
            ((Control)txt_secretKey).TabIndex = 84;
            ((Control)txt_secretKey).TabStop = false;
            txt_secretKey.TextAlign = HorizontalAlignment.Left;
            ((Control)txt_email).BackColor = Color.Transparent;
            txt_email.BackgroundColor = Color.White;
            txt_email.BorderColor = Color.FromArgb(92, 133, 200);
            txt_email.Button.Active1 = Color.DodgerBlue;
            txt_email.Button.Active2 = Color.DeepSkyBlue;
            txt_email.Button.DialogResult = DialogResult.OK;
            txt_email.Button.Icon = (Image)null;
            txt_email.Button.ImageLocation = new Point(0, 0);
            txt_email.Button.ImageSize = new Size(22, 22);
            txt_email.Button.Inactive1 = Color.DeepSkyBlue;
            txt_email.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_email.Button).Location = new Point(0, 0);
            ((Control)txt_email.Button).Name = "";
            txt_email.Button.Radius = 0;
            txt_email.Button.Stroke = 0;
            txt_email.Button.StrokeColor = Color.Gray;
            ((Control)txt_email.Button).TabIndex = 1;
            txt_email.Button.Transparency = false;
            ((Control)txt_email.Button).Visible = false;
            ((Control)txt_email).Font = new Font("Segoe UI", 11f);
            ((Control)txt_email).ForeColor = SystemColors.WindowText;
            ((Control)txt_email).Location = new Point(102, 105);
            txt_email.Multiline = false;
            ((Control)txt_email).Name = "txt_email";
            txt_email.NumberOnly = false;
            ((Control)txt_email).Padding = new Padding(5);
            txt_email.Radius = 4;
            ((Control)txt_email).Size = new Size(271, 30);
            ((Control)txt_email).TabIndex = 83;
            ((Control)txt_email).TabStop = false;
            txt_email.TextAlign = HorizontalAlignment.Left;
            rd_online.AutoSize = true;
            rd_online.Font = new Font("Segoe UI", 11f);
            rd_online.Location = new Point(25, 72);
            rd_online.Name = "rd_online";
            rd_online.Size = new Size(70, 24);
            rd_online.TabIndex = 82;
            rd_online.Text = "Online";
            rd_online.UseVisualStyleBackColor = true;
            rd_online.CheckedChanged += new EventHandler(rd_online_CheckedChanged);
            rd_offline.AutoSize = true;
            rd_offline.Checked = true;
            rd_offline.Font = new Font("Segoe UI", 11f);
            rd_offline.Location = new Point(25, 33);
            rd_offline.Name = "rd_offline";
            rd_offline.Size = new Size(72, 24);
            rd_offline.TabIndex = 81;
            rd_offline.TabStop = true;
            rd_offline.Text = "Offline";
            rd_offline.UseVisualStyleBackColor = true;
            rd_offline.CheckedChanged += new EventHandler(rd_offline_CheckedChanged);
            ((Control)colorGroupBox7).BackColor = Color.FromArgb(232, 240, 250);
            colorGroupBox7.BorderColor = Color.FromArgb(92, 133, 200);
            colorGroupBox7.BorderThickness = 3;
            colorGroupBox7.Checked = false;
            ((Control)colorGroupBox7).Controls.Add((Control)cb_hotkey);
            ((Control)colorGroupBox7).Controls.Add((Control)rd_modeManual);
            ((Control)colorGroupBox7).Controls.Add((Control)rd_modeAuto);
            ((Control)colorGroupBox7).Dock = DockStyle.Top;
            ((Control)colorGroupBox7).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)colorGroupBox7).ForeColor = Color.FromArgb(21, 66, 139);
            colorGroupBox7.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)colorGroupBox7).Location = new Point(3, 3);
            ((Control)colorGroupBox7).Margin = new Padding(8, 14, 8, 8);
            ((Control)colorGroupBox7).Name = "colorGroupBox7";
            ((Control)colorGroupBox7).Padding = new Padding(4);
            colorGroupBox7.Radius = 8;
            colorGroupBox7.ShowCheckbox = false;
            ((Control)colorGroupBox7).Size = new Size(773, 106);
            ((Control)colorGroupBox7).TabIndex = 86;
            ((GroupBox)colorGroupBox7).TabStop = false;
            ((Control)colorGroupBox7).Text = "Chế độ nhận diện";
            cb_hotkey.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_hotkey.Font = new Font("Segoe UI", 11f);
            cb_hotkey.FormattingEnabled = true;
            cb_hotkey.Location = new Point(193, 59);
            cb_hotkey.Name = "cb_hotkey";
            cb_hotkey.Size = new Size(88, 28);
            cb_hotkey.TabIndex = 83;
            rd_modeManual.AutoSize = true;
            rd_modeManual.Font = new Font("Segoe UI", 11f);
            rd_modeManual.Location = new Point(24, 62);
            rd_modeManual.Name = "rd_modeManual";
            rd_modeManual.Size = new Size(163, 24);
            rd_modeManual.TabIndex = 82;
            rd_modeManual.Text = "Nhận diện khi ấn nút";
            rd_modeManual.UseVisualStyleBackColor = true;
            rd_modeAuto.AutoSize = true;
            rd_modeAuto.Checked = true;
            rd_modeAuto.Font = new Font("Segoe UI", 11f);
            rd_modeAuto.Location = new Point(25, 31);
            rd_modeAuto.Name = "rd_modeAuto";
            rd_modeAuto.Size = new Size(152, 24);
            rd_modeAuto.TabIndex = 81;
            rd_modeAuto.TabStop = true;
            rd_modeAuto.Text = "Nhận diện tự động";
            rd_modeAuto.UseVisualStyleBackColor = true;
            rd_modeAuto.CheckedChanged += new EventHandler(rd_modeAuto_CheckedChanged);
            tabPage2.BackColor = Color.FromArgb(232, 240, 250);
            ((Control)tabPage2).Controls.Add((Control)colorGroupBox1);
            tabPage2.Location = new Point(204, 4);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(779, 471);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Camera";
            ((Control)colorGroupBox1).BackColor = Color.FromArgb(232, 240, 250);
            colorGroupBox1.BorderColor = Color.FromArgb(92, 133, 200);
            colorGroupBox1.BorderThickness = 3;
            colorGroupBox1.Checked = false;
            ((Control)colorGroupBox1).Controls.Add((Control)btn_delete);
            ((Control)colorGroupBox1).Controls.Add((Control)btn_edit);
            ((Control)colorGroupBox1).Controls.Add((Control)listView1);
            ((Control)colorGroupBox1).Dock = DockStyle.Top;
            ((Control)colorGroupBox1).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)colorGroupBox1).ForeColor = Color.FromArgb(21, 66, 139);
            colorGroupBox1.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)colorGroupBox1).Location = new Point(3, 3);
            ((Control)colorGroupBox1).Margin = new Padding(8, 10, 8, 8);
            ((Control)colorGroupBox1).Name = "colorGroupBox1";
            ((Control)colorGroupBox1).Padding = new Padding(4);
            colorGroupBox1.Radius = 8;
            colorGroupBox1.ShowCheckbox = false;
            ((Control)colorGroupBox1).Size = new Size(773, 219);
            ((Control)colorGroupBox1).TabIndex = 76;
            ((GroupBox)colorGroupBox1).TabStop = false;
            ((Control)colorGroupBox1).Text = "Camera";
            btn_delete.Active1 = Color.FromArgb(byte.MaxValue, 128, 128);
            btn_delete.Active2 = Color.FromArgb(192, 0, 0);
            ((Control)btn_delete).BackColor = Color.Transparent;
            btn_delete.DialogResult = DialogResult.OK;
            ((Control)btn_delete).Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            ((Control)btn_delete).ForeColor = Color.White;
            btn_delete.Icon = (Image)null;
            btn_delete.ImageLocation = new Point(0, 0);
            btn_delete.ImageSize = new Size(0, 0);
            btn_delete.Inactive1 = Color.FromArgb(byte.MaxValue, 192, 192);
            btn_delete.Inactive2 = Color.Red;
            ((Control)btn_delete).Location = new Point(663, 20);
            ((Control)btn_delete).Name = "btn_delete";
            btn_delete.Radius = 6;
            ((Control)btn_delete).Size = new Size(90, 30);
            btn_delete.Stroke = 0;
            btn_delete.StrokeColor = Color.Gray;
            ((Control)btn_delete).TabIndex = 5;
            ((Control)btn_delete).Text = "Xóa";
            btn_delete.Transparency = false;
            ((Control)btn_delete).Click += new EventHandler(btn_delete_Click);
            btn_edit.Active1 = Color.DodgerBlue;
            btn_edit.Active2 = Color.DeepSkyBlue;
            ((Control)btn_edit).BackColor = Color.Transparent;
            btn_edit.DialogResult = DialogResult.OK;
            ((Control)btn_edit).Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            ((Control)btn_edit).ForeColor = Color.White;
            btn_edit.Icon = (Image)null;
            btn_edit.ImageLocation = new Point(0, 0);
            btn_edit.ImageSize = new Size(24, 24);
            btn_edit.Inactive1 = Color.DeepSkyBlue;
            btn_edit.Inactive2 = Color.DodgerBlue;
            ((Control)btn_edit).Location = new Point(562, 20);
            ((Control)btn_edit).Name = "btn_edit";
            btn_edit.Radius = 6;
            ((Control)btn_edit).Size = new Size(90, 30);
            btn_edit.Stroke = 0;
            btn_edit.StrokeColor = Color.Gray;
            ((Control)btn_edit).TabIndex = 4;
            ((Control)btn_edit).Text = "Cập nhật";
            btn_edit.Transparency = false;
            ((Control)btn_edit).Click += new EventHandler(btn_edit_Click);
            listView1.CheckBoxes = true;
            listView1.Columns.AddRange(new ColumnHeader[6]
            {
        columnHeader6,
        columnHeader1,
        columnHeader2,
        columnHeader3,
        columnHeader4,
        columnHeader5
            });
            listView1.Font = new Font("Segoe UI", 11f);
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(25, 63);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new Size(727, 132);
            listView1.TabIndex = 3;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.SelectedIndexChanged += new EventHandler(listView1_SelectedIndexChanged);
            listView1.MouseDoubleClick += new MouseEventHandler(listView1_MouseDoubleClick);
            columnHeader6.Text = "Enable";
            columnHeader6.TextAlign = HorizontalAlignment.Center;
            columnHeader1.Text = "STT";
            columnHeader1.Width = 40;
            columnHeader2.Text = "Tên camera";
            columnHeader2.Width = 100;
            columnHeader3.Text = "Loại";
            columnHeader3.Width = 100;
            columnHeader4.Text = "URL/ID";
            columnHeader4.Width = 300;
            columnHeader5.Text = "Độ phân giải";
            columnHeader5.Width = 120;
            tabPage3.BackColor = Color.FromArgb(232, 240, 250);
            ((Control)tabPage3).Controls.Add((Control)colorGroupBox5);
            ((Control)tabPage3).Controls.Add((Control)groupBox2);
            ((Control)tabPage3).Controls.Add((Control)colorGroupBox6);
            tabPage3.Location = new Point(204, 4);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(779, 471);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Kết quả nhận diện";
            ((Control)colorGroupBox5).BackColor = Color.FromArgb(232, 240, 250);
            colorGroupBox5.BorderColor = Color.FromArgb(92, 133, 200);
            colorGroupBox5.BorderThickness = 3;
            colorGroupBox5.Checked = false;
            ((Control)colorGroupBox5).Controls.Add((Control)chk_enablePostRequest);
            ((Control)colorGroupBox5).Controls.Add((Control)txt_secret);
            ((Control)colorGroupBox5).Controls.Add((Control)label17);
            ((Control)colorGroupBox5).Controls.Add((Control)label13);
            ((Control)colorGroupBox5).Controls.Add((Control)txt_urlAPI);
            ((Control)colorGroupBox5).Controls.Add((Control)txt_postEmail);
            ((Control)colorGroupBox5).Controls.Add((Control)label2);
            ((Control)colorGroupBox5).Dock = DockStyle.Top;
            ((Control)colorGroupBox5).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)colorGroupBox5).ForeColor = Color.FromArgb(21, 66, 139);
            colorGroupBox5.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)colorGroupBox5).Location = new Point(3, 247);
            ((Control)colorGroupBox5).Margin = new Padding(8, 14, 8, 8);
            ((Control)colorGroupBox5).Name = "colorGroupBox5";
            colorGroupBox5.Radius = 8;
            colorGroupBox5.ShowCheckbox = false;
            ((Control)colorGroupBox5).Size = new Size(773, 187);
            ((Control)colorGroupBox5).TabIndex = 210;
            ((GroupBox)colorGroupBox5).TabStop = false;
            ((Control)colorGroupBox5).Text = "POST request";
            ((Control)txt_secret).BackColor = Color.Transparent;
            txt_secret.BackgroundColor = Color.White;
            txt_secret.BorderColor = Color.FromArgb(92, 133, 200);
            txt_secret.Button.Active1 = Color.DodgerBlue;
            txt_secret.Button.Active2 = Color.DeepSkyBlue;
            txt_secret.Button.DialogResult = DialogResult.OK;
            txt_secret.Button.Icon = (Image)null;
            txt_secret.Button.ImageLocation = new Point(0, 0);
            txt_secret.Button.ImageSize = new Size(22, 22);
            txt_secret.Button.Inactive1 = Color.DeepSkyBlue;
            txt_secret.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_secret.Button).Location = new Point(0, 0);
            ((Control)txt_secret.Button).Name = "";
            txt_secret.Button.Radius = 0;
            txt_secret.Button.Stroke = 0;
            txt_secret.Button.StrokeColor = Color.Gray;
            ((Control)txt_secret.Button).TabIndex = 1;
            txt_secret.Button.Transparency = false;
            ((Control)txt_secret.Button).Visible = false;
            ((Control)txt_secret).Font = new Font("Segoe UI", 11f);
            ((Control)txt_secret).ForeColor = SystemColors.WindowText;
            ((Control)txt_secret).Location = new Point(423, 125);
            txt_secret.Multiline = false;
            ((Control)txt_secret).Name = "txt_secret";
            txt_secret.NumberOnly = false;
            ((Control)txt_secret).Padding = new Padding(5);
            txt_secret.Radius = 4;
            ((Control)txt_secret).Size = new Size(226, 30);
            ((Control)txt_secret).TabIndex = 205;
            ((Control)txt_secret).TabStop = false;
            txt_secret.TextAlign = HorizontalAlignment.Left;
            label17.AutoSize = true;
            label17.Font = new Font("Segoe UI", 11f);
            label17.ForeColor = Color.FromArgb(21, 66, 139);
            label17.Location = new Point(30, 131);
            label17.Name = "label17";
            label17.Size = new Size(46, 20);
            label17.TabIndex = 209;
            label17.Text = "Email";
            label13.AutoSize = true;
            label13.Font = new Font("Segoe UI", 11f);
            label13.ForeColor = Color.FromArgb(21, 66, 139);
            label13.Location = new Point(30, 88);
            label13.Name = "label13";
            label13.Size = new Size(61, 20);
            label13.TabIndex = 201;
            label13.Text = "URL API";
            ((Control)txt_urlAPI).BackColor = Color.Transparent;
            txt_urlAPI.BackgroundColor = Color.White;
            txt_urlAPI.BorderColor = Color.FromArgb(92, 133, 200);
            txt_urlAPI.Button.Active1 = Color.DodgerBlue;
            txt_urlAPI.Button.Active2 = Color.DeepSkyBlue;
            txt_urlAPI.Button.DialogResult = DialogResult.OK;
            txt_urlAPI.Button.Icon = (Image)null;
            txt_urlAPI.Button.ImageLocation = new Point(0, 0);
            txt_urlAPI.Button.ImageSize = new Size(22, 22);
            txt_urlAPI.Button.Inactive1 = Color.DeepSkyBlue;
            txt_urlAPI.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_urlAPI.Button).Location = new Point(0, 0);
            ((Control)txt_urlAPI.Button).Name = "";
            txt_urlAPI.Button.Radius = 0;
            txt_urlAPI.Button.Stroke = 0;
            txt_urlAPI.Button.StrokeColor = Color.Gray;
            ((Control)txt_urlAPI.Button).TabIndex = 1;
            txt_urlAPI.Button.Transparency = false;
            ((Control)txt_urlAPI.Button).Visible = false;
            ((Control)txt_urlAPI).Font = new Font("Segoe UI", 11f);
            ((Control)txt_urlAPI).ForeColor = SystemColors.WindowText;
            ((Control)txt_urlAPI).Location = new Point(105, 85);
            txt_urlAPI.Multiline = false;
            ((Control)txt_urlAPI).Name = "txt_urlAPI";
            txt_urlAPI.NumberOnly = false;
            ((Control)txt_urlAPI).Padding = new Padding(5);
            txt_urlAPI.Radius = 4;
            ((Control)txt_urlAPI).Size = new Size(544, 30);
            ((Control)txt_urlAPI).TabIndex = 200;
            ((Control)txt_urlAPI).TabStop = false;
            txt_urlAPI.TextAlign = HorizontalAlignment.Left;
            ((Control)txt_postEmail).BackColor = Color.Transparent;
            txt_postEmail.BackgroundColor = Color.White;
            txt_postEmail.BorderColor = Color.FromArgb(92, 133, 200);
            txt_postEmail.Button.Active1 = Color.DodgerBlue;
            txt_postEmail.Button.Active2 = Color.DeepSkyBlue;
            txt_postEmail.Button.DialogResult = DialogResult.OK;
            txt_postEmail.Button.Icon = (Image)null;
            txt_postEmail.Button.ImageLocation = new Point(0, 0);
            txt_postEmail.Button.ImageSize = new Size(22, 22);
            txt_postEmail.Button.Inactive1 = Color.DeepSkyBlue;
            txt_postEmail.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_postEmail.Button).Location = new Point(0, 0);
            ((Control)txt_postEmail.Button).Name = "";
            txt_postEmail.Button.Radius = 0;
            txt_postEmail.Button.Stroke = 0;
            txt_postEmail.Button.StrokeColor = Color.Gray;
            ((Control)txt_postEmail.Button).TabIndex = 1;
            txt_postEmail.Button.Transparency = false;
            ((Control)txt_postEmail.Button).Visible = false;
            ((Control)txt_postEmail).Font = new Font("Segoe UI", 11f);
            ((Control)txt_postEmail).ForeColor = SystemColors.WindowText;
            ((Control)txt_postEmail).Location = new Point(105, 125);
            txt_postEmail.Multiline = false;
            ((Control)txt_postEmail).Name = "txt_postEmail";
            txt_postEmail.NumberOnly = false;
            ((Control)txt_postEmail).Padding = new Padding(5);
            txt_postEmail.Radius = 4;
            ((Control)txt_postEmail).Size = new Size(226, 30);
            ((Control)txt_postEmail).TabIndex = 204;
            ((Control)txt_postEmail).TabStop = false;
            txt_postEmail.TextAlign = HorizontalAlignment.Left;
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 11f);
            label2.ForeColor = Color.FromArgb(21, 66, 139);
            label2.Location = new Point(334, 130);
            label2.Name = "label2";
            label2.Size = new Size(76, 20);
            label2.TabIndex = 206;
            label2.Text = "Secret key";
            tabPage6.BackColor = Color.FromArgb(232, 240, 250);
            ((Control)tabPage6).Controls.Add((Control)groupBox3);
            tabPage6.Location = new Point(204, 4);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new Padding(3);
            tabPage6.Size = new Size(779, 503);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "Advance";
            ((Control)groupBox3).BackColor = Color.FromArgb(232, 240, 250);
            groupBox3.BorderColor = Color.FromArgb(92, 133, 200);
            groupBox3.BorderThickness = 3;
            groupBox3.Checked = false;
            ((Control)groupBox3).Controls.Add((Control)txt_minFaceSize);
            ((Control)groupBox3).Controls.Add((Control)label23);
            ((Control)groupBox3).Controls.Add((Control)chk_checkOcclusion);
            ((Control)groupBox3).Controls.Add((Control)txt_delay);
            ((Control)groupBox3).Controls.Add((Control)txt_minRectScore);
            ((Control)groupBox3).Controls.Add((Control)label20);
            ((Control)groupBox3).Controls.Add((Control)label15);
            ((Control)groupBox3).Controls.Add((Control)label10);
            ((Control)groupBox3).Controls.Add((Control)label11);
            ((Control)groupBox3).Dock = DockStyle.Top;
            ((Control)groupBox3).Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            ((Control)groupBox3).ForeColor = Color.FromArgb(21, 66, 139);
            groupBox3.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)groupBox3).Location = new Point(3, 3);
            ((Control)groupBox3).Margin = new Padding(8, 10, 8, 8);
            ((Control)groupBox3).Name = "groupBox3";
            ((Control)groupBox3).Padding = new Padding(4);
            groupBox3.Radius = 8;
            groupBox3.ShowCheckbox = false;
            ((Control)groupBox3).Size = new Size(773, 207);
            ((Control)groupBox3).TabIndex = 85;
            ((GroupBox)groupBox3).TabStop = false;
            ((Control)groupBox3).Text = "Cài đặt nâng cao";
            ((Control)txt_minFaceSize).BackColor = Color.Transparent;
            txt_minFaceSize.BackgroundColor = Color.White;
            txt_minFaceSize.BorderColor = Color.FromArgb(92, 133, 200);
            txt_minFaceSize.Button.Active1 = Color.DodgerBlue;
            txt_minFaceSize.Button.Active2 = Color.DeepSkyBlue;
            ((Control)txt_minFaceSize.Button).BackColor = Color.Transparent;
            txt_minFaceSize.Button.DialogResult = DialogResult.OK;
            ((Control)txt_minFaceSize.Button).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)txt_minFaceSize.Button).ForeColor = Color.White;
            txt_minFaceSize.Button.Icon = (Image)null;
            txt_minFaceSize.Button.ImageLocation = new Point(0, 0);
            txt_minFaceSize.Button.ImageSize = new Size(22, 22);
            txt_minFaceSize.Button.Inactive1 = Color.DeepSkyBlue;
            txt_minFaceSize.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_minFaceSize.Button).Location = new Point(0, 0);
            ((Control)txt_minFaceSize.Button).Name = "";
            txt_minFaceSize.Button.Radius = 0;
            ((Control)txt_minFaceSize.Button).Size = new Size(110, 30);
            txt_minFaceSize.Button.Stroke = 0;
            txt_minFaceSize.Button.StrokeColor = Color.Gray;
            ((Control)txt_minFaceSize.Button).TabIndex = 1;
            ((Control)txt_minFaceSize.Button).TabStop = false;
            txt_minFaceSize.Button.Transparency = false;
            ((Control)txt_minFaceSize.Button).Visible = false;
            ((Control)txt_minFaceSize).Font = new Font("Segoe UI", 11f);
            ((Control)txt_minFaceSize).ForeColor = SystemColors.WindowText;
            ((Control)txt_minFaceSize).Location = new Point(146, 117);
            txt_minFaceSize.Multiline = false;
            ((Control)txt_minFaceSize).Name = "txt_minFaceSize";
            txt_minFaceSize.NumberOnly = true;
            ((Control)txt_minFaceSize).Padding = new Padding(5);
            txt_minFaceSize.Radius = 4;
            ((Control)txt_minFaceSize).Size = new Size(112, 30);
            ((Control)txt_minFaceSize).TabIndex = 90;
            ((Control)txt_minFaceSize).TabStop = false;
            ((Control)txt_minFaceSize).Text = "100";
            txt_minFaceSize.TextAlign = HorizontalAlignment.Right;
            label23.AutoSize = true;
            label23.Font = new Font("Segoe UI", 11f);
            label23.ForeColor = Color.FromArgb(21, 66, 139);
            label23.Location = new Point(21, 120);
            label23.Margin = new Padding(4, 0, 4, 0);
            label23.Name = "label23";
            label23.Size = new Size(92, 20);
            label23.TabIndex = 89;
            label23.Text = "Min rect size";
            chk_checkOcclusion.AutoSize = true;
            chk_checkOcclusion.Font = new Font("Segoe UI", 11f);
            chk_checkOcclusion.ForeColor = Color.FromArgb(21, 66, 139);
            chk_checkOcclusion.Location = new Point(25, 153);
            chk_checkOcclusion.Name = "chk_checkOcclusion";
            chk_checkOcclusion.Size = new Size(133, 24);
            chk_checkOcclusion.TabIndex = 88;
            chk_checkOcclusion.Text = "Check occlusion";
            chk_checkOcclusion.UseVisualStyleBackColor = true;
            ((Control)txt_delay).BackColor = Color.Transparent;
            txt_delay.BackgroundColor = Color.White;
            txt_delay.BorderColor = Color.FromArgb(92, 133, 200);
            txt_delay.Button.Active1 = Color.DodgerBlue;
            txt_delay.Button.Active2 = Color.DeepSkyBlue;
            ((Control)txt_delay.Button).BackColor = Color.Transparent;
            txt_delay.Button.DialogResult = DialogResult.OK;
            ((Control)txt_delay.Button).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)txt_delay.Button).ForeColor = Color.White;
            txt_delay.Button.Icon = (Image)null;
            txt_delay.Button.ImageLocation = new Point(0, 0);
            txt_delay.Button.ImageSize = new Size(22, 22);
            txt_delay.Button.Inactive1 = Color.DeepSkyBlue;
            txt_delay.Button.Inactive2 = Color.DodgerBlue;
            ((Control)txt_delay.Button).Location = new Point(0, 0);
            ((Control)txt_delay.Button).Name = "";
            txt_delay.Button.Radius = 0;
            ((Control)txt_delay.Button).Size = new Size(110, 30);
            txt_delay.Button.Stroke = 0;
            txt_delay.Button.StrokeColor = Color.Gray;
            ((Control)txt_delay.Button).TabIndex = 1;
            ((Control)txt_delay.Button).TabStop = false;
            txt_delay.Button.Transparency = false;
            ((Control)txt_delay.Button).Visible = false;
            ((Control)txt_delay).Font = new Font("Segoe UI", 11f);
            ((Control)txt_delay).ForeColor = SystemColors.WindowText;
            ((Control)txt_delay).Location = new Point(146, 35);
            txt_delay.Multiline = false;
            ((Control)txt_delay).Name = "txt_delay";
            txt_delay.NumberOnly = true;
            ((Control)txt_delay).Padding = new Padding(5);
            txt_delay.Radius = 4;
            ((Control)txt_delay).Size = new Size(112, 30);
            ((Control)txt_delay).TabIndex = 87;
            ((Control)txt_delay).TabStop = false;
            ((Control)txt_delay).Text = "200";
            txt_delay.TextAlign = HorizontalAlignment.Right;
            ((Control)txt_minRectScore).BackColor = Color.Transparent;
            txt_minRectScore.BackgroundColor = Color.White;
            ((Control)txt_minRectScore).Font = new Font("Segoe UI", 11f);
            ((Control)txt_minRectScore).ForeColor = SystemColors.WindowText;
            ((Control)txt_minRectScore).Location = new Point(146, 75);
            txt_minRectScore.MaxValue = 0.9;
            txt_minRectScore.MinValue = 0.1;
            ((Control)txt_minRectScore).Name = "txt_minRectScore";
            ((Control)txt_minRectScore).Padding = new Padding(5);
            txt_minRectScore.Radius = 4;
            ((Control)txt_minRectScore).Size = new Size(112, 30);
            txt_minRectScore.Step = 0.1;
            ((Control)txt_minRectScore).TabIndex = 86;
            ((Control)txt_minRectScore).TabStop = false;
            txt_minRectScore.TextAlign = HorizontalAlignment.Right;
            txt_minRectScore.Value = 0.7;
            label20.AutoSize = true;
            label20.Font = new Font("Segoe UI", 11f);
            label20.ForeColor = Color.FromArgb(21, 66, 139);
            label20.Location = new Point(21, 80);
            label20.Margin = new Padding(4, 0, 4, 0);
            label20.Name = "label20";
            label20.Size = new Size(102, 20);
            label20.TabIndex = 85;
            label20.Text = "Min rect score";
            label15.AutoSize = true;
            label15.Font = new Font("Segoe UI", 11f, FontStyle.Italic);
            label15.Location = new Point(299, 39);
            label15.Margin = new Padding(4, 0, 4, 0);
            label15.Name = "label15";
            label15.Size = new Size(244, 20);
            label15.TabIndex = 84;
            label15.Text = "(Dùng để giảm bớt CPU/GPU usage)";
            label10.AutoSize = true;
            label10.Font = new Font("Segoe UI", 11f);
            label10.ForeColor = Color.FromArgb(21, 66, 139);
            label10.Location = new Point(267, 39);
            label10.Margin = new Padding(4, 0, 4, 0);
            label10.Name = "label10";
            label10.Size = new Size(28, 20);
            label10.TabIndex = 82;
            label10.Text = "ms";
            label11.AutoSize = true;
            label11.Font = new Font("Segoe UI", 11f);
            label11.ForeColor = Color.FromArgb(21, 66, 139);
            label11.Location = new Point(21, 38);
            label11.Margin = new Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Size = new Size(47, 20);
            label11.TabIndex = 81;
            label11.Text = "Delay";
            gradientPanel1.BorderColor = Color.DarkGray;
            gradientPanel1.BorderThickness = 1;
            gradientPanel1.Color1 = Color.FromArgb(250, 250, 250);
            gradientPanel1.Color2 = Color.FromArgb(230, 230, 230);
            ((Control)gradientPanel1).Controls.Add((Control)btn_save);
            ((Control)gradientPanel1).Dock = DockStyle.Bottom;
            gradientPanel1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ((Control)gradientPanel1).Location = new Point(0, 479);
            ((Control)gradientPanel1).Name = "gradientPanel1";
            ((Control)gradientPanel1).Size = new Size(987, 67);
            ((Control)gradientPanel1).TabIndex = 36;
            btn_save.Active1 = Color.FromArgb(64, 168, 183);
            btn_save.Active2 = Color.FromArgb(36, 164, 183);
            ((Control)btn_save).BackColor = Color.Transparent;
            btn_save.DialogResult = DialogResult.OK;
            ((Control)btn_save).Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            ((Control)btn_save).ForeColor = Color.White;
            btn_save.Icon = (Image)Resources.save_32;
            btn_save.ImageLocation = new Point(0, 0);
            btn_save.ImageSize = new Size(22, 22);
            btn_save.Inactive1 = Color.FromArgb(44, 188, 210);
            btn_save.Inactive2 = Color.FromArgb(33, 167, 188);
            ((Control)btn_save).Location = new Point(426, 10);
            ((Control)btn_save).Margin = new Padding(4);
            ((Control)btn_save).Name = "btn_save";
            btn_save.Radius = 6;
            ((Control)btn_save).Size = new Size(135, 44);
            btn_save.Stroke = 0;
            btn_save.StrokeColor = Color.Gray;
            ((Control)btn_save).TabIndex = 21;
            ((Control)btn_save).Text = "Save";
            btn_save.Transparency = false;
            ((Control)btn_save).Click += new EventHandler(btn_save_Click);
            ((Control)groupBox2).BackColor = Color.FromArgb(232, 240, 250);
            groupBox2.BorderColor = Color.FromArgb(92, 133, 200);
            groupBox2.BorderThickness = 3;
            groupBox2.Checked = false;
            ((Control)groupBox2).Controls.Add((Control)chk_playSoundSuccess);
            ((Control)groupBox2).Controls.Add((Control)chk_enableVoice);
            ((Control)groupBox2).Dock = DockStyle.Top;
            ((Control)groupBox2).Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            ((Control)groupBox2).ForeColor = Color.FromArgb(21, 66, 139);
            groupBox2.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)groupBox2).Location = new Point(3, 132);
            ((Control)groupBox2).Margin = new Padding(8, 10, 8, 8);
            ((Control)groupBox2).Name = "groupBox2";
            ((Control)groupBox2).Padding = new Padding(4);
            groupBox2.Radius = 8;
            groupBox2.ShowCheckbox = false;
            ((Control)groupBox2).Size = new Size(773, 115);
            ((Control)groupBox2).TabIndex = 211;
            ((GroupBox)groupBox2).TabStop = false;
            ((Control)groupBox2).Text = "Âm thanh";
            chk_enableVoice.AutoSize = true;
            chk_enableVoice.Font = new Font("Segoe UI", 11f);
            chk_enableVoice.Location = new Point(23, 71);
            chk_enableVoice.Margin = new Padding(4);
            chk_enableVoice.Name = "chk_enableVoice";
            chk_enableVoice.Size = new Size(272, 24);
            chk_enableVoice.TabIndex = 9;
            chk_enableVoice.Text = "Play câu chào: Chào anh/chị + họ tên";
            chk_enableVoice.UseVisualStyleBackColor = true;
            chk_enablePostRequest.AutoSize = true;
            chk_enablePostRequest.Font = new Font("Segoe UI", 11f);
            chk_enablePostRequest.Location = new Point(34, 41);
            chk_enablePostRequest.Margin = new Padding(4);
            chk_enablePostRequest.Name = "chk_enablePostRequest";
            chk_enablePostRequest.Size = new Size(261, 24);
            chk_enablePostRequest.TabIndex = 210;
            chk_enablePostRequest.Text = "Gửi POST request sau khi nhận diện";
            chk_enablePostRequest.UseVisualStyleBackColor = true;
            chk_playSoundSuccess.AutoSize = true;
            chk_playSoundSuccess.Font = new Font("Segoe UI", 11f);
            chk_playSoundSuccess.Location = new Point(23, 35);
            chk_playSoundSuccess.Margin = new Padding(4);
            chk_playSoundSuccess.Name = "chk_playSoundSuccess";
            chk_playSoundSuccess.Size = new Size(291, 24);
            chk_playSoundSuccess.TabIndex = 10;
            chk_playSoundSuccess.Text = "Play âm thanh khi nhận diện thành công";
            chk_playSoundSuccess.UseVisualStyleBackColor = true;
            ((Control)colorGroupBox6).BackColor = Color.FromArgb(232, 240, 250);
            colorGroupBox6.BorderColor = Color.FromArgb(92, 133, 200);
            colorGroupBox6.BorderThickness = 3;
            colorGroupBox6.Checked = false;
            ((Control)colorGroupBox6).Controls.Add((Control)label14);
            ((Control)colorGroupBox6).Controls.Add((Control)num_session);
            ((Control)colorGroupBox6).Controls.Add((Control)label7);
            ((Control)colorGroupBox6).Controls.Add((Control)label9);
            ((Control)colorGroupBox6).Controls.Add((Control)txt_imageDir);
            ((Control)colorGroupBox6).Controls.Add((Control)label8);
            ((Control)colorGroupBox6).Dock = DockStyle.Top;
            ((Control)colorGroupBox6).Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            ((Control)colorGroupBox6).ForeColor = Color.FromArgb(21, 66, 139);
            colorGroupBox6.InsideColor = Color.FromArgb(232, 240, 250);
            ((Control)colorGroupBox6).Location = new Point(3, 3);
            ((Control)colorGroupBox6).Margin = new Padding(8, 10, 8, 8);
            ((Control)colorGroupBox6).Name = "colorGroupBox6";
            colorGroupBox6.Radius = 8;
            colorGroupBox6.ShowCheckbox = false;
            ((Control)colorGroupBox6).Size = new Size(773, 129);
            ((Control)colorGroupBox6).TabIndex = 212;
            ((GroupBox)colorGroupBox6).TabStop = false;
            ((Control)colorGroupBox6).Text = "Dữ liệu";
            ((Control)txt_imageDir).BackColor = Color.Transparent;
            txt_imageDir.BackgroundColor = Color.White;
            txt_imageDir.BorderColor = Color.FromArgb(92, 133, 200);
            ((Control)txt_imageDir).Font = new Font("Segoe UI", 11f);
            ((Control)txt_imageDir).ForeColor = SystemColors.WindowText;
            ((Control)txt_imageDir).Location = new Point(145, 36);
            ((Control)txt_imageDir).Margin = new Padding(4);
            ((Control)txt_imageDir).Name = "txt_imageDir";
            ((Control)txt_imageDir).Padding = new Padding(6, 7, 6, 7);
            ((Control)txt_imageDir).Size = new Size(475, 30);
            ((Control)txt_imageDir).TabIndex = 82;
            label8.AutoSize = true;
            label8.Font = new Font("Segoe UI", 11f);
            label8.ForeColor = Color.FromArgb(21, 66, 139);
            label8.Location = new Point(24, 42);
            label8.Margin = new Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new Size(115, 20);
            label8.TabIndex = 81;
            label8.Text = "Folder chứa ảnh";
            label14.AutoSize = true;
            label14.Font = new Font("Segoe UI", 11f, FontStyle.Italic);
            label14.ForeColor = Color.FromArgb(21, 66, 139);
            label14.Location = new Point(490, 84);
            label14.Margin = new Padding(4, 0, 4, 0);
            label14.Name = "label14";
            label14.Size = new Size(130, 20);
            label14.TabIndex = 93;
            label14.Text = "(mặc định 10 giây)";
            num_session.Font = new Font("Segoe UI", 11f);
            num_session.Location = new Point(353, 80);
            num_session.Maximum = new Decimal(new int[4] { 1000, 0, 0, 0 });
            num_session.Minimum = new Decimal(new int[4] { 2, 0, 0, 0 });
            num_session.Name = "num_session";
            num_session.Size = new Size(87, 27);
            num_session.TabIndex = 92;
            num_session.TextAlign = HorizontalAlignment.Right;
            num_session.Value = new Decimal(new int[4] { 10, 0, 0, 0 });
            label7.AutoSize = true;
            label7.Font = new Font("Segoe UI", 11f);
            label7.ForeColor = Color.FromArgb(21, 66, 139);
            label7.Location = new Point(445, 84);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new Size(37, 20);
            label7.TabIndex = 91;
            label7.Text = "giây";
            label9.AutoSize = true;
            label9.Font = new Font("Segoe UI", 11f);
            label9.ForeColor = Color.FromArgb(21, 66, 139);
            label9.Location = new Point(24, 83);
            label9.Margin = new Padding(4, 0, 4, 0);
            label9.Name = "label9";
            label9.Size = new Size(306, 20);
            label9.TabIndex = 90;
            label9.Text = "Thời gian tối thiểu để ghi nhận lại một người";
            AutoScaleDimensions = new SizeF(7f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(232, 240, 250);
            ClientSize = new Size(987, 546);
            Controls.Add((Control)verticalTab1);
            Controls.Add((Control)gradientPanel1);
            Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ForeColor = Color.FromArgb(21, 66, 139);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormOption";
            Text = "Option";
            Load += new EventHandler(FormOption_Load);
            Shown += new EventHandler(FormOption_Shown);
            ((Control)verticalTab1).ResumeLayout(false);
            ((Control)tabPage5).ResumeLayout(false);
            ((Control)colorGroupBox4).ResumeLayout(false);
            ((Control)colorGroupBox4).PerformLayout();
            ((Control)tabPage1).ResumeLayout(false);
            ((Control)groupBox1).ResumeLayout(false);
            ((Control)groupBox1).PerformLayout();
            ((ISupportInitialize)txt_percent).EndInit();
            ((Control)colorGroupBox3).ResumeLayout(false);
            ((Control)colorGroupBox3).PerformLayout();
            ((Control)colorGroupBox2).ResumeLayout(false);
            ((Control)colorGroupBox2).PerformLayout();
            ((Control)colorGroupBox7).ResumeLayout(false);
            ((Control)colorGroupBox7).PerformLayout();
            ((Control)tabPage2).ResumeLayout(false);
            ((Control)colorGroupBox1).ResumeLayout(false);
            ((Control)tabPage3).ResumeLayout(false);
            ((Control)colorGroupBox5).ResumeLayout(false);
            ((Control)colorGroupBox5).PerformLayout();
            ((Control)tabPage6).ResumeLayout(false);
            ((Control)groupBox3).ResumeLayout(false);
            ((Control)groupBox3).PerformLayout();
            ((Control)gradientPanel1).ResumeLayout(false);
            ((Control)groupBox2).ResumeLayout(false);
            ((Control)groupBox2).PerformLayout();
            ((Control)colorGroupBox6).ResumeLayout(false);
            ((Control)colorGroupBox6).PerformLayout();
            ((ISupportInitialize)num_session).EndInit();
            ResumeLayout(false);
        }
    }
}
