namespace PELNETO.ViewModel
{
    /// <summary>
    /// NIC情報クラス。
    /// </summary>
    public class NicInfo
    {
        /// <summary>
        /// NICの表示名
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// NICのIndex(0～)
        /// </summary>
        public int Index { get; set; }
    }
}
