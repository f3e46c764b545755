/*
 * Holds the texts a VerificationMessageBox shows: a title, two caption blocks, the link text and
 * the two button labels. Each setter uses SetProperty, so only a real change raises
 * PropertyChanged.
 */
using EasyMP_Monitor.ViewModel;

namespace PELNETO
{
    internal class VerificationMessageBoxViewModel : ViewModelBase
    {
        /// <summary>
        /// Every label starts as an empty string, so no binding sees null before the constructor
        /// assigns it.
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

        private string _HyperLinkLabel = string.Empty;
        public string HyperLinkLabel
        {
            get { return _HyperLinkLabel; }
            set { SetProperty(ref _HyperLinkLabel, value); }
        }

        /// <summary>
        /// Filled in both VerificationMessageBox branches from two resource strings joined with
        /// CRLF.
        /// </summary>
        private string _CaptionLabel2 = string.Empty;
        public string CaptionLabel2
        {
            get { return _CaptionLabel2; }
            set { SetProperty(ref _CaptionLabel2, value); }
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
    }
}
