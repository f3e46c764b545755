using System.Runtime.InteropServices;
using System.Text;

namespace PELNETO.Model.Core
{
    /// <summary>
    /// Wrappers that turn the engine's fill-a-buffer string calls into managed strings.
    /// </summary>
    class MppApiStringTable
    {
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool MppApi_GetLocalizedString(int nID, StringBuilder sbText, int nTextSize);

        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool MppApi_GetFormatLocalizedString(int nFormatID, int nID, StringBuilder sbText, int nTextSize);

        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_GetRTLFlg();

        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_IsUseSysFontByTbsDlg();

        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool MppApi_GetLanguage(StringBuilder sbLang, int nTextSize);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool MppApi_GetVersionInfoString(StringBuilder sbLang, int nTextSize);

        /// <summary>
        /// Every wrapper here writes into the one shared MppApi.stringBuilder, so calls from
        /// several threads at once can mix results; the text is copied out with ToString before
        /// returning.
        /// </summary>
        public static string MppApi_GetLocalizedString(int nID)
        {
            string strText = "";
            // The 1024 passed as the buffer size has to stay within the capacity of
            // MppApi.stringBuilder.
            bool bRet = MppApi_GetLocalizedString(nID, MppApi.stringBuilder, 1024);
            // When the native call fails, an empty string is returned instead of whatever the
            // shared builder still holds.
            if (bRet)
            {
                strText = MppApi.stringBuilder.ToString();
            }
            return strText;
        }
        public static string MppApi_GetFormatLocalizedString(int nFormatID, int nID)
        {
            string strText = "";
            bool bRet = MppApi_GetFormatLocalizedString(nFormatID, nID, MppApi.stringBuilder, 1024);
            if (bRet)
            {
                strText = MppApi.stringBuilder.ToString();
            }
            return strText;
        }
        public static string MppApi_GetLanguage()
        {
            string strLanguage = "";
            bool bRet = MppApi_GetLanguage(MppApi.stringBuilder, 1024);
            if (bRet)
            {
                strLanguage = MppApi.stringBuilder.ToString();
            }
            return strLanguage;
        }
        public static string MppApi_GetVersionInfoString()
        {
            string strVersionInfoString = "";
            bool bRet = MppApi_GetVersionInfoString(MppApi.stringBuilder, 1024);
            if (bRet)
            {
                strVersionInfoString = MppApi.stringBuilder.ToString();
            }
            return strVersionInfoString;
        }
    }
}
