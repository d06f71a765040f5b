/*
 * Waits five seconds, then loads the named scene in the background, shows its progress as an image
 * fill and a rounded percentage, and lets the scene activate once loading reaches its hold point.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Loading1 : MonoBehaviour {

    AsyncOperation ap=null;
    public Image  loadingImg;
    public string SceneName;
    public Text precentage_lbl;
    float progress;

    void Start()
    {
        Invoke("LoadingEnable", 5f);
    }
    void LoadingEnable()
    {
        StartCoroutine(AsynchronousLoad());
        CancelInvoke();
    }

    IEnumerator AsynchronousLoad()
    {
        yield return null;
        var ao = SceneManager.LoadSceneAsync(SceneName);
        // With activation off, Unity holds progress at 0.9, so the loop cannot end until
        // activation is allowed.
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {
            //[0, 0.9] > [0, 1]
            progress = Mathf.Clamp01(ao.progress / 0.9f);
            // For example, a raw progress of 0.45 scales to 0.5 and shows "50 %".
            precentage_lbl.text = ""+Mathf.RoundToInt(progress*100)+" %";
            loadingImg.fillAmount = progress;
            // Turning activation on here lets isDone become true on a later frame, which ends the
            // loop.
            if (ao.progress == 0.9f)
            {
                  ao.allowSceneActivation = true;
 
            }

            yield return null;
        }
    }
}
