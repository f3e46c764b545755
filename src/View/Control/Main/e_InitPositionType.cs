using System.Windows;
using System.Windows.Controls;


namespace PELNETO.View.Control.Main
{
    public enum e_InitPositionType
    {
        Center, // 부모Control이 없을때 화면 중앙에 표시
        ParentCenter, // 부모Control에 따라 중앙 표시
        ToolBar, // 일반 툴바 메뉴
        DeliveryToolBar, // Delivery 툴바 메뉴
    };
    
}
