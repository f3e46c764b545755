namespace PELNETO.Model.Core
{
    /// <summary>
    /// エンジンAPIの戻り値
    /// </summary>
    public class MppApiDefine
    {
        public enum MppApi_Result
        {
            MppApi_OK = 0,
            MppApi_ERR_NO_FILE = -1,            // ファイルが存在しない
            MppApi_ERR_INVALID_PARAM = -4,      // INファイルパラメータＮＧ
        }
    }

    /// <summary>
    /// MppApi_GetMode() の値 (MPP_APP_MODE の他)
    /// </summary>
    public class MppCmdDefines
    {
        public const int MODE_AP = 2;
    }
}
