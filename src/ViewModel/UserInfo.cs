/*
 * Holds the display state of one user entry for a WPF list and fills it from a USER_INFO record
 * through MppApi interop calls. Update stores the record and its uniq ID, and UpdateCore then
 * copies the name, disconnect flag, projection area, active flag and projection status into
 * properties before fetching a thumbnail. UpdateEmpty clears the record so UpdateCore takes its
 * reset path instead. Stroke, VisibleState and UserNameForDisp are computed on read, so the
 * setters of their inputs also raise change notifications for them. ImgHash encodes the current
 * thumbnail as BMP and hashes it with MD5 for trace logging.
 */
using PELNETO.Model;
using PELNETO.Model.Core;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using static PELNETO.Model.Core.MppApiUserInfo;
using SystemDrawingImaging = System.Drawing.Imaging;

namespace PELNETO.ViewModel
{
  /// <summary>
  /// ユーザー情報のViewModels
  /// </summary>
  public class UserInfo : INotifyPropertyChanged
  {
    // 表示モード (0 は一覧に表示せず、サムネイル要求の対象外)
    public static class SHOW_MODE
    {
      /// <summary>
      /// UserNameForDisp applies no length limit for this value, because only modes 1 to 6 set a
      /// maximum.
      /// </summary>
      public const int SHOW_MODE_1 = 0;
    }

    #region プロパティ
    private bool _isSelected;
    /// <summary>
    /// 選択状態を取得・設定します。
    /// </summary>
    public bool IsSelected
    {
      // 取得
      get { return _isSelected; }
      // 設定
      set
      {
        // Returning early means bindings get no notification when the value does not change.
        if (_isSelected == value)
        {
          return;
        }

        _isSelected = value;
        OnPropertyChanged("IsSelected");
      }
    } //IsSelected

    /// <summary>
    /// Starts as true, so a new entry reports VisibleState as Visible until it is hidden.
    /// </summary>
    private bool bIsShow = true;
    // 表示かを指定するパラメータ
    public bool IsShow
    {
      get { return bIsShow; }
      set
      {
        bIsShow = value;
        this.OnPropertyChanged("IsShow");
        // VisibleState is derived from IsShow, so bindings to it would not refresh without this
        // extra notification.
        this.OnPropertyChanged("VisibleState");
      }
    } //IsShow

    private int _showMode;
    public int ShowMode
    {
      get { return _showMode; }
      set
      {
        _showMode = value;
        this.OnPropertyChanged("ShowMode");
        // The display name's length limit depends on ShowMode, so its bindings must refresh too.
        this.OnPropertyChanged("UserNameForDisp");
      }
    } //ShowMode

    /// <summary>
    /// Yields 1 only when the user has a projection area (ScreenAreaNo of 0 or more) and that area
    /// is active; for example, area 2 that is not active gives 0.
    /// </summary>
    public int Stroke
    {
      get
      {
        int wRet = 0;
        if(0 <= this.ScreenAreaNo && this.ScreenAreaActive)
        {
          wRet = 1;
        }
        return wRet;
      }
      set
      {
        // The assigned value is ignored; assigning Stroke to itself only raises its notification,
        // which ScreenAreaNo and ScreenAreaActive do when they change.
        this.OnPropertyChanged(nameof(this.Stroke));
      }
    }

    public Visibility VisibleState
    {
      get
      {
        Visibility wRet = Visibility.Collapsed;
        // 表示
        if (this.IsShow)
        {
          wRet = Visibility.Visible;
        }
        return wRet;
      }
    }

    private int uniqID;
    // ログインユーザの uniqID
    public int UniqID
    {
      get { return uniqID; }
      set { uniqID = value; }
    }

    private string userName = "";
    // ユーザ名
    public string UserName
    {
      get { return userName; }
      set
      {
        userName = value;
        this.OnPropertyChanged("UserName");
        this.OnPropertyChanged("UserNameForDisp");
      }
    }

    /// <summary>
    /// 表示用ユーザー名
    /// </summary>
    /// <remarks>
    /// ControlAll画面の上部の表示用に文字数制限を加えたユーザー名
    /// </remarks>
    public string UserNameForDisp
    {
      get
      {
        // Modes outside 1 to 6 leave the limit at 0, which means no truncation. In slim mode (2),
        // a 30-character name becomes its first 23 characters plus "...".
        int nMaxNum = 0;
        switch (this.ShowMode)
        {
          //block mode
          case 1:
            nMaxNum = 50;
            break;
          //slim mode
          case 2:
            nMaxNum = 23;
            break;
          //wide mode
          case 3:
            nMaxNum = 40;
            break;
          //block mode (CamOn)
          case 4:
            nMaxNum = 50;
            break;
          //slim mode(CamOn)
          case 5:
            nMaxNum = 23;
            break;
          //wide mode(CamOn)
          case 6:
            nMaxNum = 40;
            break;
        }

        if (nMaxNum != 0 && this.userName.Length > nMaxNum)
        {
          return this.userName.Substring(0, nMaxNum) + "...";
        }
        return this.userName;
      }
    }

