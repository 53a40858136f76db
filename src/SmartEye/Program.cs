/*
 * Holds application-wide settings as mutable static fields and starts the WinForms app. Main turns
 * on visual styles and loads the SmartEye section of config.ini through TGMTini. It then
 * initialises the registry helper under the same name and runs the FormMain singleton as the main
 * window. An exception thrown out of the message loop is shown in an error box, after which Main
 * returns and the process ends. The fields begin at these defaults and are read elsewhere; for
 * example, PersonMgr.MergePerson uses saveDir and faceBank.
 */
using FacialSDK;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TGMTcs;

namespace SmartEye
{
    static class Program
    {
        public static int session = 20;
        public static string title = "";
        /// <summary>
        /// The only const here, so it cannot be changed by config at run time.
        /// </summary>
        public const float expandRatio = 1.2f;
        public static string detectMode = DetectMode.auto;
        public static Keys hotKey = Keys.F5;
        public static string weightPath = @"model/best_facedetect.onnx";
        public static string classesPath = @"model/facedetect.names";
        public static int inputWidth = 1024;
        public static int inputHeight = 1024;
        public static float minScore = 0.5f;
        public static bool checkMinSize = true;
        public static int minFaceSize = 100;
        public static bool drawOutput = false;
        public static int thickness = 4;
        public static List<CameraConfig> cameraConfigs;
        public static YoloFace yoloFace = null;
        public static float minRectScore = 0.7f;
        public static bool checkFaceAngle = true;
        public static bool checkOcclusion = false;
        public static string occlusionWeightPath = @"model/best_occlusion.onnx";
        public static string occlusionClassesPath = @"model/occlusion.names";
        public static int classifierInputWidth = 224;
        public static int classifierInputHeight = 224;
        public static int NUM_CAM = 4;
        public static bool inited = false;
        public static int delay = 100;
        /// <summary>
        /// Ends with the platform separator so callers can append a person ID directly and get a
        /// folder path.
        /// </summary>
        public static string saveDir = "images" + System.IO.Path.DirectorySeparatorChar;
        /// <summary>
        /// Null until assigned elsewhere; MergePerson calls LoadFaceList on it, so it must be set
        /// before a merge.
        /// </summary>
        public static FaceBank faceBank = null;
        public static AtomicBool isFaceBankBusy = new AtomicBool(false);
        public static int selectFaceIdx = 0;
        //for auto add unknow
        public static int percent = 70;
        /// <summary>
        /// Kept separate from percent, which holds its own threshold value.
        /// </summary>
        public static int percentAddSample = 90;
        public static bool autoAddNew = true;
        public static int numResult = 50;
        public static bool playSoundSuccess = true;
        public static bool playSoundError = true;
        public static string sound_error =              @"sound\erro.mp3";
        public static string sound_success =            @"sound\DING.mp3";
        public static string sound_newAppear =          @"sound\pop_7e9Is8L.mp3";
        public static string sound_existAppear =        @"sound\DING.mp3";
        public static bool enableVoice = false;
        public static bool enableEmail = false;
        public static bool enableCloud = false;
        public static string url = "https://face.example";
        public static string emailCloud = "", secretKey = "";
        public static string parkName = "";

        public static TGMTemail mailer;
        public static string emailSender;
        public static string passwordSender;
        public static string emailReceiver;
        public static bool enablePOSTrequest = false;
        public static string postURL = "";
        public static string postEmail = "";
        public static string postSecret = "";
        /// <summary>
        /// Windows Forms needs a single-threaded COM apartment on the UI thread for dialogs and the
        /// clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created; WinForms throws InvalidOperationException
            // when it is called later.
            Application.SetCompatibleTextRenderingDefault(false);
            var ini = TGMTini.GetInstance();
            // Config is loaded before FormMain is created, so the form can read the loaded values.
            ini.LoadConfig("config.ini", "SmartEye");
            TGMTregistry.GetInstance().Init("SmartEye");
            try
            {
                // Blocks until the main form closes.
                Application.Run(FormMain.GetInstance());
            }
            catch (Exception ex)
            {
                // Only exceptions thrown out of Application.Run on this thread reach this handler.
                MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
