/*
 * Defines the result passed to TextureUpdateComplete: an error flag, an error message and a list
 * of dependent resource ids.
 */
using System.Collections.Generic;

namespace MultiLoader.Data
{
    public delegate void TextureUpdateComplete(TextureUpdateResult result);

    public class TextureUpdateResult
    {
        public bool bError;
        public List<string> DependResourceIDs;
        public string errorMsg = "";

        public TextureUpdateResult() 
        {
            bError = false;
            // The id list starts empty rather than null, so callers can add ids or iterate it
            // straight away.
            DependResourceIDs = new List<string>();
        }
    }
}
