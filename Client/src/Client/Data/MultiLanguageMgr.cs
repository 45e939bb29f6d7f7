using System.Collections.Generic;

namespace Client.Data
{
    /// <summary>
    /// The game's texts by key.
    /// </summary>
    public class MultiLanguageMgr
    {
        private static readonly Dictionary<string, string> s_dicText = new Dictionary<string, string>
        {
            { "CannotPlayAd", "No ad is ready yet. Please try again later." },
        };

        /// <summary>
        /// An unknown key comes back as it is.
        /// </summary>
        public static string GetText(string strKey)
        {
            string strText;
            return s_dicText.TryGetValue(strKey, out strText) ? strText : strKey;
        }
    }
}
