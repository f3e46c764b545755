/*
 * Keeps the users shown in one thumbnail list, along with the list type that sets their thumbnail
 * size. AddInfo and RemoveInfo change the collection. GetRequestThumbnailList collects the unique
 * IDs of users that still need a thumbnail. Initialize and UpdateThumbnailByUserUniqID redraw
 * thumbnails with the width and height that the list type looks up in a shared table.
 */
using System.Collections.ObjectModel;
using PELNETO.Model;
using PELNETO.Model.Core;

namespace PELNETO.ViewModel
{
  public class ThumbnailListInfo
  {
    private ObservableCollection<UserInfo> _userInfos = new ObservableCollection<UserInfo>();
    public ObservableCollection<UserInfo> userInfos
    {
      get
      {
        return _userInfos;
      }
      // Assigning swaps the collection object itself, so code holding the old collection no longer
      // sees this list's changes.
      set
      {
        _userInfos = value;
      }
    }

    /// <summary>
    /// Starts as XGA_SMALL, so a first Initialize with that type and no cache clear refreshes
    /// nothing.
    /// </summary>
    public MppApiUserInfo.THUMBNAIL_LIST_TYPE m_eListType = MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_XGA_SMALL;

    public void AddInfo(UserInfo userInfo)
    {
      // In both narrowing-down list types each added user is switched to SHOW_MODE_1, which
      // GetRequestThumbnailListCore skips, so those users are never requested. This changes the
      // caller's object.
      if (m_eListType == MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NARROWING_DOWN ||
                      m_eListType == MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_XGA_NARROWING_DOWN)
      {
        userInfo.ShowMode = UserInfo.SHOW_MODE.SHOW_MODE_1;
      }
      this.userInfos.Add(userInfo);
    }

    public void RemoveInfo(UserInfo userInfo)
    {
      // Scans from the end and removes only the first match found there, so if the same user was
      // added twice, the later entry goes.
      for (int i = userInfos.Count - 1; 0 <= i; i--)
      {
        if (userInfos[i] == userInfo)
        {
          userInfos.RemoveAt(i);
          break;
        }
      }
    }

    public void OutputLog()
    {
      MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_THUMBNAIL_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ThumbnailUserListView OutputLog Start");
      for (int i = 0; i < userInfos.Count; i++)
      {
        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_THUMBNAIL_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "  ThumbnailUserList DelUser:" + userInfos[i].UserName);
      }
      MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_THUMBNAIL_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ThumbnailUserListView OutputLog End");
    }

    /// <summary>
    /// Counts users not in SHOW_MODE_1 that have no thumbnail, or all such users when bAllByNowPage
    /// is set. Unless isCountOnly is set, it also writes their IDs in order into nTargetList, which
    /// must already hold that many slots.
    /// </summary>
    public int GetRequestThumbnailListCore(ref int[] nTargetList, bool bAllByNowPage, bool isCountOnly)
    {
      int nCount = 0;
      int nTargetCount = 0;
      foreach (var userInfo in userInfos)
      {
        if (userInfo.ShowMode != UserInfo.SHOW_MODE.SHOW_MODE_1)
        {
          if (bAllByNowPage || null == userInfo.SrcThumbnail)
          {
            nTargetCount++;
            if (!isCountOnly)
            {
              MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_THUMBNAIL_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE,
                              "UpdateTarget:" + userInfo.UniqID + "Name:" + userInfo.UserName);
              nTargetList[nCount++] = userInfo.UniqID;
            }
          }
        }
      }

      return nTargetCount;
    }

    public void GetRequestThumbnailList(ref int[] nTargetList, bool bAllByNowPage)
    {
      int nCount = 0;

      // Two passes: count first, then allocate an array of exactly that size and fill it. For
      // example, with 5 users, 2 of them in SHOW_MODE_1 and 1 of the other 3 already holding a
      // thumbnail, bAllByNowPage false gives a count of 2 and a 2-slot array.
      nCount = GetRequestThumbnailListCore(ref nTargetList, bAllByNowPage, true);
      if (0 < nCount)
      {
        nTargetList = new int[nCount];
        GetRequestThumbnailListCore(ref nTargetList, bAllByNowPage, false);
      }
      else
      {
        // Null, not an empty array, means no user needs a thumbnail.
        nTargetList = null;
      }
    }

    public int GetThumbnailWidth()
    {
      //Add 2022/01/21 BUG_1259 --->
      //ダイレクト送信時は、0xFFに変換しないため、WXGAで変換する
      if (m_eListType == MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NON)
      {
        return -1;
      }
      else
      {
        // The enum value is the table index, so the table order must match the enum order.
        return MppApiUserInfo.g_stThumbnailInfoList[(int)m_eListType].nThumbnailWidth;
      }
      //Add 2022/01/21 BUG_1259 <---
    }

    public int GetThumbnailHeight()
    {
      //Add 2022/01/21 BUG_1259 --->
      //ダイレクト送信時は、0xFFに変換しないため、WXGAで変換する
      if (m_eListType == MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NON)
      {
        return -1;
      }
      else
      {
        return MppApiUserInfo.g_stThumbnailInfoList[(int)m_eListType].nThumbnailHeight;
      }
      //Add 2022/01/21 BUG_1259 <---
    }

    public void UpdateThumbnailByUserUniqID(int nUserUniqID)
    {

      foreach (var userInfo in userInfos)
      {
        // There is no break, so every user with this ID is updated, always with the debug flag
        // off.
        if (nUserUniqID == userInfo.UniqID)
        {
          userInfo.UpdateThumbnail(GetThumbnailWidth(), GetThumbnailHeight(), false);
        }
      }

    }

    public void Initialize(MppApiUserInfo.THUMBNAIL_LIST_TYPE eListType, bool bCacheClear = false)
    {
      bool bChanged = false;
      // Thumbnails are redrawn only when the type changes or the caller asks for a cache clear.
      if (m_eListType != eListType)
      {
        bChanged = true;
      }
      // Assigned before the redraw so GetThumbnailWidth and GetThumbnailHeight return the new
      // type's size.
      m_eListType = eListType;

      bool bDebugUI = false;
      if (Model.MppApi.MppApi_IsDebugUI())
      {
        bDebugUI = true;
      }

      if (bCacheClear || bChanged)
      {
        // The shared refresh runs before the per-user updates.
        MppApiUserInfo.MppApi_RefreshThumbnail(m_eListType);
        foreach (var userInfo in userInfos)
        {
          userInfo.UpdateThumbnail(GetThumbnailWidth(), GetThumbnailHeight(), bDebugUI);
        }
      }
    }

    public void ResetSelectFlg()
    {
      foreach (var userInfo in userInfos)
      {
        userInfo.SelectFlg = false;
      }
    }

  }
}
