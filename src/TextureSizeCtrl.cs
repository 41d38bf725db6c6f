/*
 * Maps texture size enum values to edge lengths in pixels.
 */
namespace MultiLoader.Data
{
    public enum TextureSize
    {
        //size = 2^(index+4)
        s16 = 0,
        s32 ,
        s64 ,
        s128 ,
        s256 
    }

    public class TextureSizeCtrl
    {
        public static int ToInt(TextureSize size)
        {
            // s128 has the value 3, so 16 << 3 gives 128.
            return 16 << (int)size;
        }


    }
}
