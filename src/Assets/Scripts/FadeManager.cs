/*
 * Fades this object's CanvasGroup to opaque over interval seconds and loads the scene only in the
 * tween's OnComplete, once the fade has finished.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 暗転してからシーンを読み込むクラス
/// </summary>
public class FadeManager : SingletonMonoBehaviour<FadeManager>
{
    //intervalの秒数で暗転してからシーンを読み込む
    public void LoadScene(string sceneName, float interval)
    {
        this.GetComponent<CanvasGroup>().DOFade(1f, interval).OnComplete(() => {
            SceneManager.LoadScene(sceneName);
        });
    }
}
