/*
 * Keeps a flat, UI-bindable list of the connected projectors in step with the native selection
 * table, with each projector's mirror entries placed directly after it. Update is the entry point.
 * It first refreshes or appends a record for every selected projector, rebuilding or refreshing
 * its mirror children as needed. It then walks the list backwards and drops parents, together with
 * their children, that are no longer selected. CreateAddAddrBookInfoAll later reads the same list
 * to write projector entries into a temporary address-book file.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PELNETO.Model;
using PELNETO.Model.Core;

namespace PELNETO.ViewModel
{
    /// <summary>
    /// 接続したプロジェクターリスト情報クラス。
    /// </summary>
    public class ConnectProjectorListInfo
    {
        /// <summary>
        /// Holds parents and mirror children in one list: a parent's children sit directly after
        /// it, in the same order as in its childs list.
        /// </summary>
        public ObservableCollection<ProjectorInfo> pjInfos = new ObservableCollection<ProjectorInfo>();

        /// <summary>
        /// Builds a record from the given projector table index and appends it with its mirror
        /// children; nothing is added if Update returns false.
        /// </summary>
        private void AddInfo(int nProjListIndex)
        {
            ProjectorInfo info = new ProjectorInfo();
            if (info.Update(nProjListIndex, false))
            {
                int nSearchType = MppApiEnvironment.MppApi_GetSearchType();
                info.SetSearchType(nSearchType);
                pjInfos.Add(info);
                // The new record is last, so its children are inserted after it at the end of the
                // list.
                RecreateChildRecord(pjInfos.Count - 1, ref info);
            }
            // Logged even when the record was not added.
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "ConnectProjectorList Add:" + info.ProjectorName);
        }

        /// <summary>
        /// Removes a parent record and the mirror entries listed in its childs; recordInfo may be
        /// null, in which case only the record at nRecordIndex goes.
        /// </summary>
        private void RemoveInfo(int nRecordIndex, ProjectorInfo recordInfo)
        {
            if(recordInfo != null)
            {
                RemoveChildRecord(nRecordIndex,ref recordInfo);
            }
            // Children always lie after their parent, so removing them first leaves nRecordIndex
            // pointing at the parent.
            pjInfos.RemoveAt(nRecordIndex);
        }

        /// <summary>
        /// Removes each of recordInfo's children from pjInfos, comparing with ==; recordInfo.childs
        /// itself is left unchanged.
        /// </summary>
        public void RemoveChildRecord(int nRecordIndexParent, ref ProjectorInfo recordInfo)
        {
            int index = 0;

            for (index = 0; recordInfo.childs.Count > index; index++)
            {
                ProjectorInfo child = recordInfo.childs[index];
                // Scans the whole list for every child, so a child is found wherever it now sits.
                for (int recordIndex = 0; pjInfos.Count > recordIndex; recordIndex++)
                {
                    ProjectorInfo targetRecord = pjInfos[recordIndex];
                    if (child == targetRecord)
                    {
                        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "ConnectProjectorList Del:" + targetRecord.ProjectorName);
                        pjInfos.Remove(child);
                    }
                }
            }
        }

        private void RecreateChildRecord(int nRecordIndexParent, ref ProjectorInfo recordInfo)
        {
            int index = 0;
            int nOtherMirrorCount = 0;

            // Existing children are dropped first, from the list and from childs, so that a
            // rebuild never leaves stale or duplicated mirror entries in either.
            RemoveChildRecord(nRecordIndexParent, ref recordInfo);
            // Clearing here keeps childs in step with pjInfos after the removal above.
            recordInfo.childs.Clear();
            // The native mirror count for this parent decides how many child records are built.
            nOtherMirrorCount = MppApiProjectorInfo.MPP_PROJECTOR_GetOtherMirrorCount(ref recordInfo.infoDllData);
            for (index = 0; nOtherMirrorCount > index; index++)
            {
                ProjectorInfo child = new ProjectorInfo();
                child.UpdateMirrorInfo(ref recordInfo, index);

                recordInfo.childs.Add(child);
                // Example: a parent at index 2 with three mirrors gets children at 3, 4 and 5, in
                // mirror order.
                pjInfos.Insert(nRecordIndexParent + 1 + index, child);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "ConnectProjectorList AddChild:" + child.ProjectorName);
            }
        }
        /// <summary>
        /// Refreshes each existing child in place from the parent, using its position as the mirror
        /// index; callers must ensure childs.Count equals the native mirror count.
        /// </summary>
        private void UpdateChildRecord(ref ProjectorInfo recordInfo)
        {
            int index = 0;

            for (index = 0; recordInfo.childs.Count() > index; index++)
            {
                ProjectorInfo child = recordInfo.childs[index];
                child.UpdateMirrorInfo(ref recordInfo, index);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "ConnectProjectorList Update:" + child.ProjectorName);
            }
        }

        /// <summary>
        /// 接続一覧情報を更新
        /// </summary>
        public void Update()
        {
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ConnectProjectorList Update Start");
            int cnt = 0;
            // First pass: reconcile every projector in the native selection table with pjInfos,
            // refreshing matches and appending new ones.
            int pjTbCount = MppApiProjectorInfo.MppApi_GetSelectProjectorCount();

            for (cnt = 0; cnt < pjTbCount; cnt++)
            {
                bool bAdd = false;
                int nProjInfoIndex = MppApiProjectorInfo.MppApi_GetProjectorIndexFromSelectProjListIndex(cnt);
                for (int recordIndex = 0; pjInfos.Count > recordIndex; recordIndex++)
                {
                    ProjectorInfo targetRecord = pjInfos[recordIndex];
                    // Only the first matching record is refreshed; the break below stops the scan.
                    if (targetRecord.IsEqualInfo(nProjInfoIndex))
                    {
                        bAdd = true;
                        targetRecord.Update(nProjInfoIndex, false);
                        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "ConnectProjectorList Update:" + targetRecord.ProjectorName);
                        
                        int nTargetRecordChildCount = targetRecord.childs.Count;
                        int nOtherMirrorCount = MppApiProjectorInfo.MPP_PROJECTOR_GetOtherMirrorCount(ref targetRecord.infoDllData);
                        // A changed mirror count forces a full rebuild of the children; an equal
                        // count allows an in-place refresh.
                        if(nTargetRecordChildCount != nOtherMirrorCount)
                        {
                            RecreateChildRecord(recordIndex,ref targetRecord);
                        }
                        else
                        {
                            UpdateChildRecord(ref targetRecord);
                        }
                        break;
                    }
                }
                // A selected projector with no matching record is appended as a new parent.
                if (!bAdd)
                {
                    AddInfo(nProjInfoIndex);
                }
            }
            // Second pass runs backwards because a removal only affects indices at or above
            // recordIndex, and those have already been visited.
            for (int recordIndex = pjInfos.Count - 1; 0 <= recordIndex; recordIndex--)
            {
                ProjectorInfo targetRecord = pjInfos[recordIndex];
                // Mirror entries are skipped here; they are removed together with their parent.
                if(!targetRecord.IsMirrorInfo)
                {
                    bool bExists = false;
                    pjTbCount = MppApiProjectorInfo.MppApi_GetSelectProjectorCount();
                    for (cnt = 0; cnt < pjTbCount; cnt++)
                    {
                        int nProjInfoIndex = MppApiProjectorInfo.MppApi_GetProjectorIndexFromSelectProjListIndex(cnt);
                        if (targetRecord.IsEqualInfo(nProjInfoIndex))
                        {
                            bExists = true;
                            break;
                        }
                    }
                    if (!bExists)
                    {
                        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "ConnectProjectorList Del:" + targetRecord.ProjectorName);
                        RemoveInfo(recordIndex, targetRecord);
                    }
                }
            }

            // Runs after both passes, so it receives the final list.
            SendDataToGA.GetInstance().SetConnectProjectorSearchType(pjInfos);

            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ConnectProjectorList Update End");
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public void OutputLog()
        {
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ConnectProjectorList OutputLog Start");
            for (int cnt = 0; cnt < pjInfos.Count; cnt++)
            {
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "  ConnectProjectorList " + pjInfos[cnt].ProjectorName);
            }
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ConnectProjectorList OutputLog End");
        }

        /// <summary>
        /// 接続リスト?インをアドレス帳に追加
        /// </summary>
        /// <param name="addrInfo">アドレス帳</param>
        /// <returns>true:アドレス帳に追加，false:アドレス帳に追加していない</returns>
        public bool CreateAddAddrBookInfoAll(ref AddrBookInfo addrInfo)
        {
            int cnt = 0;
            string strTmpFileName;

            MppApiAddrFile.MppApi_GetInfoAddrFileTmp(ref addrInfo.infoDllData);
            foreach (ProjectorInfo info in pjInfos)
            {
                strTmpFileName = MppApiAddrFile.MPP_ADDRFILE_GetNextNewFileName(ref addrInfo.infoDllData,
                    MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT, info.ProjectorName, MppApi.MppApi_GetDefNameFolder(), MppApi.MppApi_GetDefNameProjector());
                // When no new file name can be produced, that record is skipped.
                if (!string.IsNullOrEmpty(strTmpFileName))
                {
                    MppApiAddrFile.MPP_ADDRFILE_AddProjectorFile(ref addrInfo.infoDllData, strTmpFileName,
                        info.ProjectorName, info.IpAddr, info.UniqInfo, info.Comment, info.Ssid);
                }
                // The count goes up for every record, whether or not a file entry was added, so
                // the method returns true whenever pjInfos is not empty.
                cnt++;
            }

            return (cnt != 0);
        }
    }
}
