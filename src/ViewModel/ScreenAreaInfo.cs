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
public class ScreenAreaInfo { public ScreenAreaInfo(int n) {} public int ScreenAreaNo { get; set; } public bool SelectFlg { get; set; } public string UserName { get; set; } public void UpdateButtonStatus() { throw new NotImplementedException(); } }
}
