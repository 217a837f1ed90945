/*
 * Starts loading the game scene asynchronously on Start, then copies the load progress into a UI
 * slider once per frame until loading finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{
    private AsyncOperation async;

    public Slider slider;

    void Start()
    {        
        StartCoroutine("LoadData");
    }

    void Update()
    {
    }

    IEnumerator LoadData()
    {
       async = SceneManager.LoadSceneAsync("Scenes/GameScene");


        while (!async.isDone)
        {
            slider.value = async.progress;
            // Yielding null resumes the loop next frame, so the slider updates each frame without
            // blocking.
            yield return null;
        }
    }
}
