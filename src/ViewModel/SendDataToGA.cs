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
public class SendDataToGA { public static SendDataToGA GetInstance() { throw new NotImplementedException(); }
  public string EXECUTION = "";
  public string ENABLE = "";
  public string DISABLE = "";
  public string DISPLAY = "";
  public string SESSIONTIME = "";
  public string GA_SEND_SUCCESS = "";
  public string SCREEN_OPTION = "";
  public string SCREEN_CONMETHODSELECTION = "";
  public string SCREEN_THUMBNAIL = "";
  public string SELECTPAGE_THUMBNAIL = "";
  public string UPDATE_THUMBNAIL = "";
  public string DESELECTALL_THUMBNAIL = "";
  public string LARGESCREENDISPLAY_THUMBNAIL = "";
  public string SMALLSCREENDISPLAY_THUMBNAIL = "";
  public string PREVIOUSPAGE_THUMBNAIL = "";
  public string NEXTPAGE_THUMBNAIL = "";
  public string BACK_THUMBNAIL = "";
  public string SELFPROJECTION_THUMBNAIL = "";
  public string NARROWINGSCREEN_THUMBNAIL = "";
  public string SELECTEDPROJECTION_THUMBNAIL = "";
  public string CLOSE_THUMBNAIL = "";
  public string PLAY_CONTROLUI = "";
  public string STOP_CONTROLUI = "";
  public string PAUSE_CONTROLUI = "";
  public void SendDataToGA4_event(string name, string value) { throw new NotImplementedException(); }
  public void SendDataToGA4_event(string name, long value) { throw new NotImplementedException(); }
  public void SendDataToGA4_screen(string name) { throw new NotImplementedException(); }
  public long GetSessionTime() { throw new NotImplementedException(); }
  public void ResetSessionTime() { throw new NotImplementedException(); }
  public int getSendSuccessCount() { throw new NotImplementedException(); }
  public void CreatePoolPayLoadData() { throw new NotImplementedException(); }
  public void IncrementTotalOperateNumber() { throw new NotImplementedException(); }
  public void SetConnectProjectorSearchType(ObservableCollection<ProjectorInfo> l) { throw new NotImplementedException(); }
 }
}
