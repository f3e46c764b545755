/*
 * Holds the texts and image a CheckableMessageBox displays. Each setter goes through SetProperty,
 * so a changed value raises PropertyChanged with that property's name, and an equal value raises
 * nothing.
 */
using EasyMP_Monitor.ViewModel;
using System.Windows.Media;

namespace PELNETO
{
    internal class CheckableMessageBoxViewModel : ViewModelBase
    {
        /// <summary>
        /// Strings start empty rather than null, so a label the constructor never sets, such as
        /// CancelLabel in the OK-only layout, reads as an empty string.
        /// </summary>
        private string _TitleLabel = string.Empty;
        public string TitleLabel
        {
            get { return _TitleLabel; }
            set { SetProperty(ref _TitleLabel, value); }
        }

        private string _CaptionLabel = string.Empty;
        public string CaptionLabel
        {
            get { return _CaptionLabel; }
            set { SetProperty(ref _CaptionLabel, value); }
        }

        private string _CheckBoxLabel = string.Empty;
        public string CheckBoxLabel
        {
            get { return _CheckBoxLabel; }
            set { SetProperty(ref _CheckBoxLabel, value); }
        }

        private string _OkLabel = string.Empty;
        public string OkLabel
        {
            get { return _OkLabel; }
            set { SetProperty(ref _OkLabel, value); }
        }

        private string _CancelLabel = string.Empty;
        public string CancelLabel
        {
            get { return _CancelLabel; }
            set { SetProperty(ref _CancelLabel, value); }
        }

        /// <summary>
        /// Stays null if the icon conversion in CheckableMessageBox fails.
        /// </summary>
        private ImageSource _questionImage;

        public System.Windows.Media.ImageSource QuestionImage
        {
            get { return _questionImage; }
            set { SetProperty(ref _questionImage, value); }
        }
    }
}
