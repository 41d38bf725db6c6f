/*
 * Declares the callback type that receives a ResLoaderData.
 */
using VLResFactory;
namespace MultiLoader.Data
{
    public delegate void LoadComplete(ResLoaderData data);
}
