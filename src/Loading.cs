using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Loading : MonoBehaviour
{
    bool loadscene;
    public string loadingSceneName;

    public Slider sliderBar;
    void Start()
    {
        Time.timeScale = 1;
        sliderBar.gameObject.SetActive(false);
    }
    void Update()
    {

        // The flag makes the first Update start the load exactly once.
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

            // Dividing by .01 means async.progress 0.005 gives 0.5, and from 0.01 on the bar reads
            // full.
            float progress = Mathf.Clamp01(async.progress / .01f);
            sliderBar.value = progress;
            yield return null;
        }
    }
}
