using PELNETO.Model.Core;
using PELNETO.View;
using Xunit;

namespace PELNETO.Tests
{
    /// <summary>
    /// The options dialog's rules that run without WPF: its settings through the environment
    /// wrappers, the band that forbids audio, the change checks of SettingInfo and the strings.
    /// </summary>
    [Collection("Engine")]
    public class OptionTests
    {
        /// <summary>
        /// Apply writes through the wrappers and the dialog reads back what it wrote; Initial value
        /// resets the stored settings. UpdateControl judges the band it reads back.
        /// </summary>
        [Fact]
        public void AppliedSettingsAreReadBackAndResetToInitialValues()
        {
            MppApiEnvironment.MppApi_ResetEnvironment(false, true);

            MppApiEnvironment.MppApi_SetUserName("Presenter 1");
            MppApiEnvironment.MppApi_SetProjectionBand(4, true);
            MppApiEnvironment.MppApi_RegEnvironment(false);

            Assert.Equal("Presenter 1", MppApiEnvironment.MppApi_GetUserName());
            Assert.Equal(4u, MppApiEnvironment.MppApi_GetProjectionBand());
            Assert.True(MppApiEnvironment.IsProhibitsAudioTransfer((int)MppApiEnvironment.MppApi_GetProjectionBand()));

            MppApiEnvironment.MppApi_ResetEnvironment(false, true);

            Assert.Equal("", MppApiEnvironment.MppApi_GetUserName());
            Assert.False(MppApiEnvironment.IsProhibitsAudioTransfer((int)MppApiEnvironment.MppApi_GetProjectionBand()));
        }

        /// <summary>
        /// Only the two narrowest bands (512K = 4, 256K = 5) forbid audio transfer.
        /// </summary>
        [Theory]
        [InlineData(3, false)]
        [InlineData(5, true)]
        public void OnlyTheNarrowestBandsProhibitAudioTransfer(int band, bool expected)
        {
            Assert.Equal(expected, MppApiEnvironment.IsProhibitsAudioTransfer(band));
        }

        /// <summary>
        /// Apply writes a value only when it differs from the last applied one.
        /// </summary>
        [Fact]
        public void SettingInfoReportsOnlyChangedValues()
        {
            SettingInfo setting = new SettingInfo { m_nProjectionBand = 2, m_nPerformance = 4, m_bBtnWebRTC = false };

            Assert.True(setting.IsUpdatedProjectionBand(3));
            Assert.False(setting.IsUpdatedProjectionBand(2));
            Assert.True(setting.IsUpdatedPerformance(3));
            Assert.False(setting.IsUpdatedPerformance(4));
            Assert.True(setting.IsUpdateWebRTC(true));
            Assert.False(setting.IsUpdateWebRTC(false));
        }

        /// <summary>
        /// The resx is embedded as PELNETO.Properties.Resources and the keys the dialogs read have
        /// values.
        /// </summary>
        [Fact]
        public void ResourcesResolveKeysReadByTheDialogs()
        {
            Assert.Equal("Options", PELNETO.Properties.Resources.LZD_BTN_OPTION);
            Assert.False(string.IsNullOrEmpty(PELNETO.Properties.Resources.LZD_CAP_VERSION_INFO));
            Assert.False(string.IsNullOrEmpty(PELNETO.Properties.Resources.LZD_ERR_DONOT_SHOW_THIS_DLG));
        }
    }
}
