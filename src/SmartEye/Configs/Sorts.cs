/*
 * Defines the ascending and descending sort order names as string constants.
 */
namespace SmartEye
{
    public class Sorts
    {
        public const string asc = "asc";
        public const string desc = "desc";
    }
}
