namespace VLResFactory
{
    /// <summary>
    /// Level of detail a texture is loaded at; L0 is the first.
    /// </summary>
    public enum LODValue
    {
        L0 = 0
    }
}
