/*
 * Each button stores which of three scene groups was chosen and loads that group's level-selection
 * scene. Back returns to the main menu.
 */
using UnityEngine;

public class SceneSelection : MonoBehaviour
{
    /// <summary>
    /// Being static, the value outlives scene loads. It stays 0 until a group is chosen.
    /// </summary>
    public static int sceneCounter = 0;
    public AudioClip click;

    GameObject audioSource;

    void Start()
    {
     Time.timeScale = 1;
    }

    void Update()
    {
     
    }

    public void SceneOne()
    {
        sceneCounter = 1;
        Application.LoadLevel("LevelSelection1");
    }
    public void SceneTwo()
    {
        sceneCounter = 2;
        Application.LoadLevel("LevelSelection2");
    }

    public void SceneThree()
    {
        sceneCounter = 3;
        Application.LoadLevel("LevelSelection3");
    }

    public void Back()
    {
        Application.LoadLevel("Main");
        ADManager.Instance.BackPress();
    }
}
