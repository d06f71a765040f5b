// The start of the game: plays the Unity player's part. It holds the build list of scenes, fills
// each scene with its script and the objects that the script's fields point at, opens the first
// scene and turns typed lines into button clicks.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>The build list, in build order: MainScript.Store opens index 7, the weapon shop.</summary>
    public static void Build()
    {
        Engine.BuildList.Clear();
        Scene("Splash", () => Engine.Fill<Loading1>().SceneName = "Loading");
        Scene("Loading", () =>
        {
            Engine.Fill<Loading>().loadingSceneName = "Main";
            var intro = new GameObject("IntroText");
            intro.AddComponent<Text>();
            Engine.Fill<AutoTypeText>(intro);
        });
        Scene("Main", () => Engine.Fill<MainScript>().audioSource.AddComponent<AudioSource>());
        Scene("SceneSelection", () => Engine.Fill<SceneSelection>());
        Scene("LevelSelection1", () => Engine.Fill<levelSelection1>());
        Scene("LevelSelection2", () => Engine.Fill<levelSelection2>());
        Scene("LevelSelection3", () => Engine.Fill<levelSelection3>());
        Scene("GunSelection", () => Engine.Fill<GunSelection>());
        // The gameplay's own code is not part of these menus.
        Scene("GamePlay", () => { });
    }

    static void Scene(string name, Action fill) => Engine.BuildList.Add((name, fill));

    /// <summary>Clicks the button wired to a public method of a script in the loaded scene.</summary>
    public static bool Click(string method)
    {
        foreach (var script in Engine.Scripts)
        {
            var handler = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (handler != null)
            {
                handler.Invoke(script, null);
                return true;
            }
        }
        return false;
    }

    /// <summary>The loaded scene's name and its active objects, with what their components show.</summary>
    public static string Describe() =>
        "[" + Engine.BuildList[Application.loadedLevel].name + "] " + string.Join(", ", Engine.Objects.Where(o => o.activeSelf).Select(o => o.name
            + (o.GetComponent<Text>() is Text text ? " \"" + text.text + "\"" : "")
            + (o.GetComponent<Slider>() is Slider slider ? " " + slider.value.ToString("0.00", CultureInfo.InvariantCulture) : "")
            + (o.GetComponent<Image>() is Image image ? " " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) : "")
            + (o.GetComponent<AudioSource>() is AudioSource audio ? " (played " + audio.played.Count + ")" : "")));

    /// <summary>Opens scene 0, then reads a click or `wait S` a line until end of input or Quit, and saves PlayerPrefs as Unity does on quit.</summary>
    public static void Main()
    {
        Build();
        Engine.Open(0);
        Console.WriteLine(Describe());
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.StartsWith("wait ") && float.TryParse(line.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                Engine.Run(seconds);
            else
            {
                if (!Click(line))
                    Console.WriteLine("No button in this scene runs \"" + line + "\".");
                Engine.Frame();
            }
            Console.WriteLine(Describe());
        }
        PlayerPrefs.Save();
    }
}
