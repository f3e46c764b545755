using System;
using PELNETO.Model;
using PELNETO.ViewModel;

namespace PELNETO.View.Control.Main
{
// SKELETON: to be written (the control page: four screen areas, split mode, user list)
 public partial class PageMainGroupProjectionCtrl : PageMainGroupProjection
 {
  public override void UpdateControlStatus() { throw new NotImplementedException(); }
 }
}
