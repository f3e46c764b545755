/*
 * Holds a filtered view of a master user collection, keeping users whose name contains the current
 * search text, ignoring case. UserSearch stores new text and rebuilds the view; Update rebuilds it
 * with the stored text.
 */
using System.Collections.ObjectModel;

namespace PELNETO.ViewModel
{
  public class UserListViewInfo
  {
    private ObservableCollection<UserInfo> userInfos = new ObservableCollection<UserInfo>();
    public ObservableCollection<UserInfo> UserInfos
    {
      get
      {
        return userInfos;
      }
    }

    private string m_strSearch = "";

    public void Update(ref ObservableCollection<UserInfo> userInfosMaster)
    {
      // Cleared and refilled in master order, so the view holds the same UserInfo objects as the
      // master.
      userInfos.Clear();
      foreach (var userInfo in userInfosMaster)
      {
        if (IsTargetUserName(userInfo))
        {
          userInfos.Add(userInfo);
        }
      }
    }

    /// <summary>
    /// An empty search matches everyone. Otherwise both sides are upper-cased, so a search of " ab
    /// " becomes "AB", which is found in "CABIN" at index 1.
    /// </summary>
    private bool IsTargetUserName(UserInfo userInfo)
    {
      bool bRet = false;
      if (!string.IsNullOrEmpty(m_strSearch))
      {
        string strUserName = userInfo.UserName;
        strUserName = strUserName.ToUpper();
        if (0 <= strUserName.IndexOf(m_strSearch))
        {
          bRet = true;
        }
      }
      else
      {
        bRet = true;
      }

      return bRet;
    }

    public void UserSearch(ref ObservableCollection<UserInfo> userInfosMaster, string strSearch)
    {
      m_strSearch = strSearch;
      m_strSearch = m_strSearch.ToUpper();
      // Trimmed after upper-casing; spaces inside the text are kept.
      m_strSearch = m_strSearch.Trim();
      this.Update(ref userInfosMaster);
    }

    public UserInfo GetUserInfo(int nIndex)
    {
      // An out-of-range index returns a fresh empty UserInfo, never null.
      UserInfo userInfo = new UserInfo();
      if ((nIndex > -1) && (nIndex < this.UserInfos.Count))
      {
        userInfo = this.UserInfos[nIndex];
      }
      return userInfo;
    }

    public void OutputLog()
    {
      Model.MppApi.UI_TRACE(Model.MppApi.LOG_TYPE.LOG_TYPE_USER_LIST_INFO, Model.MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "UserListView OutputLog Start");
      for (int i = 0; i < UserInfos.Count; i++)
      {
        Model.MppApi.UI_TRACE(Model.MppApi.LOG_TYPE.LOG_TYPE_USER_LIST_INFO, Model.MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "  UserList DelUser:" + UserInfos[i].UserName);
      }
      Model.MppApi.UI_TRACE(Model.MppApi.LOG_TYPE.LOG_TYPE_USER_LIST_INFO, Model.MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "UserListView OutputLog End");
    }

  }
}
