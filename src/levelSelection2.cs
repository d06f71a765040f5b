/*
 * Drives a second level-selection screen, for levels 16 to 30, in the same way as levelSelection1.
 * Update polls the PlayerPrefs keys "lv16" to "lv29" each frame and deactivates the object for the
 * following level when a key holds 1. The lv handlers record a number in this class's own static
 * LevelNo and show the instruction panel; BackLevel returns to the selection panel, and Ok shows
 * the loading panel, switches ad banners and loads GamePlay after one second. Back loads
 * SceneSelection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class levelSelection2 : MonoBehaviour
{
    /// <summary>
    /// A separate static from levelSelection1.LevelNo; it keeps the last chosen level from 16 to 30
    /// across the scene load and stays 0 until a button here is pressed.
    /// </summary>
    public static int LevelNo;
    /// <summary>
    /// The selection panel field keeps the name LevelSelectionPanel1 here too; level17 to level30
    /// are the objects Update can deactivate.
    /// </summary>
    public GameObject LevelSelectionPanel1, instructionpanel, levelMain, LoadingPanel,level17, level18, level19, level20, level21, level22,
        level23, level24, level25, level26, level27, level28, level29, level30;
    void Start()
    {
        // Needed because the one-second WaitForSeconds in gameplay uses scaled time and would not
        // elapse at a time scale of 0.
        Time.timeScale = 1;
    }

    void Update()
    {
        // A missing key reads as 0, leaving its object active. Key "lv16" = 1 hides level17, and
        // likewise up to "lv29" hiding level30. These reads repeat every frame, and no code here
        // sets the objects active again.
        if (PlayerPrefs.GetInt("lv16") == 1)
        {
            level17.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv17") == 1)
        {
            level18.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv18") == 1)
        {
            level19.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv19") == 1)
        {
            level20.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv20") == 1)
        {
            level21.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv21") == 1)
        {
            level22.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv22") == 1)
        {
            level23.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv23") == 1)
        {
            level24.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv24") == 1)
        {
            level25.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv25") == 1)
        {
            level26.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv26") == 1)
        {
            level27.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv27") == 1)
        {
            level28.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv28") == 1)
        {
            level29.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv29") == 1)
        {
            level30.SetActive(false);
        }
    }



    public void Back()
    {
        // SceneSelection must be listed in the build settings; the ADManager back-press call
        // follows the load request.
        Application.LoadLevel("SceneSelection");
        ADManager.Instance.BackPress();
    }
    public void lv16()
    {
        // Only records the chosen level; nothing in this file reads LevelNo.
        LevelNo = 16;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv17()
    {
        LevelNo = 17;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv18()
    {
        LevelNo = 18;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv19()
    {
        LevelNo = 19;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv20()
    {
        LevelNo = 20;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv21()
    {
        LevelNo = 21;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv22()
    {
        LevelNo = 22;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv23()
    {
        LevelNo = 23;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv24()
    {
        LevelNo = 24;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv25()
    {
        LevelNo = 25;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv26()
    {
        LevelNo = 26;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv27()
    {
        LevelNo = 27;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv28()
    {
        LevelNo = 28;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv29()
    {
        LevelNo = 29;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }
    public void lv30()
    {
        LevelNo = 30;
        instructionpanel.SetActive(true);
        LevelSelectionPanel1.SetActive(false);
    }

    public void BackLevel()
    {
        // Leaves LevelNo unchanged, so the next lv button pressed overwrites it before Ok.
        instructionpanel.SetActive(false);
        LevelSelectionPanel1.SetActive(true);
    }
    public void Ok()
    {
        instructionpanel.SetActive(false);
        LevelSelectionPanel1.SetActive(false);
        LoadingPanel.SetActive(true);
        // Started by string name, so the call fails silently if gameplay is renamed. Unity halts
        // it if this component's GameObject is deactivated, so the script must stay outside
        // levelMain, which is switched off on the following line.
        StartCoroutine("gameplay");
        levelMain.SetActive(false);
        // Swaps both small top banners for both large bottom banners.
        ADManager.Instance.HideAdmobSmallBannerAtTopLeft();
        ADManager.Instance.HideAdmobSmallBannerAtTopRight();
        ADManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        ADManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    IEnumerator gameplay()
    {

        // One second of scaled time with the loading panel visible, then the GamePlay scene is
        // requested.
        yield return new WaitForSeconds(1.0f);
        Application.LoadLevel("GamePlay");
    }

}
