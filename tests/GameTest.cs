using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on an empty engine, with no saved settings and the game's statics at
/// their start; the game's log goes to Salida.</summary>
public abstract class GameTest
{
    protected const float Paso = 0.02f;
    protected readonly StringWriter Salida = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(Salida);
        Host.Unload();
        Host.loading.Clear();
        Host.sceneToLoad = null;
        Host.BuildScene = Scenes.Build;
        Input.axes.Clear();
        Input.touchCount = 0;
        PlayerPrefs.DeleteAll();
        ScoreManager.score = 0;
        ControlAds.nMuertes = 0;
        Level1_Controller.PlayerDestoyed = false;
        Inicio.disparoAutomatico = false;
    }

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Paso); i++) Host.Tick(Paso);
    }

    protected static void RunUntil(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) Host.Tick(Paso);
        Assert.True(done());
    }

    /// <summary>Loads a build index and runs the frame in which its scripts start.</summary>
    protected static void Load(int index)
    {
        SceneManager.LoadScene(index);
        Host.Tick(Paso);
        Host.Tick(Paso);
    }

    protected static GameObject[] With<T>() where T : Component => Host.objects.Where(o => o.GetComponent<T>() != null).ToArray();

    protected static int Count(string tag) => Host.objects.Count(o => o.tag == tag);

    /// <summary>A star each: '*' lit (on shown, off hidden), '-' not yet, ' ' both hidden.</summary>
    protected static string Stars(object script, Func<int, string> on, Func<int, string> off) =>
        string.Concat(Enumerable.Range(1, 3).Select(e =>
            Scenes.Get<Image>(script, on(e)).enabled ? (Scenes.Get<Image>(script, off(e)).enabled ? '?' : '*')
            : Scenes.Get<Image>(script, off(e)).enabled ? '-' : ' '));
}
