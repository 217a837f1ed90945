/*
 * Gives each type T a single scene instance found lazily: the Instance getter searches the scene
 * on first use, runs its one-time initialization, and caches it, while Awake compares every new
 * object against that instance.
 */
using UnityEngine;

/// <summary>
/// シングルトンインスタンス用のクラス
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviourWithInit where T : MonoBehaviourWithInit
{
  #region メンバー変数
  private static T _instance; //インスタンス
  #endregion



  #region プロパティ
  public static T Instance
  {
    get
    {
      if (_instance == null)
      {
        _instance = (T)FindObjectOfType(typeof(T));

        if (_instance == null)
        {
          Debug.LogError(typeof(T) + " is nothing");
        }
        else
        {
          // Initializing on first lookup lets callers use the instance without caring about Awake
          // order.
          _instance.InitIfNeeded();
        }
      }
      return _instance;
    }
  }
  #endregion


  #region 初期化
  /// <summary>
  /// 起動時に一度実行
  /// </summary>
  protected sealed override void Awake()
  {
    // A second object of type T is only logged as duplicated and is left in the scene.
    if (this != Instance)
    {
      Debug.LogError(typeof(T) + " is duplicated");
      return;
    }
  }
  #endregion
}
