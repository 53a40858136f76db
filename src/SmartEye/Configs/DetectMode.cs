/*
 * Defines the two detection mode names, auto and manual, as constants.
 */
namespace SmartEye {
    public class DetectMode {
        public const string auto = "auto";
        public const string manual = "manual";
    }
}
