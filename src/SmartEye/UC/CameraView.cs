/*
 * Shows one camera feed in a native renderer hosted inside the panel and runs face detection on
 * frames taken from that renderer. Start loads the camera's config, builds the renderer, loads the
 * region of interest from ROI.txt and, in auto mode, starts a background loop. Both the loop and
 * CaptureAndRecognize pass frames to Detect, one at a time, gated by the _isDetecting flag. Detect
 * filters the detected faces, draws red boxes for rejected faces and green boxes for accepted ones
 * through the renderer, and queues accepted faces on the main form. Stop sets the closed flag,
 * cancels the loop and disposes the renderer.
 */
using AForge.Video.DirectShow;
using SmartEye.UC;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TGMTcontrols;
using TGMTcs;

namespace SmartEye.UC
{
    public partial class CameraView : UserControl
    {
        /// <summary>
        /// Region of interest in source-frame pixels, loaded from ROI.txt; null means the whole
        /// frame is used.
        /// </summary>
        Quad _quad;
        /// <summary>
        /// Set by Stop and cleared by Start; worker threads read it to leave their loops and to
        /// skip detection.
        /// </summary>
        private bool m_formClosed;
        private FacialSDK.YoloFace _yoloFace;
        private CameraConfig _cameraConfig;
        private CameraWall.CameraWall _displayWall;
        private CancellationTokenSource _aiLoopCts;
        /// <summary>
        /// Id of the last frame handed to detection; passed back to the renderer so the same frame
        /// is not fetched again.
        /// </summary>
        private ulong _lastAiFrameId;
        /// <summary>
        /// Source frame size, taken from ROI.txt, from the renderer once the stream reports it, or
        /// from the bitmap used to draw the ROI; SetQuad passes it along with the quad corners.
        /// </summary>
        private int _sourceWidth;
        private int _sourceHeight;

        #region Public Properties

        /// <summary>
        /// Stays -1 until Start assigns the camera index, which is used as both the config index
        /// and the renderer camera id.
        /// </summary>
        public int _camID = -1;
        #endregion

        #region Private Properties
        private readonly Color pinkColor = Color.FromArgb(255, 1, 228);
        private readonly Color limeColor = Color.FromArgb(0, 176, 236);
        private readonly Pen _penDash = new Pen(Color.Blue, 3)
        {
            DashStyle = DashStyle.Dash
        };
        private readonly Pen _penRect = new Pen(Color.Lime, 6);
        private readonly Pen _limePen = new Pen(Color.Lime, 6);
        private readonly Pen _yellowPen = new Pen(Color.Yellow, 6);
        private readonly SolidBrush _redBrush = new SolidBrush(Color.FromArgb(255, 1, 228));
        private readonly SolidBrush _whiteBrush = new SolidBrush(Color.White);

        private int _fontSize = 30;
        private int _PADDING = 10;
        private Font font = new Font("Arial", 30, FontStyle.Bold, GraphicsUnit.Pixel);
        #endregion

        /// <summary>
        /// Starts true, so no detection runs before InitNativeDisplay or Start clears it; true
        /// while a frame is being processed, which keeps detection to one frame at a time.
        /// </summary>
        private AtomicBool _isDetecting = new AtomicBool(true);
        public AtomicBool EnableDetect = new AtomicBool(true);
  
        /// <summary>
        /// Double-buffered user painting reduces flicker when the control redraws.
        /// </summary>
        public CameraView()
        {
            InitializeComponent();
            DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            UpdateStyles();
        }

