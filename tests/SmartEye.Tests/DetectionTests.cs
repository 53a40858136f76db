/*
 * Runs the whole program and checks face detection from start to finish, reaching private state by
 * reflection. Each test writes a config folder and a generated picture to use as camera input,
 * restarts the program and waits for the camera view to show the 800x512 frame. It then triggers
 * detection, either by the automatic loop or by the hotkey, and inspects the queue, the status
 * texts and what the renderer draws. Ui.Get reads fields such as _queue, _isDetecting and the
 * display wall's cameras, while Ui.Run and Ui.Call act on the UI thread. Callbacks set with
 * Ui.WhenShown or Ui.AnswerMessageBox must be registered before the action that opens the dialog.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartEye.UC;
using TGMTcontrols;
using TGMTcs;
using Xunit;

namespace SmartEye.Tests
{
    public class DetectionTests
    {
        /// <summary>
        /// Two 160x160 faces side by side in the 800x512 frame; FaceA stays left of x=440, outside
        /// the region drawn in the ROI test, while FaceB sits inside it.
        /// </summary>
        static readonly Rectangle FaceA = new Rectangle(80, 120, 160, 160), FaceB = new Rectangle(480, 120, 160, 160);

        static CameraView View(FormMain form, int i = 0)
        {
            // _cameraViews holds one view per camera in order; the wait ends only once lbl_ID
            // shows the picture's size, so the view has a frame to work on.
            CameraView view = Ui.Get<List<CameraView>>(form, "_cameraViews")[i];
            Ui.WaitFor(() => Ui.Run(() => view.Controls.Find("lbl_ID", true)[0].Text.Contains("(800x512)")));
            return view;
        }

        static WaitingFace[] Queued(FormMain form)
        {
            // ToArray copies the blocking collection without taking items, so checking never
            // drains what the worker would take.
            return Ui.Get<BlockingCollection<WaitingFace>>(form, "_queue").ToArray();
        }

        // every text the status bar shows from now on
        static ConcurrentQueue<string> RecordStatus(FormMain form)
        {
            var texts = new ConcurrentQueue<string>();
            // The handler runs on the UI thread while the test thread reads, hence a
            // ConcurrentQueue; texts set before this point are not recorded.
            Ui.Run(() => Ui.Get<ToolStripStatusLabel>(form, "lbl_message").TextChanged += (s, e) => texts.Enqueue(((ToolStripItem)s).Text));
            return texts;
        }

        // the hotkey through the main window, again until a capture starts (it needs a new frame)
        static void Hotkey(FormMain form, CameraView view)
        {
            // _isDetecting is true while a capture runs; waiting for false first keeps a key press
            // from landing in a capture already under way.
            AtomicBool busy = Ui.Get<AtomicBool>(view, "_isDetecting");
            Ui.WaitFor(() => !busy.Get());
            Ui.WaitFor(() => Ui.Run(() =>
            {
                // Keys.F5 is key code 116, the hotKey value the manual tests configure.
                Ui.Call(form, "OnKeyDown", new KeyEventArgs(Keys.F5));
                return busy.Get();
            }));
        }

        // a capture that must ask which face (FormSelect), answered with Cancel
        static void HotkeyAndCancel(FormMain form, CameraView view)
        {
            bool asked = false;
            // Registered before Hotkey so the dialog is answered as soon as the capture opens it;
            // asked proves it really appeared, and the final wait makes sure the capture has
            // finished before the caller checks the queue.
            Ui.WhenShown<FormSelect>(f =>
            {
                asked = true;
                Ui.Get<DangerButton>(f, "btn_cancel").PerformClick();
            });
            Hotkey(form, view);
            Ui.WaitFor(() => asked && !Ui.Get<AtomicBool>(view, "_isDetecting").Get());
        }

        // what the view hands to the camera renderer: its "boxes", its "roi"
        static T Drawn<T>(CameraView view, string field)
        {
            // _cameras is a dictionary keyed by camera index; entry 0 is the first camera's
            // renderer, and its field is read by name.
            var cameras = Ui.Get<System.Collections.IDictionary>(Ui.Get<object>(view, "_displayWall"), "_cameras");
            return Ui.Get<T>(cameras[0], field);
        }

        static Rectangle Expanded(Rectangle face)
        {
            // The box the program is expected to use for a face: the face grown by a factor of 1.2
            // and kept within the 800x512 frame.
            return TGMTtransform.Expand(new Size(800, 512), face, 1.2f);
        }

        [Fact]
        public void AutoModeFiltersFacesAndQueuesOnlyTheGoodOne()
        {
            // checkOcclusion=true turns on the check that skips the face whose lower half is
            // covered.
            Ui.NewFolder("checkOcclusion=true");
            Rectangle good = new Rectangle(40, 40, 160, 160);
            string picture = Ui.Picture("faces.png", 800, 512,
                (good, Color.Blue),
                (new Rectangle(240, 40, 160, 8), Color.Green), (new Rectangle(240, 192, 160, 8), Color.Green),  // a ring: low score
                (new Rectangle(240, 40, 8, 160), Color.Green), (new Rectangle(392, 40, 8, 160), Color.Green),
                (new Rectangle(440, 40, 240, 96), Color.Orange),         // too wide
                (new Rectangle(40, 280, 64, 64), Color.Purple),          // too small
                (new Rectangle(200, 280, 160, 80), Color.Blue),          // covered: lower half flat red
                (new Rectangle(200, 360, 160, 80), Color.Red),
                (new Rectangle(632, 280, 160, 160), Color.Brown));       // at the border
            Ui.Config("camera_0=" + picture);
            // holdQueue leaves queued faces in place until Program.isFaceBankBusy is set false
            // further down, so the queue can be inspected first.
            FormMain form = Ui.Restart(holdQueue: true);
            ConcurrentQueue<string> status = RecordStatus(form);
            CameraView view = View(form);

            // Detection runs on its own thread, so the test waits until both a face is queued and
            // the covered-face skip has been reported.
            Ui.WaitFor(() => Queued(form).Length > 0 && status.Contains("Bỏ qua do khuôn mặt bị che"));
            // Assert.All allows the good face to be queued more than once, but no other face.
            Assert.All(Queued(form), f => Assert.Equal(Expanded(good), f.rectExpanded));
            // StartsWith leaves the digits after 0.19 free; the ring of thin bars scores too low
            // to count as a face.
            Assert.Contains(status, t => t.StartsWith("Camera 1: Bỏ qua khuôn mặt do score 0.19"));
            // 64x64 is below the 100 px minimum that the message names.
            Assert.Contains("Camera 1: Khuôn mặt quá nhỏ 64 | 64 < 100px", status);
            Assert.Contains("Camera 1: Bỏ qua do khuôn mặt chạm biên", status);
            CameraWall.FancyBoxDto[] boxes = Drawn<CameraWall.FancyBoxDto[]>(view, "boxes");
            // Worked number: the good face at 40,40,160,160 grown by 1.2 becomes 192 wide, 16 more
            // on each side, so its box starts at 24,24; lime green marks the accepted face.
            Assert.Equal(Color.LimeGreen.ToArgb(), boxes.Single(b => b.X == 24 && b.Y == 24).Argb);
            // Red marks the five rejected faces: the ring, the too-wide one, the too-small one,
            // the covered one and the one at the border.
            Assert.Equal(5, boxes.Count(b => b.Argb == Color.Red.ToArgb()));

            // the worker crops each face and hands it on; the WPF step fails here and is shown, the rest goes on
            Program.isFaceBankBusy.Set(false);
            // Two such texts together with an emptied queue show that the worker took each held
            // face after the hold was lifted.
            Ui.WaitFor(() => status.Count(t => t.Contains("PresentationFramework")) >= 2 && Queued(form).Length == 0);
            Ui.StopProgram();
        }

        [Fact]
        public void TakePictureSavesTheFrameIntoInput()
        {
            // Manual mode, where Take Picture works without a detection loop.
            Ui.NewFolder("detectMode=manual");
            Ui.Config("camera_0=" + Ui.Picture("blank.png", 800, 512));
            FormMain form = Ui.Restart();
            CameraView view = View(form);
            // The input folder is removed first, so the Single below finds only the picture taken
            // now.
            string dir = Path.Combine(Application.StartupPath, "input");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);

            Ui.Run(() =>
            {
                Assert.True(view.Controls.Find("btn_takePicture", true)[0].Enabled);
                try { Ui.Call(view, "btn_takePicture_Click", null, EventArgs.Empty); }
                catch (TargetInvocationException ex) when (ex.InnerException is System.ComponentModel.Win32Exception) { }  // Process.Start under Mono
            });
            // The saved jpg keeps the full 800x512 frame, and its path is what the status bar
            // shows.
            string file = Directory.GetFiles(dir, "*.jpg").Single();
            using (var bmp = new Bitmap(file))
                Assert.Equal(new Size(800, 512), bmp.Size);
            Assert.Equal(file, Ui.Status());
            Directory.Delete(dir, true);

            // Armed before the click that opens the message box; refused returns that box's text.
            Func<string> refused = Ui.AnswerMessageBox(DialogResult.OK);
            Ui.Run(() =>
            {
                // Once the camera is stopped, the same click is refused with a message instead of
                // saving.
                view.Stop();
                Ui.Call(view, "btn_takePicture_Click", null, EventArgs.Empty);
            });
            Assert.Equal("Camera chưa kết nối", refused());
            Ui.StopProgram();
        }

        [Fact]
        public void ManualHotkeyCapturesEveryCameraAndQueuesThePickedFace()
        {
            // Two cameras, the second enabled with a blank picture, so it finds no face and
            // reports this.
            Ui.NewFolder("detectMode=manual", "hotKey=116", "num_camera=2");
            Ui.Config("camera_0=" + Ui.Picture("two.png", 800, 512, (FaceA, Color.Blue), (FaceB, Color.Red)),
                "camera_1=" + Ui.Picture("blank.png", 800, 512), "camera_1_enable=true");
            FormMain form = Ui.Restart(holdQueue: true);
            ConcurrentQueue<string> status = RecordStatus(form);
            CameraView view = View(form);
            View(form, 1);
            // After the pause, an empty status list shows that manual mode runs no detection until
            // the hotkey is pressed.
            System.Threading.Thread.Sleep(300);
            Assert.Empty(status);  // no detection loop in manual mode
            Assert.Empty(Queued(form));

            Ui.WhenShown<FormSelect>(f =>
            {
                var box = Ui.Get<PictureBox>(f, "pictureBox1");
                // The centre of FaceB, at 560,200 in picture pixels, is converted to the picture
                // box's stretched coordinates by the ratio of box size to image size.
                int x = (FaceB.X + 80) * box.Width / box.Image.Width, y = (FaceB.Y + 80) * box.Height / box.Image.Height;
                Ui.Call(box, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
                Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                Ui.Get<DefaultButton>(f, "btn_ok").PerformClick();
            });
            Hotkey(form, view);
            // One hotkey press captures every camera: camera 2's no-face message appears alongside
            // the queued pick.
            Ui.WaitFor(() => Queued(form).Length > 0 && status.Contains("Camera 2: Không phát hiện khuôn mặt"));
            // Only FaceB, the clicked one, is queued, with its expanded box.
            Assert.Equal(Expanded(FaceB), Queued(form).Single().rectExpanded);

            // the next capture asks again (a new dialog on the new frame); Cancel queues none
            HotkeyAndCancel(form, view);
            // Still only the face from the first capture.
            Assert.Single(Queued(form));
            Ui.StopProgram();
        }

        [Fact]
        public void RegionFromFormRoiLimitsDetectionUntilCleared()
        {
            Ui.NewFolder("detectMode=manual", "hotKey=116");
            Ui.Config("camera_0=" + Ui.Picture("two.png", 800, 512, (FaceA, Color.Blue), (FaceB, Color.Red)));
            string roi = Path.Combine(Ui.Dir, "ROI.txt");
            // Each line holds the camera index, four corner points and the frame size; the line
            // already there is a 10x10 square that the dialog must replace.
            File.WriteAllLines(roi, new[] { "0 0 0 10 0 10 10 0 10 800 512" });
            FormMain form = Ui.Restart(holdQueue: true);
            CameraView view = View(form);
            // not a rectangle: the crop is black outside it
            Point[] quad = { new Point(460, 80), new Point(700, 100), new Point(670, 420), new Point(440, 380) };

            Ui.WhenShown<FormROI>(f =>
            {
                var box = Ui.Get<PictureBox>(f, "pictureBox1");
                // The test assumes the picture is fitted into the box keeping its aspect and
                // centred; e.g. in a 400x400 box the scale is 0.5, the picture is 400x256 and sits
                // (400-256)/2 = 72 px down.
                float scale = Math.Min((float)box.Width / 800, (float)box.Height / 512);
                foreach (Point p in quad)
                    Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1,
                        (int)Math.Ceiling(p.X * scale + (box.Width - 800 * scale) / 2), (int)Math.Ceiling(p.Y * scale + (box.Height - 512 * scale) / 2), 0));
                Ui.Get<Button>(f, "btn_save").PerformClick();
            });
            // Opens FormROI; the WhenShown callback clicks the four corners and saves.
            Ui.Run(() => Ui.Call(view, "btn_crop_Click", null, EventArgs.Empty));
            // The saved line replaces the square with the quad's corners and keeps camera 0 and
            // the 800x512 size.
            Assert.Equal(new[] { "0 460 80 700 100 670 420 440 380 800 512" }, File.ReadAllLines(roi));
            Assert.Equal(quad, Ui.Run(() => Drawn<Point[]>(view, "roi")));

            Hotkey(form, view);  // only face B is inside: queued without FormSelect
            Ui.WaitFor(() => Queued(form).Length > 0);
            // Worked number: the crop is the quad's bounding box, x 440..700 and y 80..420, which
            // gives 260x340.
            Assert.Equal(new Size(260, 340), Queued(form).Single().bmpFrame.Size);
            CameraWall.FancyBoxDto shown = Drawn<CameraWall.FancyBoxDto[]>(view, "boxes").Single();  // drawn where face B is in the frame
            // The box is drawn in whole-frame coordinates, not relative to the crop.
            Assert.Equal(Expanded(FaceB).Location, new Point(shown.X, shown.Y));

            // Clear removes the line, and the view drops the region at once, drawn or not: both faces again
            Ui.WhenShown<FormROI>(f => Ui.Get<Button>(f, "btn_clear").PerformClick());
            Ui.Run(() => Ui.Call(view, "btn_crop_Click", null, EventArgs.Empty));
            // Clear empties the file, and the renderer's roi becomes null.
            Assert.Empty(File.ReadAllLines(roi));
            Assert.Null(Ui.Run(() => Drawn<Point[]>(view, "roi")));
            // With the region gone both faces are found again, so the capture asks which one to
            // take.
            HotkeyAndCancel(form, view);
            Ui.StopProgram();
        }
    }
}
