/*
 * Global definitions. The enum numbers the sub-window slots from 0, and its last member, count,
 * equals the slot total (13), so it can serve as an array length.
 */
namespace PELNETO.Global
{
    public static class Glb
    {
        /// <summary>
        /// PageMainBaseInfo のサブウィンドウ枠の番号
        /// </summary>
        public enum _e_sub_window
        {
            checkableMessageBox = 0,
            windowInputModeratorPassword,
            windowOption,
            windowProjectorInfo,
            windowScreenLock,
            windowWaiting,
            windowInputKeyword,
            windowInputPassphrase,
            windowNicSelect,
            windowProjectorProperty,
            windowSaveAddrBook,
            msgBoxVersion,
            windowWaitingDelivery,
            count
        }
    }
}
