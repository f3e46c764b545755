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

namespace PELNETO.View
{
// SKELETON: to be written
public partial class WindowMain : Window {
  public int _CallBackDll(ref MppApi.CALLBACK_DLL_INFO st) { throw new NotImplementedException(); }
  public void ChangePage(_e_ctrl_pad_show_mode mode, bool b) { throw new NotImplementedException(); }
  public void CloseCustom(bool b) { throw new NotImplementedException(); }
  public void EnableWindow(bool b) { throw new NotImplementedException(); }
  public bool IsConnected() { throw new NotImplementedException(); }
  public bool CloseProjectionSubWindows() { throw new NotImplementedException(); }
 }
}
