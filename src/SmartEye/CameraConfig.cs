/*
 * Holds one camera's settings in five settable properties, with value equality over all five and a
 * property-by-property copy, so two configurations can be compared or one copied and edited
 * without changing the original.
 */
namespace SmartEye
{
    class CameraConfig
    {
        public bool enable { get; set; }
        public string name { get; set; }
        public string cameraType { get; set; }
        public string source { get; set; }
        public string resolution { get; set; }

        public override bool Equals(object obj)
        {
            CameraConfig c = obj as CameraConfig;
            if(c == null)
            {
                return false;
            }

            // String == compares ordinally and is case-sensitive, and two null strings count as
            // equal, so unset names still match.
            return this.enable == c.enable && this.name == c.name && this.cameraType == c.cameraType
                        && this.source == c.source && resolution == c.resolution;
        }

        public override int GetHashCode()
        {
            // Hashes the same five values that Equals compares, so equal configurations always
            // produce equal hash codes.
            return (enable, name, cameraType, source, resolution).GetHashCode();
        }

        public CameraConfig Clone()
        {
            return new CameraConfig()
            {
                enable = this.enable,
                name = this.name,
                cameraType = this.cameraType,
                source = this.source,
                resolution = this.resolution
            };
        }
    }
}
