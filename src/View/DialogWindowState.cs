namespace PELNETO.View
{
    // 사용자 등록을 위한 창 상태값
    public enum _e_WindowWaitingType
    {
        Initializing,   // 대기 : 초기화
        Connecting,     // 대기 : 로드연결
        Delivery, // 대기 : 전달
    };

    // Control Pad 에서 보여줄 화면의 타입
    public enum _e_ctrl_pad_show_mode
    {
        ctrl_pad_show_mode_search,            // 검색 화면.
        ctrl_pad_show_mode_ctrl_pad,          // 장비 컨트롤 화면.
        ctrl_pad_show_mode_tool_bar,          // 미니 툴 바.
        ctrl_pad_show_mode_thumbnail,         // thumb Nail 화면.
        ctrl_pad_show_mode_delivery_data_send, // Delivery 화면
        ctrl_pad_show_mode_pre_dialog,

    }

    //Delivery dialog status class
    public enum _e_dialogDeliveryStatusType
    {
        /// <summary>
        /// -1 means no delivery dialog state, which sits apart from the counted values 0 and 1.
        /// </summary>
        e_dialogDeliveryStatusTypeNon = -1,
        e_dialogDeliveryStatusTypeDelivering = 0, // Delivery status : Delivering
        e_dialogDeliveryStatusTypeEnd = 1, // Delivery status : End
    }
}
