namespace PELNETO.ViewModel
{
    // copy 작업 종류에 따른 Enum
    public enum _e_copy_type
    {
        /// <summary>
        /// 0 means no copy or cut is pending, which is also the default value of this enum.
        /// </summary>
        COPY_TYPE_NON = 0,
        COPY_TYPE_COPY = 1,
        COPY_TYPE_CUT = 2,
    }
}
