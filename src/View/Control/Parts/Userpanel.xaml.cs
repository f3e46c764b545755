/*
 * Play, stop and pause buttons for a user panel that send an analytics event through SendDataToGA
 * only when the clicked button differs from the last recorded status. previousStatus holds "play",
 * "stop" or "pause", or stays empty until the first Checked or Clicked handler runs. The Checked
 * handlers only seed the status when none is recorded and send nothing. The Clicked handlers send
 * the event and record the new status. On load, playStatus is forced to left-to-right when the
 * right-to-left flag is set.
 */
using System.Windows;
using System.Windows.Controls;
using PELNETO.Model.Core;
using PELNETO.ViewModel;

namespace PELNETO.View.Control.Parts
{
    /// <summary>
    /// UserPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class Userpanel : UserControl
    {
        /// <summary>
        /// Shared by all six button handlers as the last reported playback state.
        /// </summary>
        private string previousStatus = "";
        public Userpanel()
        {
            this.InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (MppApiStringTable.MppApi_GetRTLFlg())
            {
                // Only playStatus is switched; other elements keep the direction they inherit.
                playStatus.FlowDirection = System.Windows.FlowDirection.LeftToRight;
            }
        }

        private void Btn_Display_Checked(object sender, RoutedEventArgs e)
        {
            // Seeds the status without an event, so if the panel starts with Display checked, a
            // later click on Display sends nothing.
            if (previousStatus == "")
            {
                previousStatus = "play";
            }
        }

        private void Btn_Stop_Checked(object sender, RoutedEventArgs e)
        {
            if (previousStatus == "")
            {
                previousStatus = "stop";
            }
        }

        private void Btn_Pause_Checked(object sender, RoutedEventArgs e)
        {
            if (previousStatus == "")
            {
                previousStatus = "pause";
            }
        }

        private void Btn_Display_Clicked(object sender, RoutedEventArgs e)
        {
            // Repeated clicks on one button send one event: play then play sends once, while play,
            // stop, play sends three.
            if (previousStatus != "play")
            {
                SendDataToGA GAsender = SendDataToGA.GetInstance();
                GAsender.SendDataToGA4_event(GAsender.PLAY_CONTROLUI, GAsender.EXECUTION);
                previousStatus = "play";
            }
        }

        private void Btn_Stop_Clicked(object sender, RoutedEventArgs e)
        {
            // The same duplicate check as Display, keyed on "stop".
            if (previousStatus != "stop")
            {
                SendDataToGA GAsender = SendDataToGA.GetInstance();
                GAsender.SendDataToGA4_event(GAsender.STOP_CONTROLUI, GAsender.EXECUTION);
                previousStatus = "stop";
            }
        }

        private void Btn_Pause_Clicked(object sender, RoutedEventArgs e)
        {
            // The same duplicate check, keyed on "pause".
            if (previousStatus != "pause")
            {
                SendDataToGA GAsender = SendDataToGA.GetInstance();
                GAsender.SendDataToGA4_event(GAsender.PAUSE_CONTROLUI, GAsender.EXECUTION);
                previousStatus = "pause";
            }
        }
    }
}
