namespace VLResFactory
{
    /// <summary>
    /// Result of a resource load, handed to a LoadComplete callback.
    /// </summary>
    public class ResLoaderData
    {
    }
}
