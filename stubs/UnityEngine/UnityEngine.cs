// Stand-in for the Unity engine, not the engine: only the members that MultiLoader.Data uses.
namespace UnityEngine
{
    /// <summary>
    /// A texture's name and size in pixels.
    /// </summary>
    public class Texture
    {
        public string name { get; set; }
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Debug
    {
        /// <summary>
        /// Writes the message to standard error.
        /// </summary>
        public static void LogWarning(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
