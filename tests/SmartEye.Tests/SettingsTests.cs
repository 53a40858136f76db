/*
 * Tests the options dialog end to end. Each test writes a config.ini, restarts the program through
 * Ui, and opens FormOption by invoking FormMain's btn_option_Click on the UI thread. It then
 * drives the dialog from a timer callback registered beforehand with WhenShown, because the modal
 * dialog blocks that call until it closes. Results are gathered into lists inside the callbacks
 * and asserted only after the blocking call returns. The first test covers shown values, refused
 * saves and a save that survives a restart; the second edits, deletes and enables cameras.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartEye.UC;
using TGMTcs;
using Xunit;

namespace SmartEye.Tests
{
    public class SettingsTests
    {
        // FormOption's controls, one per saved value, in the order of ProgramValues()
        static readonly string[] Controls = { "txt_title", "txt_numResult", "chk_drawOutput", "txt_thickness", "rd_modeAuto",
            "cb_hotkey", "rd_recognizeAll", "rd_online", "txt_url", "txt_email", "txt_secretKey", "txt_delay", "txt_imageDir",
            "num_session", "chk_enableVoice", "txt_percent", "chk_playSoundSuccess", "chk_enablePostRequest", "txt_urlAPI",
            "txt_postEmail", "txt_secret", "txt_minRectScore", "chk_checkOcclusion", "txt_minFaceSize" };

        /// <summary>
        /// Reads the 24 settings from Program as strings, in the same order as Controls, so they
        /// can be compared with what the dialog shows or with an expected array. detectMode is
        /// reduced to a bool to match the rd_modeAuto radio button, and hotKey prints as its Keys
        /// name, so 118 becomes "F7".
        /// </summary>
        static string[] ProgramValues()
        {
            return new object[] { Program.title, Program.numResult, Program.drawOutput, Program.thickness, Program.detectMode == "auto",
                Program.hotKey, Program.autoAddNew, Program.enableCloud, Program.url, Program.emailCloud, Program.secretKey, Program.delay,
                Program.saveDir, Program.session, Program.enableVoice, Program.percent, Program.playSoundSuccess, Program.enablePOSTrequest,
                Program.postURL, Program.postEmail, Program.postSecret, Program.minRectScore, Program.checkOcclusion, Program.minFaceSize }
                .Select(v => v.ToString()).ToArray();
        }

        /// <summary>
        /// Reads each control as a string comparable with ProgramValues: check boxes and radio
        /// buttons give "True" or "False", the numeric box's Value is cast to float before
        /// printing, and every other control gives its Text, which for cb_hotkey is the key name.
        /// </summary>
        static string[] Shown(FormOption form)
        {
            return Controls.Select(name =>
            {
                object c = Ui.Get<object>(form, name);
                if (c is CheckBox check) return check.Checked.ToString();
                if (c is RadioButton radio) return radio.Checked.ToString();
                if (c is TGMTcontrols.NumericUpDown num) return ((float)num.Value).ToString();
                return ((Control)c).Text;
            }).ToArray();
        }

        /// <summary>
        /// Writes values into the controls by index. The ComboBox test must stay ahead of the final
        /// Text branch because a ComboBox is also a Control, and there the value is chosen through
        /// SelectedItem rather than Text. Booleans and the numeric value are parsed, so a malformed
        /// string throws inside the dialog and ends up in WhenShown's log.
        /// </summary>
        static void Enter(FormOption form, string[] values)
        {
            for (int i = 0; i < Controls.Length; i++)
            {
                object c = Ui.Get<object>(form, Controls[i]);
                if (c is CheckBox check) check.Checked = bool.Parse(values[i]);
                else if (c is RadioButton radio) radio.Checked = bool.Parse(values[i]);
                else if (c is TGMTcontrols.NumericUpDown num) num.Value = double.Parse(values[i]);
                else if (c is ComboBox combo) combo.SelectedItem = values[i];
                else ((Control)c).Text = values[i];
            }
        }

        /// <summary>
        /// Presses a button found by field name through IButtonControl.PerformClick, which raises
        /// its Click handler; a handler that opens a modal box does not return until that box is
        /// closed.
        /// </summary>
        static void Click(Form form, string button)
        {
            Ui.Get<IButtonControl>(form, button).PerformClick();
        }

        // Ui.WhenShown, but a failure inside the dialog is logged and closes it (the test fails instead of hanging)
        static void WhenShown<T>(List<string> log, Action<T> act) where T : Form
        {
            Ui.WhenShown<T>(form =>
            {
                try { act(form); }
                catch (Exception ex) { log.Add(ex.Message); form.Close(); }
            });
        }

        [Fact]
        public void SettingsRoundTripAndBadCloudAccountRefused()
        {
            // Every starting value differs from the one entered later, so the round trip shows
            // each field really changed; hotKey=118 must load as "F7" and detectMode=manual as an
            // unchecked rd_modeAuto.
            Ui.NewFolder("title=Cổng A", "numResult=9", "drawOutput=true", "thickness=3", "detectMode=manual", "hotKey=118",
                "autoAddNew=false", "enableCloud=false", "url=https://localhost/a", "emailCloud=a@localhost.vn", "secretKey=k1",
                "delay=200", "session=15", "enableVoice=true", "percent=75", "playSoundSuccess=false", "enablePOSTrequest=true",
                "postURL=http://localhost:1/a", "postEmail=p@localhost.vn", "postSecret=s1", "minRectScore=0.6",
                "checkOcclusion=true", "minFaceSize=80");
            // imageDir is appended only after NewFolder has set Ui.Dir, since the path lies inside
            // that folder.
            Ui.Config("imageDir=" + Path.Combine(Ui.Dir, "imgA"));
            FormMain main = Ui.Restart();
            string[] before = ProgramValues();
            Assert.Equal(new[] { "Cổng A", "9", "True", "3", "False", "F7", "False", "False", "https://localhost/a", "a@localhost.vn",
                "k1", "200", Path.Combine(Ui.Dir, "imgA"), "15", "True", "75", "False", "True", "http://localhost:1/a", "p@localhost.vn",
                "s1", "0.6", "True", "80" }, before);
            // New values for Enter, in Controls order. Index 9 starts as an invalid email so the
            // first save is refused, and it is replaced below by the email the last refused case
            // leaves in the box.
            string[] after = { "Cổng B", "12", "False", "5", "True", "F9", "True", "True", "https://localhost/b", "sai-email",
                "k2", "300", Path.Combine(Ui.Dir, "imgB"), "25", "False", "85", "True", "False", "http://localhost:2/b", "q@localhost.vn",
                "s2", "0.8", "False", "120" };
            // Snapshot of the file before any save, compared after each refused attempt to show
            // that nothing was written.
            string ini = File.ReadAllText(Path.Combine(Ui.Dir, "config.ini"));

            string[] shown = null;
            var refused = new List<string>();
            WhenShown<FormOption>(refused, form =>
            {
                shown = Shown(form);
                Enter(form, after);
                // Each case breaks exactly one rule while the other two fields are valid: an email
                // without @, a secret key of a single space (so whitespace alone counts as empty),
                // and an empty minimum face size.
                foreach (var (email, key, size) in new[] { ("sai-email", "k2", "120"), ("b@localhost.vn", " ", "120"), ("b@localhost.vn", "k2", "") })
                {
                    Ui.Get<Control>(form, "txt_email").Text = email;
                    Ui.Get<Control>(form, "txt_secretKey").Text = key;
                    Ui.Get<Control>(form, "txt_minFaceSize").Text = size;
                    // The answerer must be armed before the click, because the message box is
                    // modal and the click does not return until it is answered; message() is read
                    // only afterwards.
                    var message = Ui.AnswerMessageBox(DialogResult.OK);
                    Click(form, "btn_save");
                    // Each entry joins the message text with three flags: the dialog stayed
                    // visible, config.ini is unchanged, and Program's values still equal before.
                    refused.Add(message() + form.Visible + (File.ReadAllText(Path.Combine(Ui.Dir, "config.ini")) == ini)
                        + ProgramValues().SequenceEqual(before));
                }
                // After the loop the email and key are valid, so restoring the face size lets this
                // save succeed, which the test relies on to close the dialog.
                Ui.Get<Control>(form, "txt_minFaceSize").Text = "120";
                Click(form, "btn_save");
            });
            // Blocks until FormOption closes; the callback registered above runs from its timer on
            // this same UI thread while the dialog's modal loop is running.
            Ui.Run(() => Ui.Call(main, "btn_option_Click", null, EventArgs.Empty));

            Assert.Equal(before, shown);
            Assert.Equal(new[] { "Email không hợp lệ.TrueTrueTrue", "Secret Key không được để trống.TrueTrueTrue",
                "Vui lòng nhập số hợp lệ.TrueTrueTrue" }, refused);
            after[9] = "b@localhost.vn";
            Assert.Equal(after, ProgramValues());
            // The saved title is also applied at once to the main window's caption.
            Assert.Equal("Cổng B", Ui.Run(() => main.Text));
            // Restarting resets Program's fields to their defaults and reloads config.ini, so
            // equal values here prove they were written to the file.
            Ui.Restart();
            Assert.Equal(after, ProgramValues());
            Ui.StopProgram();
        }

        [Fact]
        public void EditCameraWithRecentLinksDeleteAndEnable()
        {
            // The file lists cameras numbered 0 to 3; camera_3 is the one deleted below. camera_0
            // is appended afterwards because its source is a picture inside the new folder.
            Ui.NewFolder("num_camera=4", "camera_1=rtsp://localhost/old", "camera_1_enable=false", "camera_2=rtsp://localhost/cam3",
                "camera_2_enable=true", "camera_2_resolution=1920x1080", "camera_3=rtsp://localhost/gone", "camera_3_enable=true");
            string picture = Ui.Picture("cam.png", 320, 240), picture2 = Ui.Picture("cam2.png", 320, 240);
            Ui.Config("camera_0=" + picture);
            FormMain main = Ui.Restart();
            // Seeds the registry's recent streams with one link; the test later expects it listed
            // first, followed by picture2 from the edit of camera 2.
            TGMTregistry.GetInstance().SaveValue("streams", "rtsp://localhost/recent");

            var seen = new List<string>();
            WhenShown<FormOption>(seen, form =>
            {
                ListView list = Ui.Get<ListView>(form, "listView1");
                Ui.Get<TabControl>(form, "verticalTab1").SelectedTab = Ui.Get<TabPage>(form, "tabPage2");
                seen.Add("edit " + Ui.Get<Control>(form, "btn_edit").Enabled);  // nothing selected yet
                // "Xóa" camera 4: asks first
                list.Items[3].Selected = true;
                // Answering No must leave all four cameras; only Yes removes one, giving the
                // counts 4 then 3 in seen.
                foreach (var answer in new[] { DialogResult.No, DialogResult.Yes })
                {
                    var message = Ui.AnswerMessageBox(answer);
                    Click(form, "btn_delete");
                    seen.Add(message() + list.Items.Count);
                }
                // "Cập nhật" on camera 2: a new link and resolution; the deleted camera stays deleted
                list.Items[1].Selected = true;
                WhenShown<PopupCamera>(seen, popup =>
                {
                    var stream = Ui.Get<Control>(popup, "txt_cameraStream");
                    var enable = Ui.Get<CheckBox>(popup, "chk_enable");
                    seen.Add(stream.Text + " " + enable.Checked);
                    Ui.Get<RadioButton>(popup, "rd_camera").Checked = true;
                    stream.Text = picture2;
                    enable.Checked = true;
                    Ui.Get<ComboBox>(popup, "cb_resolutionCamera").SelectedItem = "1920x1080";
                    Click(popup, "btn_save");
                });
                Click(form, "btn_edit");
                // The relative path works because Restart set the current directory to Ui.Dir; "2
                // 3" means both the new source and resolution lines were written and the list
                // still has three cameras.
                seen.Add(File.ReadAllLines("config.ini").Intersect(new[] { "camera_1=" + picture2, "camera_1_resolution=1920x1080" }).Count()
                    + " " + list.Items.Count);
                // double-click on camera 3: its link, replaced by one chosen from the recent links; its resolution kept
                list.Items[2].Selected = true;
                WhenShown<PopupCamera>(seen, popup =>
                {
                    var stream = Ui.Get<TGMTcontrols.RoundedTextBox>(popup, "txt_cameraStream");
                    // Camera 3 (row 2, config key camera_2) must show its own link and the
                    // 1920x1080 read from the file.
                    seen.Add(stream.Text + " " + Ui.Get<ComboBox>(popup, "cb_resolutionCamera").SelectedItem);
                    WhenShown<PopupRecent>(seen, recent =>
                    {
                        ListBox links = Ui.Get<ListBox>(recent, "lst_streams");
                        seen.Add(string.Join(";", links.Items.Cast<string>()));
                        links.SelectedIndex = 0;
                        // Setting DialogResult closes the recent-links dialog, and the popup takes
                        // the selected first entry as its new stream.
                        recent.DialogResult = DialogResult.OK;
                    });
                    // The text box's button opens PopupRecent modally, so this call returns only
                    // after the callback above has chosen a link.
                    stream.Button.PerformClick();
                    seen.Add(stream.Text);
                    Click(popup, "btn_save");
                });
                // Calls the double-click handler directly with a two-click left-button event,
                // which is expected to open PopupCamera for the selected row.
                Ui.Call(form, "listView1_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                // the Enable ticks: camera 1 cannot be switched off
                list.Items[0].Checked = false;
                list.Items[2].Checked = false;
                Click(form, "btn_save");
            });
            Ui.Run(() => Ui.Call(main, "btn_option_Click", null, EventArgs.Empty));

            Assert.Equal(new[] { "edit False", "Bạn có chắc muốn xóa camera này không?4", "Bạn có chắc muốn xóa camera này không?3",
                "rtsp://localhost/old False", "2 3", "rtsp://localhost/cam3 1920x1080", "rtsp://localhost/recent;" + picture2,
                "rtsp://localhost/recent" }, seen);
            Assert.Equal(3, Program.cameraConfigs.Count);
            // Camera 1 stays enabled despite its untick, while the third camera is switched off.
            Assert.Equal(new[] { true, true, false }, Program.cameraConfigs.Select(c => c.enable));
            // The third camera now has the link chosen from the recent list, and its 1920x1080
            // resolution is unchanged.
            Assert.Equal(new[] { picture, picture2, "rtsp://localhost/recent" }, Program.cameraConfigs.Select(c => c.source));
            Assert.Equal(new[] { "1280x720", "1920x1080", "1920x1080" }, Program.cameraConfigs.Select(c => c.resolution));
            // Views exist only for the enabled cameras 0 and 1; the disabled third camera gets
            // none.
            Assert.Equal(new[] { 0, 1 }, Ui.Get<List<CameraView>>(main, "_cameraViews").Select(v => v._camID));

            // opened again: the same three cameras, the hotkeys F1..F12 once
            WhenShown<FormOption>(seen, form =>
            {
                // Twelve hotkey items at the second opening shows the list is not filled again on
                // top of the first.
                seen.Add(Ui.Get<ListView>(form, "listView1").Items.Count + " " + Ui.Get<ComboBox>(form, "cb_hotkey").Items.Count);
                form.Close();
            });
            Ui.Run(() => Ui.Call(main, "btn_option_Click", null, EventArgs.Empty));
            Assert.Equal("3 12", seen.Last());

            // the one shared dialog, for camera 1 and then camera 2: Enable can be changed again, camera 2's own resolution
            foreach (int camera in new[] { 0, 1 })
            {
                WhenShown<PopupCamera>(seen, popup =>
                {
                    seen.Add(Ui.Get<CheckBox>(popup, "chk_enable").Enabled + " " + Ui.Get<ComboBox>(popup, "cb_resolutionCamera").SelectedItem);
                    popup.Close();
                });
                // ShowDialog(camera) on the shared instance blocks the UI call until the callback
                // closes the popup. Running it for camera 0 and then camera 1 checks that one
                // camera's settings are not carried over to the next.
                Ui.Run(() => PopupCamera.GetInstance().ShowDialog(camera));
            }
            // Camera 1's Enable box is disabled and shows 1280x720, while camera 2's is enabled
            // and shows its saved 1920x1080.
            Assert.Equal(new[] { "False 1280x720", "True 1920x1080" }, seen.Skip(seen.Count - 2));
            Ui.StopProgram();
        }
    }
}
