/*
 * Tests the model's wrappers around the engine that runs in this process: a managed callback
 * registered by Initialize and called back through _CallBackDll, the consent dialog raised while
 * Initialize runs, strings the engine fills in by id, and projector records copied into a struct
 * by index. Engine state is shared across the collection, so tests clear what they read, such as
 * the projector list and the consent flag, before or after asserting.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PELNETO.Model;
using PELNETO.Model.Core;
using Xunit;

namespace PELNETO.Tests
{
    /// <summary>
    /// The model's marshalling wrappers, run on the engine stand-in.
    /// </summary>
    [Collection("Engine")]
    public class ModelTests
    {
        [Fact]
        public void InitializeRegistersTheCallbackTheEngineCalls()
        {
            var received = new List<int>();
            // Initialize takes the delegate and an empty argument array and must report success.
            Assert.True(MppApi.Initialize((ref MppApi.CALLBACK_DLL_INFO info) =>
            {
                received.Add(info.nMsg);
                return 7;
            }, new string[0]));

            // _CallBackDll is called directly with a hand-built message, and it reaches the
            // registered lambda: the lambda's 7 comes back as the result and its nMsg is recorded.
            var msg = new MppApi.CALLBACK_DLL_INFO { nMsg = MppApi.WM_SHOW_MESSAGE };
            Assert.Equal(7, MppApi._CallBackDll(ref msg));
            Assert.Contains(MppApi.WM_SHOW_MESSAGE, received);
        }

        [Fact]
        public void StartAsksForTheUsageConsentAndKeepsTheAnswer()
        {
            var asked = new List<int>();
            // As App.CallBackDll answers the consent dialog when the user agrees.
            Assert.True(MppApi.Initialize((ref MppApi.CALLBACK_DLL_INFO info) =>
            {
                if (info.nMsg == (int)MppApi._e_CallbackMsg.WM_SHOW_DIALOG_VERIFICATION)
                {
                    // wParam points at a VERIFICATION_INFO in unmanaged memory, and PtrToStructure
                    // copies it out so its type can be kept.
                    asked.Add(Marshal.PtrToStructure<MppApi.VERIFICATION_INFO>(info.wParam).type);
                }
                return 0;
            }, new string[0]));

            // Initialize must raise exactly one verification dialog, of the research-usage type,
            // and the answer must be stored as a true flag.
            Assert.Equal(new[] { (int)_e_VerificationType.ResearchUsageSituation }, asked);
            Assert.True(MppApiEnvironment.MppApi_GetReserachUsageSituationFlg());
            // Clears the consent flag so the tests that follow start without it.
            MppApiEnvironment.MppApi_SetReserachUsageSituationFlg(false, false);
        }

        [Fact]
        public void StringsFilledByTheEngineComeBackForTheIdAsked()
        {
            string profileNameTooLong = MppApiStringTable.MppApi_GetLocalizedString(LocalizeDefine.LZD_ERR_PROFILE_NAME_MAX_OVER);
            string folderNameMissing = MppApiStringTable.MppApi_GetLocalizedString(LocalizeDefine.LZD_ERR_INPUT_FOLDER_NAME);
            Assert.NotEqual("", profileNameTooLong);
            // Two different ids must give two different non-empty strings, so the text depends on
            // the id passed.
            Assert.NotEqual(profileNameTooLong, folderNameMissing);
            Assert.NotEqual("", MppApi.MppApi_GetWindowTitle());
        }

        [Fact]
        public void ProjectorInfoIsFilledThroughTheStruct()
        {
            // The list is emptied first, so the count checked below can only come from this auto
            // search.
            MppApiProjectorInfo.MppApi_ClearAllProjectorList();
            MppApiNetwork.MppApi_AddCommuCmdAutoSearch();
            Assert.True(MppApiProjectorInfo.MppApi_GetProjectorInfoCount() > 0);

            var info = new MppApiProjectorInfo.PROJECTOR_INFO();
            Assert.True(MppApiProjectorInfo.MppApi_GetProjectorInfo(0, ref info));
            Assert.NotEqual("", info.m_strProjectorName);
            Assert.StartsWith("127.", info.m_strIPAddr);
            // An index equal to the count is one past the end, and the call returns false.
            Assert.False(MppApiProjectorInfo.MppApi_GetProjectorInfo(MppApiProjectorInfo.MppApi_GetProjectorInfoCount(), ref info));
        }
    }
}
