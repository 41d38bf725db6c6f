namespace MultiLoader.Data
{
    /// <summary>
    /// Used to Store Lod Info
    /// </summary>
    public class LODInfo
    {
        /// <summary>
        /// Devide For Lod
        /// </summary>
        public LODDevide Devide { get; set; }
        /// <summary>
        /// Size For Concise Lod
        /// </summary>
        public TextureSize MiniTexSize { get; set; } = TextureSize.s64;

        public LODInfo() { }
        public LODInfo (LODDevide devide,TextureSize minTexSize)
        {
            Devide = devide;
            MiniTexSize = minTexSize;
        }

        /// <summary>
        /// Returns a new instance holding the same Devide and MiniTexSize.
        /// </summary>
        public LODInfo Clone()
        {
            return new LODInfo(Devide, MiniTexSize);
        }



        public static bool operator == (LODInfo info1, LODInfo info2)
        {
            // ReferenceEquals is used so this operator does not call itself, and two nulls compare
            // equal.
            if (ReferenceEquals(info1, info2))
                return true;
            // Exactly one side null means not equal.
            if (ReferenceEquals(info1, null) || ReferenceEquals(info2, null))
                return false;
            return info1.Devide == info2.Devide && info1.MiniTexSize == info2.MiniTexSize;
        }
        public static bool operator != (LODInfo info1, LODInfo info2)
        {
            return !(info1 == info2);
        }

        /// <summary>
        /// Set Internal Info by other.
        /// </summary>
        /// <param name="info">other lod info.</param>
        public void Set(LODInfo info)
        {
            // info must not be null.
            Devide = info.Devide;
            MiniTexSize = info.MiniTexSize;
        }


    }
}