    private bool isDisconnect = false;
    // asyncID が -1 になってるユーザ
    public bool IsDisconnect
    {
      get { return this.isDisconnect; }
      set
      {
        this.isDisconnect = value;
        this.OnPropertyChanged("IsDisconnect");
      }
    }

    /// <summary>
    /// -1 means the user has no projection area. Reset restores this value.
    /// </summary>
    private int screenAreaNo = -1;
    // srceen区画番号
    public int ScreenAreaNo
    {
      get { return screenAreaNo; }
      set
      {
        screenAreaNo = value;

        // Stroke is computed from this value, so its notification is raised by assigning it to
        // itself.
        this.Stroke = Stroke;
        this.OnPropertyChanged("ScreenAreaNo");
      }
    }

    private bool screenAreaActive = false;
    // 区画がアクティブ区画かどうか
    public bool ScreenAreaActive
    {
      get { return this.screenAreaActive; }
      set
      {
        this.screenAreaActive = value;

        this.Stroke = this.Stroke;
        this.OnPropertyChanged("ScreenAreaActive");
      }
    }

    private bool selectFlg = false;
    // 選択状態を保持しているかどうか true:保持中
    public bool SelectFlg
    {
      get { return this.selectFlg; }
      set
      {
        this.selectFlg = value;
        this.OnPropertyChanged("SelectFlg");
      }
    }

    // クライアント端末上でuserListDispに保存されたか
    public bool SaveSelect
    {
      get;
      set;
    }

    // 投影状況
    private int projectionStatus = 1;
    public int ProjectionStatus
    {
      get { return projectionStatus; }
      set { projectionStatus = value; }
    }

    private ImageSource srcThumbnail;

    public ImageSource SrcThumbnail
    {
      get { return this.srcThumbnail; }
      set
      {
        this.srcThumbnail = value;
        this.OnPropertyChanged("SrcThumbnail");
      }
    }

    /// <summary>
    /// Recomputed on every read by encoding and hashing the whole thumbnail. It is empty when there
    /// is no thumbnail.
    /// </summary>
    public string ImgHash
    {
      get
      {
        string wRet = "";
        if (this.SrcThumbnail != null)
        {
          // srcImageのハッシュを計算する
          wRet = this.calcSrcImageHash();
        }
        return wRet;
      }
    }
    #endregion

    #region イベント
    /// <summary>
    /// プロパティ値の変化を通知するイベント
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    #endregion

    #region コンストラクタ
    public UserInfo()
    {
      // Starts in block mode, which gives a 50-character display limit.
      this.ShowMode = 1;
      this.SaveSelect = false;
    }
    #endregion

    #region プロパティ値通知イベントのトリガメソッド
    /// <summary>
    /// プロパティ値の通知
    /// </summary>
    protected void OnPropertyChanged(string name)
    {
      // Without subscribers there is nobody to notify.
      if (this.PropertyChanged == null) return;
      //変更通知を発信
      this.PropertyChanged(this, new PropertyChangedEventArgs(name));
    }
    #endregion

    #region 内部メソッド
    /// <summary>
    /// BitConverter.ToString gives hyphen-separated hex pairs, so the 16-byte MD5 digest becomes a
    /// 47-character string such as "0A-1B-...".
    /// </summary>
    private string calcSrcImageHash()
    {
      Byte[] hash = null;
      Byte[] srcImageBytes = ImageSourceToBytes(this.SrcThumbnail);

      using (var md5 = MD5.Create())
      {
        md5.TransformFinalBlock(srcImageBytes, 0, srcImageBytes.Length);
        hash = md5.Hash;
      }
      return System.BitConverter.ToString(hash);
    }

    /// <summary>
    /// Only BitmapSource images are encoded, as a single-frame BMP in memory. Any other ImageSource
    /// leaves the result null.
    /// </summary>
    private byte[] ImageSourceToBytes(System.Windows.Media.ImageSource imageSource)
    {
      var encoder = new BmpBitmapEncoder();
      byte[] bytes = null;
      var bitmapSource = imageSource as System.Windows.Media.Imaging.BitmapSource;

      if (bitmapSource != null)
      {
        encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapSource));
        using (var stream = new MemoryStream())
        {
          encoder.Save(stream);
          bytes = stream.ToArray();
        }
      }

