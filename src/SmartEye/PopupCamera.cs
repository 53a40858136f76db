/*
 * Edits one entry of Program.cameraConfigs through a single shared dialog that GetInstance creates
 * on first use. ShowDialog(index) picks the config, refreshes the webcam list, fills the controls
 * and then opens the form modally; the Load handler fills the fixed IP-camera resolution list and
 * selects the saved value, so _cameraConfig must be set before base.ShowDialog. The Webcam radio
 * button switches which input group is enabled. Save checks the active group, writes the values
 * into the config object, Program.cameraConfigs and ini keys, and for IP cameras adds the stream
 * to a registry history.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartEye
{
    public partial class PopupCamera : Form
    {
        /// <summary>
        /// Created lazily by GetInstance and reused for every edit, so its fields and control
        /// states carry over from one opening to the next.
        /// </summary>
        private static PopupCamera m_instance;

        /// <summary>
        /// Set by ShowDialog and used on save both as the list index and as the suffix of the ini
        /// keys.
        /// </summary>
        private int _cameraIndex = -1;
        private CameraConfig _cameraConfig;



        public PopupCamera()
        {
            InitializeComponent();
        }

        private void PopupCamera_Load(object sender, EventArgs e)
        {
            LoadCameraResolution();            
            // IndexOf returns -1 when the saved value is not a preset, for example a webcam string
            // such as "640x480 (30 FPS)", and Math.Max turns that into 0, which selects
            // "1280x720".
            cb_resolutionCamera.SelectedIndex = Math.Max(0, cb_resolutionCamera.Items.IndexOf(_cameraConfig.resolution));
        }

        private void txt_cameraStream_TextChanged(object sender, EventArgs e)
        {
            // Removes surrounding whitespace and every double quote, so the pasted text ` "abc" `
            // becomes `abc`.
            txt_cameraStream.Text = txt_cameraStream.Text.Trim().Replace("\"", "");
        }

        private void txt_cameraStream_OnButtonClick(object sender, EventArgs e)
        {
            // A null or empty choice leaves the current text unchanged.
            string link = PopupRecent.GetInstance().Choose();
            if (string.IsNullOrEmpty(link))
                return;
            txt_cameraStream.Text = link;
        }

        private void btn_help_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://docs.example/camera-stream-links/");
        }

        public static PopupCamera GetInstance()
        {
            if(m_instance == null)
            {
                m_instance = new PopupCamera();
            }
            return m_instance;
        }

        public void ShowDialog(int cameraIndex)
        {
            _cameraIndex = cameraIndex;
            // An out-of-range index edits a fresh CameraConfig instead of an entry that is already
            // in the list.
            if (cameraIndex < 0 || cameraIndex >= Program.cameraConfigs.Count)
                _cameraConfig = new CameraConfig();
            else
                _cameraConfig = Program.cameraConfigs[cameraIndex];


            // Rebuilding the list on every opening keeps the combo positions aligned with the
            // devices currently attached.
            LoadWebcam();
            chk_enable.Checked = _cameraConfig.enable;
            chk_enable.Enabled = true;
            // Camera 0 is always enabled, and its switch is locked.
            if (cameraIndex == 0)
            {
                chk_enable.Checked = true;
                chk_enable.Enabled = false;
            }

            if (_cameraConfig.cameraType == CameraTypes.Webcam)
            {
                rd_webcam.Checked = true;
                if (_cameraConfig.source != "")
                {
                    int value;
                    // The source holds the device's position as text; if parsing fails, value
                    // stays 0, so the first device is selected when one exists.
                    int.TryParse(_cameraConfig.source, out value);
                    if (value >= 0 && value < cb_webcam.Items.Count)
                    {
                        cb_webcam.SelectedIndex = value;
                        // Fills the resolution list before the saved resolution is chosen below.
                        LoadWebcamResolution();
                    }
                }
            }
            else if (_cameraConfig.cameraType == CameraTypes.Camera)
            {
                rd_camera.Checked = true;
                txt_cameraStream.Text = _cameraConfig.source;
            }
           
            //select saved resolution in combobox
            cb_resolutionWebcam.SelectedItem = _cameraConfig.resolution;

            base.ShowDialog();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            //check inputs
            if (rd_webcam.Checked)
            {
                if (cb_webcam.SelectedIndex == -1)
                {
                    MessageBox.Show("Vui lòng chọn webcam", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (txt_cameraStream.Text == "")
                {
                    MessageBox.Show("Vui lòng nhập stream link camera (rtsp)", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }


            int cameraIndex = _cameraIndex;
            var enable = chk_enable.Checked;
            // Only webcams store a name; IP cameras are saved with an empty one.
            var name = rd_webcam.Checked ? cb_webcam.SelectedItem.ToString() : "";
            var type = rd_webcam.Checked ? CameraTypes.Webcam : CameraTypes.Camera;
            // The webcam source is stored as its combo index, which is the form that ShowDialog
            // parses back.
            var source = rd_webcam.Checked ? cb_webcam.SelectedIndex.ToString() : txt_cameraStream.Text;
            var resolution = rd_webcam.Checked ? cb_resolutionWebcam.SelectedItem.ToString() : cb_resolutionCamera.SelectedItem.ToString();

            //add to Program
            _cameraConfig.enable = enable;
            _cameraConfig.name = name;
            _cameraConfig.cameraType = type;
            _cameraConfig.source = source;
            _cameraConfig.resolution = resolution;

            // Writes the same config object back at the index given to ShowDialog.
            Program.cameraConfigs[cameraIndex] = _cameraConfig;
            //add to ini
            TGMTcs.TGMTini.GetInstance().SaveValue($"camera_{cameraIndex}_enable", enable);
            TGMTcs.TGMTini.GetInstance().SaveValue($"camera_{cameraIndex}_name", name);
            TGMTcs.TGMTini.GetInstance().SaveValue($"camera_{cameraIndex}_type", type);
            // The source is stored under the bare key, so index 2 gives "camera_2" next to keys
            // such as "camera_2_enable".
            TGMTcs.TGMTini.GetInstance().SaveValue($"camera_{cameraIndex}", source);
            TGMTcs.TGMTini.GetInstance().SaveValue($"camera_{cameraIndex}_resolution", resolution);

            if (type == CameraTypes.Camera)
            {
                // The history is one semicolon-joined string. Splitting "" gives a single empty
                // entry that is rejoined, so adding "a" stores ";a". A stream already present is
                // not added again.
                List<string> list = new List<string>(TGMTcs.TGMTregistry.GetInstance().ReadString("streams", "").Split(';'));
                if (txt_cameraStream.Text != "" && !list.Contains(txt_cameraStream.Text))
                {
                    list.Add(txt_cameraStream.Text);
                }
                TGMTcs.TGMTregistry.GetInstance().SaveValue("streams", String.Join(";", list.ToArray()));
            }

            // Tells the caller that the values were saved.
            DialogResult = DialogResult.OK;
            Close();
        }


        private void cb_webcam_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadWebcamResolution();
        }

        private void LoadWebcam()
        {
            //dem so luong webcam
            cb_webcam.Items.Clear();
            FilterInfoCollection devices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            if (devices.Count == 0)
                return;
            // Names are added in enumeration order, so a combo index equals the device index that
            // LoadWebcamResolution uses.
            for (int i = 0; i < devices.Count; i++)
            {
                cb_webcam.Items.Add(devices[i].Name);
            }
        }

        private void LoadWebcamResolution()
        {
            if (cb_webcam.Items.Count == 0)
                return;
            FilterInfoCollection devices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            // The device is built from the selected entry's moniker only to read its capabilities.
            VideoCaptureDevice source = new VideoCaptureDevice(devices[cb_webcam.SelectedIndex].MonikerString);
            cb_resolutionWebcam.Items.Clear();
            foreach (VideoCapabilities resolution in source.VideoCapabilities)
            {
                // Produces entries such as "1280x720 (30 FPS)"; these exact strings are saved and
                // later matched against the saved resolution.
                cb_resolutionWebcam.Items.Add(resolution.FrameSize.Width + "x" + resolution.FrameSize.Height + " (" + resolution.MaximumFrameRate + " FPS)");
            }

            if (cb_resolutionWebcam.Items.Count > 0)
                cb_resolutionWebcam.SelectedIndex = 0;
        }

        private void LoadCameraResolution()
        {
            cb_resolutionCamera.Items.Clear();
            cb_resolutionCamera.Items.Add("1280x720");
            cb_resolutionCamera.Items.Add("1920x1080");
            cb_resolutionCamera.Items.Add("2160x1440");
            cb_resolutionCamera.Items.Add("3840x2160");
            // The first preset is the default until the Load handler applies the saved value.
            cb_resolutionCamera.SelectedIndex = 0;
        }

        private void rd_webcam_CheckedChanged(object sender, EventArgs e)
        {
            // rd_camera has no handler of its own; checking it unchecks rd_webcam, which raises
            // this event and enables the IP-camera group.
            if (rd_webcam.Checked)
            {
                cb_webcam.Enabled = cb_resolutionWebcam.Enabled = true;
                txt_cameraStream.Enabled = cb_resolutionCamera.Enabled = false;
            }
            else
            {
                cb_webcam.Enabled = cb_resolutionWebcam.Enabled = false;
                txt_cameraStream.Enabled = cb_resolutionCamera.Enabled = true;
            }
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Bạn có chắc muốn xóa camera này không?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        
    }
}
