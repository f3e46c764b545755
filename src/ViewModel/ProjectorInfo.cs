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
public class ProjectorInfo {
  public enum _e_ModerationFlg { MODERATION_FLG_DEFAULT, MODERATION_FLG_ON, MODERATION_FLG_OFF }
  public MppApiProjectorInfo.PROJECTOR_INFO infoDllData;
  public ObservableCollection<ProjectorInfo> childs;
  public string ProjectorName { get; set; }
  public string IpAddr { get; set; }
  public string UniqInfo { get; set; }
  public string Comment { get; set; }
  public string Ssid { get; set; }
  public bool IsMirrorInfo { get; set; }
  public bool Update(int n, bool b) { throw new NotImplementedException(); }
  public void SetSearchType(int n) { throw new NotImplementedException(); }
  public void UpdateMirrorInfo(ref ProjectorInfo parent, int index) { throw new NotImplementedException(); }
  public bool IsEqualInfo(int n) { throw new NotImplementedException(); }
 }
}
