/*
 * Gates the hint and answer text behind a rewarded video. PushAdsense starts the video when
 * online, and the reward utility reports its status back through MovieRewardCallback, which opens
 * the hint canvas with the text from HintManager. Update registers this object with the reward
 * utility the first time the network is reachable, and it steps a small quit state machine forward
 * by one state per frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Moviepop : MonoBehaviour
{   
    public GameObject hintCanvas;
    public GameObject HintText;
    public HintManager hintManager;
    private static Moviepop instance;
    private int test_num;
    private SCENE_STATE sceneState;
    private bool initialized;

    private enum SCENE_STATE
    {
        MAIN,
        QUIT_WAIT,
        QUIT,
        END,
    }

    /// <summary>
    /// Lazily finds the scene's Moviepop on first access and caches it; if none exists, it logs an
    /// error and returns null.
    /// </summary>
    public static Moviepop Instance
    {
        get
        {
            if (instance == null)
            {
                instance = (Moviepop)FindObjectOfType(typeof(Moviepop));

                if (instance == null)
                {
                    Debug.LogError("Moviepop Instance Error");
                }
            }
            return instance;
        }
    }


    // Update is called once per frame
    void Update()
    {
        var internetState = Application.internetReachability;

        // Registration happens once, on the first frame with any connection. If the device starts
        // offline, it is retried every frame until a connection appears.
        if (internetState != NetworkReachability.NotReachable && !initialized)
        {
            initialized = true;

            var rewardUtility = GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<AdfurikunMovieRewardUtility>();
            rewardUtility.setMovieRewardSrcObject(gameObject);
        }

        // QUIT_WAIT moves to QUIT, and then to END on the next frame, so END is reached two frames
        // after QUIT_WAIT is set; MAIN and END stay unchanged.
        switch (sceneState)
        {
            //アプリ終了開始
            case SCENE_STATE.QUIT_WAIT:
                {
                    //動画の破棄を待つ
                    sceneState = SCENE_STATE.QUIT;

                }
                break;

            case SCENE_STATE.QUIT:
                sceneState = SCENE_STATE.END;
                break;        
            case SCENE_STATE.MAIN:        
                case SCENE_STATE.END:
                break;
        }


    }

    //動画を見れたかどうか取得して初期化する
    public bool getMovieEnd() {
        // True only in END; the state is left as it is.
        if (sceneState == SCENE_STATE.END)
        {
            return true;
        } else {
            return false;
        }
    }

    /// <summary>
    /// Background music is paused before the video plays and is resumed in MovieRewardCallback.
    /// Offline, no video is requested, and the canvas shows a Japanese connection message instead.
    /// </summary>
    public void PushAdsense() {
        var internetState = Application.internetReachability;

        if (internetState != NetworkReachability.NotReachable)
        {

            var mp = GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<AdfurikunMovieRewardUtility>();
            SoundManager.Instance.bgmSource.Pause();
            mp.playMovieReward();
        } else {

            hintCanvas.SetActive(true);
            HintText.GetComponent<Text>().text = "ヒントもしくは答えを見る場合は、インターネットに接続されている必要があります。接続されている場合は、しばらくしてから再度お試しください。";
        }
    }

    /// <summary>
    /// vars carries the status at index 0 and two strings at indexes 1 and 2; the strings are read
    /// but not used. Both a finished video and a preparation error reveal the text, so a failed
    /// video still gives the player the hint or answer.
    /// </summary>
    private void MovieRewardCallback(ArrayList vars)
    {
        AdfurikunMovieRewardUtility.ADF_MovieStatus status = (AdfurikunMovieRewardUtility.ADF_MovieStatus)vars[0];
            string itemName = (string)vars[1];
        string itemCount = (string)vars[2];
        
        switch (status)
        {

            case AdfurikunMovieRewardUtility.ADF_MovieStatus.MOVIE_FINISHED:

                AdMobManager.Instance.showInterstitial();
                hintCanvas.SetActive(true);

                HintText.GetComponent<Text>().text = hintManager.getTextHintOrAns();


                break;
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_FINISHED:

                SoundManager.Instance.bgmSource.UnPause();
                break;

            case AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_ERROR:

                    hintCanvas.SetActive(true);

                    HintText.GetComponent<Text>().text = hintManager.getTextHintOrAns();
                    SoundManager.Instance.bgmSource.UnPause();
                    break;

            case AdfurikunMovieRewardUtility.ADF_MovieStatus.CHARTBOOST_CLICK:
                case AdfurikunMovieRewardUtility.ADF_MovieStatus.ANYTIME_CLICK:
                case AdfurikunMovieRewardUtility.ADF_MovieStatus.ANYTIME_SKIP:
                    break;
        }
    }

}
