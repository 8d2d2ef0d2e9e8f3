namespace FMODUnity
{
    /// <summary>
    /// A target platform; PathUtil.GetDisplayName shows its name.
    /// </summary>
    public class Platform
    {
        public string DisplayName;
    }

    public class ThreadAffinityGroup
    {
        /// <summary>
        /// The number of affinity groups.
        /// </summary>
        public const int NumGroups = 3;
    }
}
