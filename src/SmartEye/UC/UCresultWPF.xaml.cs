/*
 * Shows one detected face as a result card and runs what happens after a detection. A caller sets
 * the frame and face bitmaps, the box and the score, then calls UpdateDetails to fill the
 * thumbnails and labels. It then calls Recognize to match locally, or SendFaceToServer to match on
 * the cloud, where OnResponse fills the labels. On a match the card saves images and records, then
 * adds itself to the main form. The saved file paths and the loaded Person are stored in fields,
 * and the double-click handlers, the sample button and the person popup read them later.
 */
using FacialSDK;
using Newtonsoft.Json.Linq;
using SmartEye.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using TGMTcs;
using Color = System.Windows.Media.Color;

namespace SmartEye.UC
{
    /// <summary>
    /// Interaction logic for UCresultWPF.xaml
    /// </summary>
    public partial class UCresultWPF : UserControl
    {
        /// <summary>
        /// Shared by all instances so that every card gets its own ItemId.
        /// </summary>
        private static long _nextItemId = 0;
        public long ItemId { get; private set; }
        
        public System.Drawing.Bitmap _bmpFrame;
        public System.Drawing.Bitmap _bmpFace;
        public string _facePath = "", _framePath = "", _similarPath = "";
        public float _score;
        public System.Windows.Size Size;
        private Grid innerGrid;
        public Person _person;
        public Appear _appear;
        public Rectangle _rectDraw;
        private bool _isRemoving = false;

        public UCresultWPF()
        {
            InitializeComponent();
            
            // Interlocked makes the ids unique even when cards are built on several threads, and
            // the first card gets 1.
            ItemId = Interlocked.Increment(ref _nextItemId);

            // innerGrid stays null if the root is not a Border holding a Grid, and SetHighlight
            // then does nothing.
            var border = this.Content as Border; 
            if (border != null)
            {
                innerGrid = border.Child as Grid; 
            }


            // The image click handlers are wired here in code, so double-clicks open the saved
            // files.
            if(FindName("imgFrame") is System.Windows.Controls.Image imgFrame)
            {
                imgFrame.MouseLeftButtonDown += ImgFrame_MouseLeftButtonDown;
            }
            
            if(FindName("imgFace") is System.Windows.Controls.Image imgFace)
            {
                imgFace.MouseLeftButtonDown += ImgFace_MouseLeftButtonDown;
            }
        }
        /// <summary>
        /// Runs on the UI thread through Dispatcher.Invoke, so a worker thread can call it.
        /// _bmpFace must already be set, because the face size and the label are read from it.
        /// </summary>
        public void UpdateDetails(System.Drawing.Bitmap resizedThumb, int count, int cameraId)
        {
            this.Dispatcher.Invoke(() =>
            {
                imgFrame.Source = BitmapToImageSource(resizedThumb);

                System.Drawing.Bitmap newFace;
                // Scales by whichever side is longer, so that side becomes 150 pixels.
                if (_bmpFace.Width > _bmpFace.Height)
                {
                    newFace = TGMTimage.ResizeBitmapByWidth(_bmpFace, 150);
                }
                else
                {
                    newFace = TGMTimage.ResizeBitmapByHeight(_bmpFace, 150);
                }
                imgFace.Source = BitmapToImageSource(newFace);
                imgFace.Width = newFace.Width;
                imgFace.Height = newFace.Height;
                // The WPF image holds its own PNG copy made by BitmapToImageSource, so the resized
                // GDI bitmap can be released at once.
                newFace.Dispose();
                // Stretch.None shows the face at its real pixel size, which matches the Width and
                // Height set just above.
                imgFace.Stretch = System.Windows.Media.Stretch.None;

                // cameraId counts from zero and the label counts from one, so cameraId 0 shows
                // "Camera 1".
                lbl_camera.Text = "Camera " + (cameraId + 1);
                txtCount.Text = count.ToString();
                txtTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                lbl_size.Text = string.Format("Size: {0} x {1}px | Score: {2}", _bmpFace.Width, _bmpFace.Height, _score.ToString("0.00"));
            });
        }

        /// <summary>
        /// Encodes the GDI bitmap as PNG into memory and decodes it as a WPF BitmapImage. A null
        /// bitmap gives a null source.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage BitmapToImageSource(System.Drawing.Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return null;
            }

