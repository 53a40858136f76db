/*
 * Names three camera source kinds as static, reassignable string fields.
 */
namespace SmartEye {
    public static class CameraTypes {
        public static string Webcam = "Webcam";
        public static string Video = "Video";
        public static string Camera = "Camera";
    }
}
