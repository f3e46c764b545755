using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using PELNETO.Model;
using PELNETO.Model.Core;
using PELNETO.ViewModel;
using PELNETO.View;
using PELNETO.View.Control.Main;

namespace PELNETO.ViewModel
{
// SKELETON: to be written
public class ProjectionPageCommonInfo {
  public enum _e_Update_Selected_Control { SEL_NON, SEL_BTN_UPDATE, SEL_BTN_SWITCH_BIG, SEL_BTN_SWITCH_SMALL, SEL_BTN_RETURN, SEL_BTN_PRE_PAGE, SEL_BTN_NEXT_PAGE, SEL_CMB_PAGE }
  public int userInfoSortDirection;
  public ThumbnailListInfo tnlInfo;
  public MppApiUserInfo.THUMBNAIL_LIST_TYPE m_eType;
  public bool IsScreenWitdhWxga { get; set; }
  public bool IsShowPageProjection { get; set; }
  public int ConnectProjectorCount { get { throw new NotImplementedException(); } }
  public int _CallBackDll(ref MppApi.CALLBACK_DLL_INFO st) { throw new NotImplementedException(); }
  public void ShowScreenLock(int n) { throw new NotImplementedException(); }
  public void ShowProjectionWindow(PELNETO.View._e_ctrl_pad_show_mode m) { throw new NotImplementedException(); }
  public void RegToolBarPosition() { throw new NotImplementedException(); }
  public void BrtnCloseThumbnail() { throw new NotImplementedException(); }
  public void BrtnSwitchBigThumbnail() { throw new NotImplementedException(); }
  public void BrtnSwitchSmallThumbnail() { throw new NotImplementedException(); }
  public void BtnThumbnailCombo() { throw new NotImplementedException(); }
  public void BtnThumbnailNext() { throw new NotImplementedException(); }
  public void BtnThumbnailPrev() { throw new NotImplementedException(); }
  public void BtnThumbnailUpdate() { throw new NotImplementedException(); }
  public void DialogToolbar_ButtonProjectionMyself() { throw new NotImplementedException(); }
  public void ResetThumbnailViewerControl() { throw new NotImplementedException(); }
  public void SetDummyDataUserInfo() { throw new NotImplementedException(); }
  public void SetScreenAreaBySelectThumbnail() { throw new NotImplementedException(); }
  public void SwitchThumbnailTypeNarrowing() { throw new NotImplementedException(); }
  public void SwitchThumbnailTypeReturn(bool b) { throw new NotImplementedException(); }
  public void UpdateThumbnailListType(bool? b) { throw new NotImplementedException(); }
  public void UpdateScreenWitdhWxga() { throw new NotImplementedException(); }
 }
}
