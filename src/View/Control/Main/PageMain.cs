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

namespace PELNETO.View.Control.Main
{
// SKELETON: to be written
public class PageMain : Page {
  public WindowMain mainWindow;
  public WindowMain GetMainWindow() { return mainWindow; }
  public bool IsNewWindow() { throw new NotImplementedException(); }
  public void InitializePosition(e_InitPositionType t) { throw new NotImplementedException(); }
  public virtual void SavePosition() { throw new NotImplementedException(); }
  public virtual int _CallBackDll(ref MppApi.CALLBACK_DLL_INFO st) { throw new NotImplementedException(); }
  public virtual void Closing(CancelEventArgs e, bool closeFlg) { throw new NotImplementedException(); }
  public virtual void ShowScreenLock(int nShow) { throw new NotImplementedException(); }
 }
}
