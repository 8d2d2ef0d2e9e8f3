/*
 * Joins two path parts with a forward slash, and reads a platform's display name.
 */
namespace FMODUnity
{
    public static class PathUtil
    {
        public static string Combine(string path1, string path2)
        {
            return path1 + "/" + path2;
        }

        public static string GetDisplayName(Platform platform)
        {
            return platform.DisplayName;
        }
    }
}
