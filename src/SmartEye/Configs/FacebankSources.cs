/*
 * Names the online and offline face bank sources as static strings.
 */
namespace SmartEye {
    public static class FacebankSources {
        public static string Online = "Online";
        public static string Offline = "Offline";
    }
}
