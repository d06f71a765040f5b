/*
 * Runs the selection screen for levels 31 to 45. A level button stores its number in the static
 * LevelNo and swaps the level list for the instruction panel. Ok hides both panels, shows the
 * loading panel, switches from the small top banners to the large bottom ones, and loads the
 * gameplay scene after one second. Every frame, Update reads saved flags and hides the object tied
 * to the level after each one whose flag is 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class levelSelection3 : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives the scene load started by Ok. It keeps the last chosen level until
    /// another button sets it.
    /// </summary>
    public static int LevelNo;

    public GameObject LevelSelectionPanel1;
    public GameObject instructionpanel;
    public GameObject levelMain;
    public GameObject LoadingPanel;

    /// <summary>
    /// Each of level32 to level45 is paired with the saved key of the level before it, so level N
    /// is deactivated once key lv(N-1) holds 1. Level 31 has no such object.
    /// </summary>
    public GameObject level32;
    public GameObject level33;
    public GameObject level34;
    public GameObject level35;
    public GameObject level36;
    public GameObject level37;
    public GameObject level38;
    public GameObject level39;
    public GameObject level40;
    public GameObject level41;
    public GameObject level42;
    public GameObject level43;
    public GameObject level44;
    public GameObject level45;

    void Start()
    {
        // The one-second wait in gameplay uses scaled time, so a time scale of 0 would keep the
        // gameplay scene from loading.
        Time.timeScale = 1;
    }

    void Update()
    {
        // GetInt returns 0 for a missing key, so nothing is hidden until a flag is saved as
        // exactly 1. For example, with lv31 = 1 and lv32 = 0, level32 is hidden and level33 stays
        // active. The checks run every frame, so a flag saved while this screen is open takes
        // effect on the next frame.
        if (PlayerPrefs.GetInt("lv31") == 1)
        {
            level32.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv32") == 1)
        {
            level33.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv33") == 1)
        {
            level34.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv34") == 1)
        {
            level35.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv35") == 1)
        {
            level36.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv36") == 1)
        {
            level37.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv37") == 1)
        {
            level38.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv38") == 1)
        {
            level39.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv39") == 1)
        {
            level40.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv40") == 1)
        {
            level41.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv41") == 1)
        {
            level42.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv42") == 1)
        {
            level43.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv43") == 1)
        {
            level44.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv44") == 1)
        {
            level45.SetActive(false);
        }
    }

        public void Back()
        {
            Application.LoadLevel("SceneSelection");
            ADManager.Instance.BackPress();
        }
        /// <summary>
        /// Each level handler only records its number and shows the instructions. Nothing loads
        /// until Ok.
        /// </summary>
        public void lv31()
        {
            LevelNo = 31;
            instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv32()
        {
            LevelNo = 32;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv33()
        {
            LevelNo = 33;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv34()
        {
            LevelNo = 34;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv35()
        {
            LevelNo = 35;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv36()
        {
            LevelNo = 36;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv37()
        {
            LevelNo = 37;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv38()
        {
            LevelNo = 38;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv39()
        {
            LevelNo = 39;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv40()
        {
            LevelNo = 40;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv41()
        {
            LevelNo = 41;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv42()
        {
            LevelNo = 42;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv43()
        {
            LevelNo = 43;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv44()
        {
            LevelNo = 44;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        public void lv45()
        {
            LevelNo = 45;
        instructionpanel.SetActive(true);
            LevelSelectionPanel1.SetActive(false);
        }

        /// <summary>
        /// Leaves LevelNo as it was, and the next level button overwrites it.
        /// </summary>
        public void BackLevel()
        {
            instructionpanel.SetActive(false);
            LevelSelectionPanel1.SetActive(true);
        }

        /// <summary>
        /// The coroutine is started by its name string, so renaming gameplay would keep it from
        /// starting.
        /// </summary>
        public void Ok()
        {
            instructionpanel.SetActive(false);
            LevelSelectionPanel1.SetActive(false);
            LoadingPanel.SetActive(true);
            StartCoroutine("gameplay");
            levelMain.SetActive(false);
            ADManager.Instance.HideAdmobSmallBannerAtTopLeft();
        ADManager.Instance.HideAdmobSmallBannerAtTopRight();
        ADManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        ADManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
        IEnumerator gameplay()
        {
            yield return new WaitForSeconds(1);
            Application.LoadLevel("GamePlay");
        }
    
}
