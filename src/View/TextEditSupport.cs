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
public class TextEditSupport {
  public void TextInput(object s, System.Windows.Input.TextCompositionEventArgs e) { throw new NotImplementedException(); }
  public void Executed(object s, System.Windows.Input.ExecutedRoutedEventArgs e) { throw new NotImplementedException(); }
  public void TextChanged(object s, TextChangedEventArgs e) { throw new NotImplementedException(); }
 }
}
