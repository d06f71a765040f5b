/*
 * Drives a level-selection screen for levels 1 to 15. Every frame, Update reads the saved integers
 * "lv1" to "lv14" from PlayerPrefs and deactivates the matching next-level object when a value is
 * 1. Each lv button handler stores its number in the static LevelNo and swaps the selection panel
 * for the instruction panel. BackLevel swaps them back, and Ok shows the loading panel, changes
 * the ad banners and loads the GamePlay scene after a one-second wait. Back leaves for the
 * SceneSelection scene instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class levelSelection1 : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives this object and the scene change started by Ok. It holds the level of
    /// the last lv button pressed, is 0 until one is pressed, and is a separate field from
    /// levelSelection2.LevelNo.
    /// </summary>
    public static int LevelNo;
    /// <summary>
    /// Scene references assigned in the Inspector; level2 to level15 are the objects Update may
    /// deactivate, one per saved key.
    /// </summary>
    public  GameObject LevelSelectionPanel1, instructionpanel,levelMain,LoadingPanel,level2,level3,level4,level5,level6,level7,level8,
        level9, level10, level11, level12, level13, level14,level15;
    void Start()
    {
        // WaitForSeconds in gameplay counts scaled time, so at a time scale of 0 the GamePlay load
        // would never happen; setting 1 here lets the one-second wait finish.
        Time.timeScale = 1;
    }

    void Update()
    {


        // GetInt returns 0 for a missing key, so an unsaved key leaves its object active. The key
        // for level N hides the object for level N+1; for example "lv1" = 1 hides level2. Nothing
        // here reactivates an object, so once hidden it stays hidden for the rest of this scene.
        if ( PlayerPrefs.GetInt("lv1")==1)
        {
            level2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv2") == 1)
        {
            level3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv3") == 1)
        {
            level4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv4") == 1)
        {
            level5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv5") == 1)
        {
            level6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv6") == 1)
        {
            level7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv7") == 1)
        {
            level8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv8") == 1)
        {
            level9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv9") == 1)
        {
            level10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv10") == 1)
        {
            level11.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv11") == 1)
        {
            level12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv12") == 1)
        {
            level13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv13") == 1)
        {
            level14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv14") == 1)
        {
            level15.SetActive(false);
        }
    }

    public void Back()
    {
        // The scene name must be in the build settings for the load to succeed; the shared
        // ADManager is told of the back press afterwards.
        Application.LoadLevel("SceneSelection");
        ADManager.Instance.BackPress();
    }
    public void lv1()
    {
        // Every lv handler follows this pattern with its own number; the value is only recorded
        // here and is not read in this file.
        LevelNo = 1;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv2()
    {
        LevelNo = 2;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv3()
    {
        LevelNo = 3;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv4()
    {
        LevelNo = 4;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv5()
    {
        LevelNo = 5;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv6()
    {
        LevelNo = 6;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv7()
    {
        LevelNo = 7;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv8()
    {
        LevelNo = 8;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv9()
    {
        LevelNo = 9;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv10()
    {
        LevelNo = 10;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv11()
    {
        LevelNo = 11;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv12()
    {
        LevelNo = 12;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv13()
    {
        LevelNo = 13;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv14()
    {
        LevelNo = 14;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv15()
    {
        LevelNo = 15;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }

    public void BackLevel()
    {
        // Undoes a lv handler's panel swap without clearing LevelNo, so pressing another lv button
        // before Ok replaces the stored number.
        instructionpanel.SetActive(false);
        LevelSelectionPanel1.SetActive(true);
    }
    public void Ok()
    {
        instructionpanel.SetActive(false);
        LevelSelectionPanel1.SetActive(false);
        LoadingPanel.SetActive(true);
        // The coroutine is started by name, so renaming gameplay breaks this call without a
        // compile error. It runs on this component, and Unity stops it if this component's
        // GameObject becomes inactive, so this script must not sit under levelMain, which is
        // deactivated next.
        StartCoroutine("gameplay");
        levelMain.SetActive(false);
        // Replaces the two small top banners with the two large bottom banners.
        ADManager.Instance.HideAdmobSmallBannerAtTopLeft();
        ADManager.Instance.HideAdmobSmallBannerAtTopRight();
        ADManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        ADManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    IEnumerator gameplay()
    {
        
        // Keeps the loading panel on screen for one second of scaled time before the scene load.
        yield return new WaitForSeconds(1.0f);
        Application.LoadLevel("GamePlay");
    }

}
