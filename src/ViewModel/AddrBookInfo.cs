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
public class AddrBookInfo {
  public MppApiAddrFile.ADDR_FILE_INFO infoDllData;
  public enum SHARE_ADDR_STATUS { SHARE_ADDR_STATUS_FALSE, SHARE_ADDR_STATUS_NONE, SHARE_ADDR_STATUS_UNREAD }
  public ObservableCollection<AddrBookInfo> Childs { get; set; }
  public AddrBookInfo Parent { get; set; }
  public int Type { get; set; }
  public bool ShareFlg { get; set; }
  public string ProfileName { get; set; }
  public string ProfileNameEdit { get; set; }
  public bool IsSelected { get; set; }
  public bool IsInEditMode { get; set; }
  public int ChildPrjFileCount { get; set; }
  public void StartEdit() { throw new NotImplementedException(); }
  public void StopEdit() { throw new NotImplementedException(); }
  public void Update(AddrBookInfo parent, ref MppApiAddrFile.ADDR_FILE_INFO info, int shareStatus) { throw new NotImplementedException(); }
  public AddrBookInfo UpdateChildItem(bool b, _e_tree_mode m, string s) { throw new NotImplementedException(); }
  public void OutputLog(string s) { throw new NotImplementedException(); }
  public void DeleteChildItem(AddrBookInfo c) { throw new NotImplementedException(); }
  public int ChkFileName(int type, string name, AddrBookInfo self) { throw new NotImplementedException(); }
  public void UpdateProfileName(int shareStatus) { throw new NotImplementedException(); }
 }
}
