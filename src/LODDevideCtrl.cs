/*
 * Turns LOD levels into powers of two by bit shifting.
 */
namespace MultiLoader.Data
{
    //LOD中的每个等级
    public enum LODDevide
    {
        LodDevide_1 = 0,
        LodDevide_2 ,
        LodDevide_4 ,
        LodDevide_8 ,
        LodDevide_16
    }

    public class LODDevideCtrl
    {
        public static int ToInt(LODDevide lod)
        {
            // LodDevide_8 has the value 3, so 1 << 3 gives 8.
            return 1 << (int)lod;
        }


    }
}
