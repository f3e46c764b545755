/*
 * Wraps the native string-table, language and version exports so callers get managed strings. Each
 * public wrapper passes the shared MppApi.stringBuilder and MppApi.BUFF_SIZE_STRING to the native
 * call. On success it copies the text out with ToString; on failure it returns an empty string.
 * Because every wrapper fills the same builder, two wrappers must not run at once.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace PELNETO.Model.Core
{
    class MppApiStringTable
    {
        /// <summary>
        /// The private externs take the buffer, and the public methods of the same name take only
        /// IDs. C# picks between them by parameter list, so callers outside the class reach only
        /// the string-returning versions.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool MppApi_GetLocalizedString(int nID, StringBuilder sbText, int nTextSize);

        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool MppApi_GetFormatLocalizedString(int nFormatID, int nID, StringBuilder sbText, int nTextSize);

        /// <summary>
        /// Returns its answer directly, with no buffer, so it is public and needs no wrapper.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_GetRTLFlg();

        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_IsUseSysFontByTbsDlg();

        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool MppApi_GetLanguage(StringBuilder sbLang, int nTextSize);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool MppApi_GetVersionInfoString(StringBuilder sbText, int nTextSize);

        public static string MppApi_GetLocalizedString(int nID)
        {
            string strText = "";
            // The BUFF_SIZE_STRING passed as the buffer size has to stay within the capacity of
            // MppApi.stringBuilder.
            bool bRet = MppApi_GetLocalizedString(nID, MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING);
            // On false the builder is not read, so text left from an earlier call never ends up in
            // the result.
            if (bRet)
            {
                strText = MppApi.stringBuilder.ToString();
            }
            return strText;
        }
        public static string MppApi_GetFormatLocalizedString(int nFormatID, int nID)
        {
            string strText = "";
            // Both IDs go to the native side, which writes the finished text into the shared
            // builder.
            bool bRet = MppApi_GetFormatLocalizedString(nFormatID, nID, MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING);
            if (bRet)
            {
                strText = MppApi.stringBuilder.ToString();
            }
            return strText;
        }
        public static string MppApi_GetLanguage()
        {
            string strLanguage = "";
            // The builder must be read before any other wrapper runs, since the next call
            // overwrites the same buffer.
            bool bRet = MppApi_GetLanguage(MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING);
            if (bRet)
            {
                strLanguage = MppApi.stringBuilder.ToString();
            }
            return strLanguage;
        }
        public static string MppApi_GetVersionInfoString()
        {
            string strVersionInfoString = "";
            bool bRet = MppApi_GetVersionInfoString(MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING);
            if (bRet)
            {
                strVersionInfoString = MppApi.stringBuilder.ToString();
            }
            return strVersionInfoString;
        }
    }
}