        /// <summary>
        /// Order matters: the config must be loaded before the display is built, and the display
        /// must exist before LoadQuads, because SetQuad does nothing while the renderer is null.
        /// The face detector is created only on the first call and reused on later calls. Any
        /// exception from display setup, ROI parsing or starting detection is shown in a message
        /// box.
        /// </summary>
        public void Start(int id)
        {
            _camID = id;
            lbl_ID.Text = string.Format("CAMERA {0}", id + 1);
            _cameraConfig = Program.cameraConfigs[_camID];
            lbl_ID.Text = string.Format("CAMERA {0}", id + 1);
            _isDetecting.Set(false);
            m_formClosed = false;
            _lastAiFrameId = 0;
            if (_yoloFace == null)
            {
                _yoloFace = new FacialSDK.YoloFace(Program.weightPath, Program.classesPath, Program.inputWidth, Program.inputHeight);
            }
            try
            {
                InitNativeDisplay(_cameraConfig.source, pnCamera0);
                LoadQuads();
                if (Program.detectMode == DetectMode.auto)
                {
                    StartDetect();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates the renderer only once, and on later calls only re-adds this camera. An empty or
        /// whitespace url leaves the display untouched.
        /// </summary>
        private void InitNativeDisplay(string url, Panel panelDisplay)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            circle0.Enabled = true;
            // The panel's native handle must exist before it is given to the renderer, so the
            // handle is forced into existence here.
            if (!panelDisplay.IsHandleCreated)
            {
                panelDisplay.CreateControl();
            }

            if (_displayWall == null)
            {
                _displayWall = new CameraWall.CameraWall();
                if (!_displayWall.Initialize(panelDisplay.Handle))
                {
                    throw new Exception("Cannot initialize native camera renderer.");
                }

                _displayWall.Resize(panelDisplay.ClientSize.Width, panelDisplay.ClientSize.Height);
                _displayWall.SetGridLayout(1, 1);
                // Removing the handler before adding it keeps exactly one subscription, however
                // many times this runs.
                panelDisplay.Resize -= pnCamera0_Resize;
                panelDisplay.Resize += pnCamera0_Resize;
            }

            // Clears any earlier registration of this camera id so that calling Start again does
            // not register the camera twice.
            _displayWall.RemoveCamera(_camID);
            if (_cameraConfig.cameraType == CameraTypes.Webcam)
            {
                // Resolution text is a size followed by an optional fps in brackets. For example,
                // "1280x720 (30)" gives 1280, 720 and 30.0, while "640x480" gives fps 25.
                // int.Parse and double.Parse throw on malformed text, and Start catches the
                // exception.
                var token = _cameraConfig.resolution.Split(' ');
                var wh = token[0].Split('x');
                var width = int.Parse(wh[0]);
                var height = int.Parse(wh[1]);
                var fps = double.Parse(token.Length > 1 ? token[1].Replace("(", "").Replace(")", "") : "25");

                if (width <= 0 || height <= 0)
                {
                    width = 640;
                    height = 480;
                }
                // Webcams are opened by device name through the dshow scheme instead of by url.
                _displayWall.AddCamera(_camID, "dshow://" + _cameraConfig.name, width, height, fps);
            }
            else
            {
                _displayWall.AddCamera(_camID, url);
            }
            _displayWall.AssignCameraToCell(0, _camID);
            _displayWall.Start();
            // Not awaited: the polling runs on its own while setup continues.
            UpdateSourceResolutionAsync();
            _isDetecting.Set(false);
        }

        /// <summary>
        /// Polls the renderer up to 50 times, 100 ms apart, which is about 5 seconds, for the
        /// stream's real size. On success it stores the size, shows it in the label, stops the
        /// spinner and enables the picture button. It gives up early if the view was stopped or the
        /// renderer was released, and only logs to the console if the size never arrives.
        /// </summary>
        private async Task UpdateSourceResolutionAsync()
        {
            for (int i = 0; i < 50; i++)
            {
                if (m_formClosed || _displayWall == null)
                {
                    return;
                }

                int width = 0;
                int height = 0;
                if (_displayWall.TryGetCameraSourceResolution(_camID, out width, out height))
                {
                    _sourceWidth = width;
                    _sourceHeight = height;
                    if (!IsDisposed && IsHandleCreated)
                    {
                        // The label and buttons are updated through BeginInvoke, and only while
                        // the control still has a live handle.
                        BeginInvoke(new Action(() =>
                        {
                            lbl_ID.Text = string.Format("CAMERA {0} ({1}x{2})", _camID + 1, width, height);
                            circle0.Enabled = false;
                            btn_takePicture.Enabled = true;
                        }));
                    }
                    return;
                }

                await Task.Delay(100);
            }

            Console.WriteLine(string.Format("Camera {0}: source resolution is not available.", _camID));
        }

        private void pnCamera0_Resize(object sender, EventArgs e)
        {
            var panel = sender as Panel;
            if (_displayWall == null || panel == null)
            {
                return;
            }

            int width = panel.ClientSize.Width;
            int height = panel.ClientSize.Height;
            // Skips zero or negative sizes, which the panel can report while the form is
            // minimized.
            if (width <= 0 || height <= 0)
            {
                return;
            }

            _displayWall.Resize(width, height);
        }

        /// <summary>
        /// Reuses the existing renderer and adds the url directly. Unlike InitNativeDisplay, it has
        /// no webcam branch, so no resolution is parsed.
        /// </summary>
        private void RestartDisplay(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            if (_displayWall == null)
            {
                InitNativeDisplay(url, pnCamera0);
                return;
            }

            _displayWall.RemoveCamera(_camID);
            _displayWall.AddCamera(_camID, url);
            _displayWall.AssignCameraToCell(0, _camID);
            _displayWall.Start();
        }

        /// <summary>
        /// Cancels any running loop first, so at most one loop is tied to the current token source.
        /// </summary>
        private void StartDetect()
        {
            StopDetect();
            _aiLoopCts = new CancellationTokenSource();
            var token = _aiLoopCts.Token;
            Task.Run(() => DetectLoopAsync(token), token);
        }

        /// <summary>
        /// Runs synchronously on a thread-pool thread until cancelled or closed, then returns a
        /// completed task. Each new frame is handed to a separate task. _isDetecting is set before
        /// that task starts and cleared in its finally block, so the loop skips new frames until
        /// the current one is done.
        /// </summary>
        private Task DetectLoopAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested && !m_formClosed)
            {
                try
                {
                    if (_displayWall == null || _isDetecting.Get())
                    {
                        // Backs off for 100 ms while the renderer is missing or a detection is
                        // still running.
                        Thread.Sleep(100);
                        continue;
                    }

                    ulong frameId;
                    Bitmap frame = null;
                    if (_displayWall.TryGetLatestAiFrameBitmap(_camID, _lastAiFrameId, out frameId, out frame))
                    {
                        _lastAiFrameId = frameId;
                        _isDetecting.Set(true);
                        // Advances the spinner on the UI thread as a sign that a frame was taken.
                        TGMTthread.BeginInvokeSafe(this, () => circle0.Next());
                        Task.Run(() =>
                        {
                            try
                            {
                                Detect(frame);
                            }
                            catch
                            {

                            }
                            finally
                            {
                                // The frame belongs to this task and is disposed here, whether
                                // Detect succeeds or throws.
                                frame.Dispose();
                                _isDetecting.Set(false);
                            }
                        }, token);
                    }
                }
                catch
                {

                }
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// One-shot detection for manual use. It does nothing while the renderer is missing or a
        /// detection is running, and also when the renderer has no frame newer than _lastAiFrameId.
        /// </summary>
        public void CaptureAndRecognize()
        {
            if (_displayWall == null || _isDetecting.Get())
            {
                return;
            }

            ulong frameId;
            Bitmap frame = null;
            if (_displayWall.TryGetLatestAiFrameBitmap(_camID, _lastAiFrameId, out frameId, out frame))
            {
                _lastAiFrameId = frameId;
                _isDetecting.Set(true);
                TGMTthread.BeginInvokeSafe(this, () => circle0.Next());
                Task.Run(async () =>
                {
                    try
                    {
                        Detect(frame);
                    }
                    catch
                    {

                    }
                    finally
                    {
                        frame.Dispose();
                        // The busy flag is cleared before the one-second wait, so another capture
                        // can start while the boxes from this one are still on screen. The boxes
                        // are then cleared if the renderer still exists.
                        _isDetecting.Set(false);
                        await Task.Delay(1000);
                        _displayWall?.ClearCameraFancyBoxes(_camID);
                    }
                });
            }
        }

        private void StopDetect()
        {
            if (_aiLoopCts != null)
            {
                _aiLoopCts.Cancel();
                _aiLoopCts.Dispose();
                _aiLoopCts = null;
            }
        }

        /// <summary>
        /// Reads ROI.txt from the working directory. Each line holds a camera id, four x y corner
        /// pairs, and optionally a source width and height, such as "0 10 20 300 20 300 200 10 200
        /// 1280 720". The first line that matches this camera wins. If the file is missing, empty
        /// or has no matching line, _quad stays null and SetQuad clears the ROI.
        /// </summary>
        private void LoadQuads()
        {
            _quad = null;
            string filename = "ROI.txt";
            if (!File.Exists(filename))
            {
                SetQuad();
                return;
            }
            string[] lines = File.ReadAllLines(filename);
            if (lines.Length == 0)
            {
                SetQuad();
                return;
            }
            foreach (var line in lines)
            {
                string[] coors = line.Split(' ');
                // Short-circuiting means lines with fewer than 9 tokens are skipped without
                // parsing. A matching line with a non-numeric field throws FormatException.
                if (coors.Length >= 9
                    && int.Parse(coors[0]) == _camID)
                {
                    int x1 = int.Parse(coors[1]);
                    int y1 = int.Parse(coors[2]);
                    int x2 = int.Parse(coors[3]);
                    int y2 = int.Parse(coors[4]);
                    int x3 = int.Parse(coors[5]);
                    int y3 = int.Parse(coors[6]);
                    int x4 = int.Parse(coors[7]);
                    int y4 = int.Parse(coors[8]);
                    // The source size is taken only when exactly 11 tokens are present. Otherwise
                    // the size already known is kept.
                    if (coors.Length == 11)
                    {
                        int width = int.Parse(coors[9]);
                        int height = int.Parse(coors[10]);
                        _sourceWidth = width;
                        _sourceHeight = height;
                    }
                    _quad = new Quad(x1, y1, x2, y2, x3, y3, x4, y4);
                    break;
                }
            }
            SetQuad();
        }

        private void SetQuad()
        {
            if (_displayWall == null)
            {
                return;
            }

            // A missing quad, a quad without exactly four points, or one with every corner at
            // (0,0) all mean there is no ROI.
            if (_quad == null || _quad.points.Count != 4 || _quad.points.All(p => p.X == 0 && p.Y == 0))
            {
                _displayWall.ClearCameraRoi(_camID);
                return;
            }

            // Draws the ROI as a 3-pixel blue dashed outline, passing the source size so the
            // renderer receives the corners together with the frame size they refer to.
            _displayWall.SetCameraRoiFromSourceQuad(
                _camID,
                _sourceWidth,
                _sourceHeight,
                _quad.points[0].X, _quad.points[0].Y,
                _quad.points[1].X, _quad.points[1].Y,
                _quad.points[2].X, _quad.points[2].Y,
                _quad.points[3].X, _quad.points[3].Y,
                Color.Blue.ToArgb(),
                3.0f,
                CameraWall.RoiLineStyle.Dashed,
                14.0f,
                8.0f);
        }

        /// <summary>
        /// The closed flag is set first so that worker loops and any Detect still running stop,
        /// before the renderer is stopped, unregistered, disposed and released.
        /// </summary>
        public void Stop()
        {
            m_formClosed = true;
            StopDetect();
            if (_displayWall != null)
            {
                _displayWall.Stop();
                _displayWall.RemoveCamera(_camID);
                _displayWall.Dispose();
                _displayWall = null;
            }
        }

        /// <summary>
        /// The caller owns the frame and disposes it. Detect works on its own clones, and roiFrame
        /// is always disposed in finally.
        /// </summary>
        private void Detect(Bitmap frame)
        {
            if (frame == null)
            {
                FormMain.GetInstance().PrintError(string.Format("Camera {0}: Frame is null ", _camID + 1), 2000);
                return;
            }
            if (m_formClosed)
            {
                FormMain.GetInstance().PrintError(string.Format("Camera {0}: Form is closed.", _camID + 1), 2000);
                return;
            }
            Bitmap roiFrame = null;
            try
            {
                Bitmap imageClone = TGMTimage.FastClone(frame);
                // When a four-point ROI exists, the clone is replaced with the polygon crop.
                // Detection coordinates then refer to the crop, not to the full frame.
                if (_quad != null && _quad.points.Count == 4)
                {
                    imageClone.Dispose();
                    imageClone = TGMTimage.CropToPolygon(frame, _quad.points);
                }
                // Both ratios are 1.0, so the scaling below leaves the box rectangle as it is.
                double ratioX = 1.0;
                double ratioY = 1.0;
                roiFrame = TGMTimage.FastClone(imageClone);
                imageClone.Dispose();
                FacialSDK.FaceDetection results = _yoloFace.Detect(roiFrame);
                if (results == null || results.boxes == null || results.boxes.Count == 0)
                {
                    // No faces: clears old boxes, sleeps for at least 10 ms (a delay of 0 becomes
                    // 10), and in manual mode prints a message.
                    _displayWall.ClearCameraFancyBoxes(_camID);
                    System.Threading.Thread.Sleep(Program.delay < 10 ? 10 : Program.delay);
                    if (Program.detectMode == DetectMode.manual)
                    {
                        FormMain.GetInstance().PrintMessage(string.Format("Camera {0}: Không phát hiện khuôn mặt", _camID + 1), 2000);
                    }
                }
                else
                {
                    int boxCount = results.boxes.Count;
                    Rectangle frameBound = new Rectangle(0, 0, frame.Width, frame.Height);
                    List<FacialSDK.Box> acceptedBoxes = new List<FacialSDK.Box>();
                    List<CameraWall.FancyBoxDto> previewBoxes = new List<CameraWall.FancyBoxDto>();
                    for (int i = 0; i < boxCount; i++)
                    {
                        FacialSDK.Box detectBox = results.boxes[i];
                        Rectangle boxRect = detectBox.rect;
                        Rectangle expandRect = TGMTtransform.Expand(frame.Size, boxRect, Program.expandRatio);
                        // Display boxes are shifted by the quad's bounding Left and Top so that
                        // boxes found in the crop land in full-frame coordinates. Each box starts
                        // red and turns green only if it passes every check below.
                        CameraWall.FancyBoxDto displayBoxDto = new CameraWall.FancyBoxDto
                        {
                            X = expandRect.X + (_quad != null ? _quad.GetBounding().Left : 0),
                            Y = expandRect.Y + (_quad != null ? _quad.GetBounding().Top : 0),
                            Width = expandRect.Width,
                            Height = expandRect.Height,
                            Argb = Color.Red.ToArgb(),
                            Thickness = Program.thickness
                        };
                        if (boxRect.Width <= 0 || boxRect.Height <= 0)
                        {
                            previewBoxes.Add(displayBoxDto);
                            continue;
                        }
                        // Rejects boxes with an aspect ratio above 1.5 either way. For example,
                        // 150x90 gives 1.67 and is rejected, while 120x100 gives 1.2 and is kept.
                        if ((double)boxRect.Width / boxRect.Height > 1.5 || (double)boxRect.Height / boxRect.Width > 1.5)
                        {
                            previewBoxes.Add(displayBoxDto);
                            continue;
                        }
                        if (detectBox.score < Program.minScore)
                        {
                            previewBoxes.Add(displayBoxDto);
                            FormMain.GetInstance().PrintMessage(string.Format("Camera {0}: Bỏ qua khuôn mặt do score {1} < {2}", _camID + 1, detectBox.score, Program.minScore), 2000);
                            continue;
                        }
                        boxRect.X = (int)(boxRect.X * ratioX);
                        boxRect.Y = (int)(boxRect.Y * ratioY);
                        boxRect.Width = (int)(boxRect.Width * ratioX);
                        boxRect.Height = (int)(boxRect.Height * ratioY);
                        detectBox.rect = boxRect;
                        // A box is rejected only when both sides are under the minimum. With a
                        // minimum of 40, a 30x50 box passes because its height is 50.
                        if (Program.checkMinSize && boxRect.Width < Program.minFaceSize && boxRect.Height < Program.minFaceSize)
                        {
                            previewBoxes.Add(displayBoxDto);
                            FormMain.GetInstance().PrintMessage(string.Format("Camera {0}: Khuôn mặt quá nhỏ {1} | {2} < {3}px", _camID + 1, boxRect.Width, boxRect.Height, Program.minFaceSize), 2000);
                            continue;
                        }
                        // Rejects faces whose expanded box is within _PADDING pixels of the frame
                        // edge or crosses it.
                        if (TGMTshape.IsOverlap(expandRect, frameBound, _PADDING))
                        {
                            previewBoxes.Add(displayBoxDto);
                            FormMain.GetInstance().PrintMessage(string.Format("Camera {0}: Bỏ qua do khuôn mặt chạm biên", _camID + 1), 2000);
                            continue;
                        }
                        // If the crop returns null, the box is neither drawn nor accepted.
                        Bitmap cropBitmap = TGMTimage.CropBitmap(roiFrame, boxRect);
                        if (cropBitmap != null)
                        {
                            // Occlusion class 1 is treated as a covered face. The message is
                            // posted to the UI thread.
                            if (Program.checkOcclusion && OcclusionMgr.GetInstance().Predict(cropBitmap).classId == 1)
                            {
                                previewBoxes.Add(displayBoxDto);
                                TGMTthread.BeginInvokeSafe(this, () =>
                                {
                                    FormMain.GetInstance().PrintMessage("Bỏ qua do khuôn mặt bị che", 2000);
                                });
                                cropBitmap?.Dispose();
                            }
                            else
                            {
                                cropBitmap.Dispose();
                                // Rectangle is a value type, so this shift changes only the local
                                // copy. detectBox.rect, assigned above, keeps roiFrame coordinates
                                // for the queue.
                                if (_quad != null)
                                {
                                    Rectangle box = _quad.GetBounding();
                                    boxRect.X += box.Left;
                                    boxRect.Y += box.Top;
                                }
                                displayBoxDto.Argb = Color.LimeGreen.ToArgb();
                                previewBoxes.Add(displayBoxDto);
                                acceptedBoxes.Add(detectBox);
                            }
                        }
                    }
                    // Sends every drawn box, red and green, to the renderer along with the full
                    // frame size.
                    _displayWall.SetCameraFancyBoxes(_camID, frame.Width, frame.Height, previewBoxes.ToArray());
                    if (Program.detectMode == DetectMode.manual && acceptedBoxes.Count > 1)
                    {
                        // Invoke blocks this worker until the user closes the selection dialog.
                        // Afterwards Program.selectFaceIdx keeps one face, and a negative index
                        // drops them all.
                        Invoke(new Action(() => { using (FormSelect formSelect = new FormSelect()) formSelect.ShowDialog(roiFrame, acceptedBoxes); }));
                        acceptedBoxes = Program.selectFaceIdx >= 0 ? new List<FacialSDK.Box> { acceptedBoxes[Program.selectFaceIdx] } : new List<FacialSDK.Box>();
                    }
                    for (int i = 0; i < acceptedBoxes.Count; i++)
                    {
                        FacialSDK.Box detectBox = acceptedBoxes[i];
                        Rectangle boxRect = detectBox.rect;
                        Rectangle expandRect = TGMTtransform.Expand(frame.Size, boxRect, Program.expandRatio);
                        // Each queued face gets its own clone of roiFrame, because roiFrame is
                        // disposed in finally. The queue entry holds that clone.
                        Bitmap frameClone = TGMTimage.FastClone(roiFrame);
                        WaitingFace wdata = new WaitingFace();
                        wdata.bmpFrame = frameClone;
                        wdata.rectExpanded = expandRect;
                        wdata.camIdx = _camID;
                        wdata.score = detectBox.score;
                        FormMain.GetInstance().AddToQueue(wdata);
                    }
                    // The minimum 10 ms sleep happens while _isDetecting is still true, which
                    // spaces out detection cycles.
                    System.Threading.Thread.Sleep(Program.delay < 10 ? 10 : Program.delay);
                }
            }
            catch (Exception ex)
            {
                FormMain.GetInstance().PrintError(string.Format("Camera {0}: {1}", _camID + 1, ex.Message), 2000);
            }
            finally
            {
                if (roiFrame != null) roiFrame.Dispose();
            }
        }

        /// <summary>
        /// Fetches a frame with last id 0 and records its size as the source size, so the ROI drawn
        /// on it is saved in the same pixel space. It then reloads the quads from ROI.txt. The
        /// bitmap is disposed even if the dialog or parsing throws.
        /// </summary>
        private void btn_crop_Click(object sender, EventArgs e)
        {
            if (_displayWall == null)
            {
                MessageBox.Show("Camera chưa kết nối", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ulong frameId;
            Bitmap bitmap = null;
            if (!_displayWall.TryGetLatestAiFrameBitmap(_camID, 0, out frameId, out bitmap))
            {
                MessageBox.Show("Không đọc được camera", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (bitmap == null)
            {
                return;
            }
            _sourceWidth = bitmap.Width;
            _sourceHeight = bitmap.Height;

            try
            {
                FormROI frmROI = new FormROI();
                frmROI.ShowDialog(bitmap, _camID);
                LoadQuads();
            }
            finally
            {
                bitmap?.Dispose();
            }
        }

        /// <summary>
        /// Saves the current frame as a JPEG in an input folder under the startup path, then opens
        /// it with the default program for the file type. The name is precise to the second, so two
        /// captures in the same second write to the same file.
        /// </summary>
        private void btn_takePicture_Click(object sender, EventArgs e)
        {
            if (_displayWall == null)
            {
                MessageBox.Show("Camera chưa kết nối", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DateTime time = DateTime.Now;
            // The format string yyyy-MM-dd__HH-mm-ss builds the file name from the current local
            // time.
            string filename = Path.Combine(Application.StartupPath, "input", time.ToString("yyyy-MM-dd__HH-mm-ss") + ".jpg");
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(filename));
            ulong frameId;
            Bitmap bitmap = null;
            if (!_displayWall.TryGetLatestAiFrameBitmap(_camID, 0, out frameId, out bitmap))
            {
                MessageBox.Show("Không đọc được camera", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bitmap.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
            bitmap.Dispose();
            FormMain.GetInstance().PrintSuccess(filename, 2000);
            System.Diagnostics.Process.Start(filename);
        }

        private void btn_option_Click(object sender, EventArgs e)
        {

        }
    }
}
