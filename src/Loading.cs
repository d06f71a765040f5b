/*
 * Shows a progress slider, waits five seconds, then loads the scene named in loadingSceneName
 * asynchronously and fills the slider from the load's progress. Start hides the slider, and the
 * first Update shows it and starts the coroutine once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Loading : MonoBehaviour
{
    /// <summary>
    /// Set on the first Update so the coroutine is started only on that frame.
    /// </summary>
    bool loadscene;
    public string loadingSceneName;

    public Slider sliderBar;
    void Start()
    {
        // WaitForSeconds uses scaled time, so a time scale of 0 would stall the five-second wait
        // forever.
        Time.timeScale = 1;
        sliderBar.gameObject.SetActive(false);
    }
    void Update()
    {

        if (loadscene == false)
        {
            loadscene = true;
            sliderBar.gameObject.SetActive(true);
            StartCoroutine(loadNewScene(loadingSceneName));
        }
    }

    IEnumerator loadNewScene(string sceneName)
    {
        yield return new WaitForSeconds(5);

        AsyncOperation async = SceneManager.LoadSceneAsync(sceneName);

        while (!async.isDone)
        {

            // A load's progress tops at 0.9, so dividing by .9 maps it onto the full bar.
            float progress = Mathf.Clamp01(async.progress / .9f);
            sliderBar.value = progress;
            yield return null;
        }
    }
}
