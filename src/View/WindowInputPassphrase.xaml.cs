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
public partial class WindowInputPassphrase : Window { public TextBlock textBlock_InputPassphrase, textBlock_PassSave; public CheckBox checkBox_PassSave; public PasswordBox passwordBox_Passphrase; }
}
