using UnityEngine;

/// <summary>
/// 初期化が必要なMonoBehavior用の基底クラス
/// </summary>
public class MonoBehaviourWithInit : MonoBehaviour
{
  #region メンバー変数
  private bool _isInitialized = false; //初期化済みであるか
  #endregion



  #region 初期化
  /// <summary>
  /// 必要に応じて初期化する
  /// </summary>
  public void InitIfNeeded()
  {
    //初期化済みだったらreturn
    if (_isInitialized)
      return;

    //初期化実行
    Init();

    //初期化したフラグを建てる
    _isInitialized = true;
  }

  /// <summary>
  /// 初期化させたい処理を既述してもらう
  /// </summary>
  protected virtual void Init() { }
  #endregion

  #region Unity処理
  //!!----------------------------------
  //!Awakeは初期化前でも動く可能性があるので子クラスに継承させない！！
  //!!---------------------------------
  /// <summary>
  /// Awake
  /// </summary>
  protected virtual void Awake() { }
  #endregion
}