      return bytes;
    }
    #endregion

    #region 外部メソッド
    /// <summary>
    /// Leaves SrcThumbnail, UniqID and ScreenAreaActive unchanged. Setting ScreenAreaNo to -1 still
    /// forces Stroke to 0.
    /// </summary>
    public void Reset()
    {
      this.UserName = "";
      this.IsDisconnect = true;
      this.SelectFlg = false;
      this.ScreenAreaNo = -1;
      this.ProjectionStatus = 1;
    } //Reset

    /// <summary>
    /// サムネイル画像を更新する
    /// </summary>
    /// <param name="nWidth">取得するサムネイルの幅</param>
    /// <param name="nHeight">取得するサムネイルの高さ</param>
    /// <param name="bDelete">上位レイヤ(MppApi)でサムネイルを削除指示するかどうか true:削除する</param>
    public void UpdateThumbnail(int nWidth, int nHeight, bool bDelete=false)
    {
      MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_USER_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE,
      "UpdateThumbnail Target:" + this.UserName);
      Boolean bRet = false;
      // A thumbnail is fetched only for a positive size without a delete request. The -1 defaults
      // from UpdateCore fail this test, so the thumbnail is cleared below.
      if (0 < nWidth && 0 < nHeight && !bDelete)
      {
        Bitmap wBitmap = new Bitmap(nWidth, nHeight, SystemDrawingImaging.PixelFormat.Format24bppRgb);
        SystemDrawingImaging.BitmapData wBmpData = wBitmap.LockBits(new System.Drawing.Rectangle(0, 0, wBitmap.Width, wBitmap.Height),
          SystemDrawingImaging.ImageLockMode.ReadWrite, wBitmap.PixelFormat);
        System.IntPtr scan0 = wBmpData.Scan0;
        // The native call writes 24-bit pixels straight into the locked buffer at scan0. The
        // bitmap therefore stays locked during the call and is unlocked before GetHbitmap.
        bRet = MppApi_GetBitmapThumbnail(ref this.infoDllData, nWidth, nHeight, 24, scan0);
        wBitmap.UnlockBits(wBmpData);
        if (bRet)
        {
          // GetHbitmap creates a GDI bitmap handle, which is released with DeleteObject once the
          // BitmapSource has been built from it.
          IntPtr hBitmap = wBitmap.GetHbitmap();
          this.SrcThumbnail = Imaging.CreateBitmapSourceFromHBitmap(
            hBitmap, IntPtr.Zero, Int32Rect.Empty,
            System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
          Common.Tools.DeleteObject(hBitmap);
        }
        wBitmap.Dispose();
      }
      // A bad size, a delete request or a failed native call all end with no thumbnail.
      if (!bRet )
      {
        this.SrcThumbnail = null;
      }
      MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_USER_LIST_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE,
        "UpdateThumbnail hash:" + this.ImgHash);
    } //UpdateThumbnail

    /// <summary>
    /// 表示に必要な値を各プロパティに展開する
    /// </summary>
    /// <param name="nWidth">取得するサムネイルの幅</param>
    /// <param name="nHeight">取得するサムネイルの高さ</param>
    public void UpdateCore(int nWidth=-1, int nHeight=-1)
    {
      // With no data, properties are reset and no native calls are made.
      if (false == this.isData)
      {
        // データなしの場合に、各プロパティをリセット
        this.Reset();
        return;
      }
      this.UserName = this.infoDllData.m_strUserName;
      this.IsDisconnect = MPP_USER_IsDisconnect(ref this.infoDllData);
      // A disconnected user loses any held selection.
      if (true == this.IsDisconnect)
      {
        this.SelectFlg = false;
      }
      this.ScreenAreaNo = MppApi_CheckProjectionArea(ref this.infoDllData);
      // Activity is queried only for a valid area number. ScreenAreaNo is set first, and each of
      // the two setters refreshes Stroke.
      if (0 <= this.ScreenAreaNo)
      {
        this.ScreenAreaActive = MppApi_GetPrjAreaActive(this.ScreenAreaNo);
      }
      else
      {
        this.ScreenAreaActive = false;
      }
      this.ProjectionStatus = MPP_USER_GetProjectionStatus(ref this.infoDllData);
      // When called with the default size of -1, this clears the thumbnail.
      this.UpdateThumbnail(nWidth, nHeight, false);
    } //UpdateCore

    /// <summary>
    /// 本Class が保持しているuniqIDに対する、ユーザ情報が存在しないことを通知する
    /// </summary>
    /// <remarks>
    /// 仕様上は、基本的にControlAllに表示されているランプは、削除されることがないので、
    /// 他ユーザがcameraModeから通常画面に切り替え、ControlAllで当該ユーザを選択した場合などに呼ばれる
    /// </remarks>
    public void UpdateEmpty()
    {
      // isData must be cleared before UpdateCore runs so that it takes the reset path.
      this.isData = false;
      this.infoDllData = new MppApiUserInfo.USER_INFO();
      this.UpdateCore();
    } //UpdateEmpty

    /// <summary>
    /// Set by Update and cleared by UpdateEmpty. It selects the path UpdateCore takes.
    /// </summary>
    private bool isData = false;

    /// <summary>
    /// Public so it can be passed by ref to the native MppApi calls.
    /// </summary>
    public USER_INFO infoDllData;

    /// <summary>
    /// 指定のユーザ情報で更新する
    /// </summary>
    /// <param name="stInfo"></param>
    /// <param name="nWidth">取得するサムネイルの幅</param>
    /// <param name="nHeight">取得するサムネイルの高さ</param>
    public void Update(ref MppApiUserInfo.USER_INFO stInfo, int nWidth=-1, int nHeight=-1)
    {
      this.isData = true;
      // Written to the field directly, so no change notification is raised for UniqID.
      this.uniqID = MPP_USER_GetUniqID(ref stInfo);
      this.infoDllData = stInfo;
      this.UpdateCore(nWidth, nHeight);
    } //Update
    #endregion

  }
}