            using(MemoryStream memory = new MemoryStream())
            {
                bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                memory.Position = 0;
                BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memory;
                // OnLoad reads the whole stream during EndInit, so the image stays valid after the
                // using block disposes the stream.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();
                // Freezing makes the image read-only, so it can be used on a thread other than the
                // one that made it.
                bitmapImage.Freeze();
                return bitmapImage;
            }
        }

        /// <summary>
        /// Adds the face shown on this card as a sample for the matched person. It does nothing
        /// until Recognize or the popup has set _person.
        /// </summary>
        private void btn_useAsSample_Click(object sender, RoutedEventArgs e)
        {
            if (_bmpFace == null || _person == null)
            {
                return;
            }

            Program.faceBank.AddSampleFace(_person.personID, _bmpFace);
        }

        private void ImgFrame_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if(e.ClickCount == 2)
            {
                // _framePath is relative to Program.saveDir. Before Recognize saves, it is empty,
                // so the check tests the folder itself and File.Exists returns false.
                if (System.IO.File.Exists(Program.saveDir + _framePath))
                {
                    System.Diagnostics.Process.Start(Program.saveDir + _framePath);
                }
            }
        }

        private void ImgFace_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if(e.ClickCount == 2)
            {
                if (System.IO.File.Exists(Program.saveDir + _facePath))
                {
                    System.Diagnostics.Process.Start(Program.saveDir + _facePath);
                }
            }
        }

        private void lbl_personID_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if(e.ClickCount == 2)
            {
                // In cloud mode, person details cannot be edited locally, and a notice is shown
                // instead of the popup.
                if (Program.enableCloud)
                {
                    System.Windows.MessageBox.Show("Vui lòng cập nhật thông tin trên Cloud server.", "Thông báo", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }

                ShowPopupPerson();
            }
        }

        private void lbl_percent_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {   
            if(e.ClickCount == 2)
            {
                // Unlike the frame and face paths, _similarPath already holds the saveDir prefix
                // that Recognize adds.
                if (File.Exists(_similarPath) == false)
                {
                    return;
                }

                System.Diagnostics.Process.Start(_similarPath);
            }
        }

        /// <summary>
        /// Matches _bmpFace against the local face bank and then returns early or goes on to save.
        /// It stops on a failed match, or on a weak match when auto-add is off. It also stops when
        /// the person appeared within the session window or belongs to an ignored group. Only in
        /// the remaining case does it write the frame and face JPEGs. It updates the person and
        /// appends an appearance record. It adds the card to the main form, then plays sounds and
        /// sends the optional POST.
        /// </summary>
        public void Recognize()
        {
            if (_bmpFace == null) return;

            // Sử dụng method Recognize mới cho Person-based system
            Facial result = Program.faceBank.Recognize(_bmpFace, true, Program.autoAddNew);
            // An empty personID from the face bank means recognition failed, and result.error says
            // why.
            if (result.personID == "")
            {
                FormMain.GetInstance().PrintError(result.error, 2000);
                return;
            }

            // Nếu độ tương đồng thấp hơn threshold
            if (result.percent < Program.percent)
            {
                // Không lưu ảnh, return luôn
                if (Program.autoAddNew == false)
                {
                    return;
                }
                
                // Đặt tên mặc định cho khách lạ
                lbl_fullName.Text = "Khách mới";
                // With auto-add on, a weak match still goes on, but the card marks it in red with
                // the default name.
                lbl_personID.Foreground = lbl_fullName.Foreground = lbl_percent.Foreground = new SolidColorBrush(Colors.Red);
            }

            // Update UI với thông tin từ result
            lbl_personID.Text = result.personID ?? "";
            lbl_percent.Text = string.Format("{0}%", result.percent);
            _similarPath = Program.saveDir + result.imagePath;

            // Load person information
            _person = PersonMgr.GetPerson(result.personID);
            
            if (_person != null)
            {
                lbl_fullName.Text = _person.fullName;

                // Kiểm tra session - đã nhận diện gần đây chưa
                if (_person.lastAppear != DateTime.MinValue)
                {
                    // For example, with session set to 30 and a last appearance 10 seconds ago,
                    // the card stops here. Nothing is saved and the count is unchanged.
                    int elapsedSeconds = (int)DateTime.Now.Subtract(_person.lastAppear).TotalSeconds;
                    if (elapsedSeconds < Program.session)
                    {
                        FormMain.GetInstance().PrintMessage(string.Format("{0} - {1}: bỏ qua vì đã lưu {2} giây trước", _person.personID, _person.fullName, elapsedSeconds), 2000);
                        return;
                    }
                }

                // Kiểm tra nhóm (ignore, color, warning)
                var group = PersonGroupMgr.GetPersonGroup(_person.personGroup_id);
                if (group != null)
                {
                    // Bỏ qua nếu thuộc nhóm ignore
                    if (group.ignore)
                    {
                        FormMain.GetInstance().PrintMessage(_person.personID + " - " + _person.fullName + ": bỏ qua vì thuộc nhóm " + group.name, 2000);
                        return;
                    }
                    lbl_group.Text = "Nhóm: " + group.name;
                    if (group.warning)
                    {
                        string soundPath = group.soundPath;
                        if(string.IsNullOrEmpty(soundPath) == false &&  File.Exists(soundPath))
                        {
                            TGMTsound.PlaySoundAsync(soundPath);
                        }
                    }
                    if (group.color != null && group.color != "")
                    {
                        // The group color is a string read by BrushConverter. A value it cannot
                        // parse throws out of Recognize before anything is saved.
                        System.Windows.Media.Brush colorBrush = (System.Windows.Media.Brush)new BrushConverter().ConvertFrom(group.color);
                        borderRoot.Background = colorBrush;
                        gridRoot.Background = colorBrush;
                    }
                }
            }
            else
            {
                // An ID with no stored person gets a fresh Person with only that ID. The Save call
                // below writes it out.
                _person = new Person();
                _person.personID = result.personID;
            }

            // Tạo sub-folder riêng biệt cho từng person ID
            Directory.CreateDirectory(Program.saveDir + result.personID);
            // CreateDirectory does nothing when a folder already exists, so repeat appearances
            // reuse the person's folder.
            Directory.CreateDirectory(Program.saveDir + result.personID + @"\appear");

            DateTime sTime = DateTime.Now;
            // Milliseconds keep two appearances within one second apart. The frame file and the
            // face file share this stamp.
            string sDateTime = sTime.ToString("yyyy-MM-dd-HH-mm-ss.fff");
            
            // Path mới organized theo personID
            _framePath = result.personID + @"\appear\" + sDateTime + "_frame.jpg";
            
            if (Program.drawOutput)
            {
                // The box is drawn onto _bmpFrame itself, so the saved frame includes it.
                TGMTdraw.DrawRectangle(_bmpFrame, _rectDraw, System.Drawing.Color.Green, false, 6);
            }
             
            // Only frames wider than 1920 pixels are scaled down before saving. Smaller frames are
            // saved as they are.
            if(_bmpFrame.Width > 1920)
            {
                _bmpFrame = TGMTimage.ResizeBitmapByWidth(_bmpFrame, 1920);
            }

            _bmpFrame.Save(Program.saveDir + _framePath, System.Drawing.Imaging.ImageFormat.Jpeg);
            
            _facePath = result.personID + @"\appear\" + sDateTime + "_face.jpg";
            _bmpFace.Save(Program.saveDir + _facePath, System.Drawing.Imaging.ImageFormat.Jpeg);

            // lastAppear is set before Save, so the session check above skips the next sighting
            // within the window.
            _person.lastAppear = sTime;
            // The avatar is replaced when it is empty or its file is gone. It is also replaced
            // when this match reaches Program.percentAddSample.
            if (_person.avatar == "" || !File.Exists(Program.saveDir + _person.avatar) || result.percent >= Program.percentAddSample)
            {
                _person.avatar = _facePath;
            }
            _person.count++;
            _person.Save();

            // Lưu lịch sử xuất hiện
            _appear = new Appear();
            _appear.personID = _person.personID;
            _appear.fullName = _person.fullName;
            _appear.imagePath = _facePath;
            _appear.framePath = _framePath;
            _appear.percent = result.percent;
            _appear.timeAppear = sTime;
            _appear.elapsed = result.elapsedMilisecond;
            _appear.Save();

            // The card is added to the main form only after its files and records exist, so its
            // double-click paths are valid.
            FormMain.GetInstance().AddItem(this);

            if (Program.playSoundSuccess)
            {
                // With auto-add, a weak match reaches this point, but the success sound plays only
                // at or above the threshold.
                if (result.percent >= Program.percent)
                {
                    TGMTsound.PlaySoundAsync(Program.sound_success);
                }
            }

            if (Program.enableVoice)
            {
                // The default name for new faces is not spoken, and a generic greeting is spoken
                // instead.
                if (_person.fullName != "Khách mới")
                {
                    TTS.GetInstance().PlayTtsAsync(_person.fullName);
                }
                else
                {
                    TTS.GetInstance().PlayTtsAsync("Quý khách");
                }
            }

            if (Program.enablePOSTrequest)
            {
                SendPOSTrequest(_appear);
            }
        }

        /// <summary>
        /// Sends the face as base64 to the cloud and shows a gray cloud icon while the request is
        /// pending. OnResponse later turns the icon green or red.
        /// </summary>
        public void SendFaceToServer()
        {
            this.Dispatcher.Invoke(() =>
            {
                imgCloud.Source = BitmapToImageSource(Properties.Resources.cloud_gray);
                imgCloud.Visibility = Visibility.Visible;
            });

            string base64 = TGMTimage.ImageToBase64(_bmpFace);
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "imageBase64", base64 },
                { "email", Program.emailCloud },
                { "secretkey", Program.secretKey },
                { "timeAppear", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };
            
            try
            {
                TGMTonline.SendPOSTrequest(Program.url + "/api/appear/add", data, OnResponse, 0);
            }
            catch(Exception ex)
            {
                FormMain.GetInstance().PrintError(ex.Message, 2000);
                // If the send throws, no response will arrive, so the face-bank busy flag is
                // cleared here instead of in OnResponse.
                Program.isFaceBankBusy.Set(false);
            }
        }

        /// <summary>
        /// Runs on the UI thread and first clears the busy flag, whatever the status.
        /// </summary>
        private void OnResponse(int statusCode, string response)
        {
            this.Dispatcher.Invoke(() =>
            {
                Program.isFaceBankBusy.Set(false);

                if (statusCode == 200)
                {
                    imgCloud.Source = BitmapToImageSource(Properties.Resources.cloud_green);

                    try
                    {
                        JObject jResult = JObject.Parse(response);
                        string person_id = jResult["person_id"]?.ToString();
                        string fullName = jResult["fullName"]?.ToString();
                        string percent = jResult["percent"]?.ToString();
                        string elapsed = jResult["elapsed"]?.ToString();
                        // personExist defaults to false when missing, so the labels turn red.
                        bool personExist = jResult["personExist"]?.ToObject<bool>() ?? false;
                        string groupName = jResult["groupName"]?.ToString();
                        string soundPath = jResult["soundPath"]?.ToString();
                        // timeAppear is read as milliseconds from the nested "$date" field and may
                        // be null.
                        long? timeAppear = jResult["timeAppear"]?["$date"]?.Value<long>();

                        // A reply without an ID, name or percent is shown raw, and the card is not
                        // added to the form.
                        if (string.IsNullOrEmpty(person_id) || string.IsNullOrEmpty(fullName) || string.IsNullOrEmpty(percent))
                        {
                            FormMain.GetInstance().PrintMessage(response, 2000);
                            return;
                        }

                        lbl_personID.Text = person_id;
                        lbl_fullName.Text = fullName;
                        lbl_percent.Text = percent + "%";

                        if (personExist == false)
                        {
                            lbl_personID.Foreground = lbl_fullName.Foreground = lbl_percent.Foreground = new SolidColorBrush(Colors.Red);
                        }

                        if (groupName != "")
                        {
                            lbl_group.Text = groupName;
                        }

                        txtTime.Text = DateTimeOffset.FromUnixTimeMilliseconds(timeAppear ?? 0).ToLocalTime().ToString("dd/MM/yyyy HH:mm:ss");

                        FormMain.GetInstance().AddItem(this);

                        if (Program.enableVoice)
                        {
                            if (fullName != "Khách mới")
                            {
                                TTS.GetInstance().PlayTtsAsync(fullName);
                            }
                            else
                            {
                                TTS.GetInstance().PlayTtsAsync("Quý khách");
                            }
                        }

                        // Play sound if found
                        if (File.Exists(soundPath))
                        {
                            TGMTsound.PlaySoundAsync(soundPath);
                        }
                        else
                        {
                            FormMain.GetInstance().PrintMessage("Not found: " + soundPath, 2000);
                        }
                    }
                    catch (Exception ex)
                    {
                        FormMain.GetInstance().PrintError(ex.Message, 2000);
                    }
                }
                else
                {
                    imgCloud.Source = BitmapToImageSource(Properties.Resources.cloud_red);
                    FormMain.GetInstance().PrintError(response, 2000);
                }
            });
        }

        /// <summary>
        /// Sends the appearance record to the configured URL. The image paths are relative to
        /// Program.saveDir, as Recognize stored them.
        /// </summary>
        private void SendPOSTrequest(Appear appear)
        {
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "personID", appear.personID },
                { "fullName", appear.fullName },
                { "imagePath", appear.imagePath },
                { "framePath", appear.framePath },
                { "percent", appear.percent.ToString() },
                { "timeAppear", appear.timeAppear.ToString("yyyy-MM-dd HH:mm:ss") },
                { "elapsed", appear.elapsed.ToString() },
                { "email", Program.postEmail },
                { "secretkey", Program.postSecret }
            };

            try
            {
                // Errors thrown during the send are only reported. Non-200 replies are handled in
                // OnResponsePOST.
                TGMTonline.SendPOSTrequest(Program.postURL, data, OnResponsePOST, 0);
            }
            catch (Exception ex)
            {
                FormMain.GetInstance().PrintError(ex.Message, 2000);
            }
        }

        private void OnResponsePOST(int statusCode, string response)
        {
            this.Dispatcher.Invoke(() =>
            {
                if (statusCode == 200)
                {
                    FormMain.GetInstance().PrintSuccess("POST request successful.", 2000);
                }
                else
                {
                    FormMain.GetInstance().PrintError(string.Format("POST request failed with status code: {0}", statusCode), 2000);
                }
            });
        }

        /// <summary>
        /// Marshals to the UI thread and switches the inner grid between yellow and the normal
        /// light blue background.
        /// </summary>
        public void SetHighlight(bool highlight)
        {
            this.Dispatcher.Invoke(() =>
            {
                if (innerGrid != null)
                {
                    innerGrid.Background = highlight ? new SolidColorBrush(Colors.Yellow) : new SolidColorBrush(Color.FromRgb(232, 240, 250));
                }
            });
        }

        // Hiển thị popup chỉnh sửa thông tin Person
        private void ShowPopupPerson()
        {
            // After OK, the person is reloaded from PersonMgr, so the card shows the saved edits
            // and not the object passed in. Other cards for the same ID are updated through the
            // main form.
            if (PopupPerson.GetInstance().ShowDialog(_person) == System.Windows.Forms.DialogResult.OK)
            {
                _person = PersonMgr.GetPerson(_person.personID);
                lbl_fullName.Text = _person.fullName;

                // Update all related PersonItems
                FormMain.GetInstance().UpdateAllPersonItems(_person.personID);
            }
        }

        // Method to update person information
        public void UpdatePersonDisplay(Person person)
        {
            // The update applies only when the IDs match, so it can be called on every card and
            // change just the matching ones.
            this.Dispatcher.Invoke(() =>
            {
                if (_person != null && _person.personID == person.personID)
                {
                    _person = person;
                    lbl_fullName.Text = person.fullName;
                    lbl_personID.Text = person.personID;
                }
            });
        }

        /// <summary>
        /// Detaches the card from a Panel or a ContentControl parent. Otherwise it removes the card
        /// from the nearest ItemsControl above it, trying the bound IList first and then the Items
        /// collection.
        /// </summary>
        private void RemoveFromParent()
        {
            // Try different parent types
            if (Parent is System.Windows.Controls.Panel panel)
            {
                panel.Children.Remove(this);
            }
            else if (Parent is ContentControl contentControl && contentControl.Content == this)
            {
                contentControl.Content = null;
            }
            else
            {
                var itemsControl = FindParentItemsControl(this);
                if (itemsControl != null)
                {
                    var itemsSource = itemsControl.ItemsSource as IList;
                    if (itemsSource != null && itemsSource.Contains(this))
                    {
                        itemsSource.Remove(this);
                    }
                    else if (itemsControl.Items.Contains(this))
                    {
                        itemsControl.Items.Remove(this);
                    }
                }
            }
        }

        private System.Windows.Controls.ItemsControl FindParentItemsControl(DependencyObject child)
        {
            // Walks up the visual tree and returns the nearest ItemsControl, or null if the root
            // is reached.
            DependencyObject parent = VisualTreeHelper.GetParent(child);
            while (parent != null)
            {
                if (parent is System.Windows.Controls.ItemsControl itemsControl)
                {
                    return itemsControl;
                }
                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;
        }
    }
}
