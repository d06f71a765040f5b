/*
 * Drives the main menu. Buttons load the scene-selection or store scene, open store and policy web
 * pages, and swap between the main and exit panels. Start resets the time scale, publishes this
 * object as Instance and switches the ads to the two small top banners.
 */
using UnityEngine;

public class MainScript : MonoBehaviour
{
    public GameObject ExitPanel;
    public GameObject MainPanel;
    public AudioClip click;

    public GameObject audioSource;

    /// <summary>
    /// Assigned only in Start, so Instance reads null before this object's Start has run.
    /// </summary>
    static MainScript instance;

    public static MainScript Instance
    {
        get
        {
            return instance;
        }
    }

    void Start()
    {

        Time.timeScale = 1;
        instance = this;
        ADManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        ADManager.Instance.HideAdmobLargeBannerAtBottmRight();
        ADManager.Instance.ShowAdmobSmallBannerAtTopLeft();
        ADManager.Instance.ShowAdmobSmallBannerAtTopRight();
       
    }


    void Update()
    {
        
    }


    public void Play()
    {
        Application.LoadLevel("SceneSelection");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.zombiegame");
    }
    public void MoreByUs()
    {
        Application.OpenURL("https://play.google.com/store/search?q=examplestudio&c=apps");
    }
    public void privacypolicy()
    {
        Application.OpenURL("http://studio.example/privacy-policy.html");
    }
    public void Store()
    {
        Application.LoadLevel(7);
    }
    /// <summary>
    /// Exit only shows the confirmation panel and an ad. Yes then quits the application, and No
    /// restores the main panel.
    /// </summary>
    public void Exit()
    {
        MainPanel.SetActive(false);
        ExitPanel.SetActive(true);
        ADManager.Instance.ShowLevelPauseCompleteQuitAds();
    }
    public void No()
    {
        ExitPanel.SetActive(false);
        MainPanel.SetActive(true);
    }
    public void Yes()
    {
        Application.Quit();
    }

}
