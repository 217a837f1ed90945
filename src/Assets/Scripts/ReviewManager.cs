/*
 * Opens the store review page for this app: the iOS store page built from _iosID on iPhone, and
 * the Android market page for _androidID elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviewManager : SingletonMonoBehaviour<ReviewManager>
{
  #region Prefabの参照
  [SerializeField, Header("-----各OSのID-----")] private int _iosID = 0;    //iOSのApp ID
  [SerializeField] private string _androidID = "com.example.app";               //AndroidのパッケージID
  #endregion

  #region プロパティ
  public bool CanReviewInApp { get { return _canReviewInApp; } }
  #endregion

  #region メンバー変数
  private bool _canReviewInApp = false;
  #endregion



  #region 初期化
  /// <summary>
  /// 初期化
  /// </summary>
  protected override void Init()
  {
    base.Init();
  }
  #endregion

  public void RequestReview()
  {
    // Any platform other than IPhonePlayer, including the editor, takes the Android branch.
    if (Application.platform == RuntimePlatform.IPhonePlayer)
      Application.OpenURL("https://itunes.apple.com/jp/app/itunes-u/id" + _iosID + "?action=write-review");
    else
      Application.OpenURL("market://details?id=" + _androidID);
  }
}
