/*
 * Checks the title and level-select scenes at build indices 0 and 1: first-launch defaults in
 * PlayerPrefs, the timed jump to the menu, stars and unlocks from each level's saved best, the
 * loading panel and bar, and reading the auto-fire setting.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    static string LevelStars(int n) => Stars(Scenes.Niveles, e => "N" + n + "E" + e + "_On", e => "N" + n + "E" + e + "_Off");

    /// <summary>
    /// A level counts as unlocked only if its button's enabled state agrees with it showing the
    /// N&lt;n&gt;_Habilitado sprite; a mismatch fails the test here.
    /// </summary>
    static bool Unlocked(int n)
    {
        var boton = Scenes.Get<Button>(Scenes.Niveles, "ButtonL" + n);
        bool sprite = boton.GetComponent<Image>().sprite == Scenes.Get<Sprite>(Scenes.Niveles, "N" + n + "_Habilitado");
        Assert.Equal(boton.enabled, sprite);
        return boton.enabled;
    }

    [Fact]
    public void TitleWritesDefaultsOnFirstLaunchOnlyAndOpensMenuAfterTwoSeconds()
    {
        Load(0);
        Assert.Equal(1, PlayerPrefs.GetInt("CargaPrimeraVez"));
        Assert.Equal(1, PlayerPrefs.GetInt("disparoAutomatico"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("volumenMusica"));
        // Load has already run 0.04 s, so after 1.9 s more the title is still showing at 1.94 s,
        // and 0.1 s later, at 2.04 s, the menu is scene 1.
        Run(1.9f);
        Assert.Equal(0, Host.Scene);
        Run(0.1f);
        Assert.Equal(1, Host.Scene);

        PlayerPrefs.SetInt("disparoAutomatico", 0);
        PlayerPrefs.SetFloat("MaxPuntosNivel1", 150);
        // The second launch must keep the saved 0 and the best score, so defaults are not written
        // again.
        Load(0);
        Assert.Equal(0, PlayerPrefs.GetInt("disparoAutomatico"));
        Assert.Equal(150f, PlayerPrefs.GetFloat("MaxPuntosNivel1"));
    }

    [Fact]
    public void LevelSelectLightsEachStarFromBestAndUnlocksNextLevelAtFirstStar()
    {
        PlayerPrefs.SetFloat("MaxPuntosNivel1", 200);
        PlayerPrefs.SetFloat("MaxPuntosNivel2", 200);
        PlayerPrefs.SetFloat("MaxPuntosNivel3", 299);
        Load(1);
        // Thresholds differ by level: 200 gives two stars on level 1 but one on level 2, and 299
        // gives none on level 3. Each level unlocks from the star of the level just before it, so
        // level 6 opens from level 5's 500 while level 4 stays locked.
        Assert.Equal("**-", LevelStars(1));
        Assert.True(Unlocked(2));
        Assert.Equal("*--", LevelStars(2));
        Assert.True(Unlocked(3));
        Assert.Equal("---", LevelStars(3));
        Assert.False(Unlocked(4));
        Assert.Equal("   ", LevelStars(4));
        Assert.False(Unlocked(5));

        PlayerPrefs.SetFloat("MaxPuntosNivel5", 500);
        PlayerPrefs.SetFloat("MaxPuntosNivel6", 1200);
        PlayerPrefs.SetFloat("MaxPuntosNivel7", 699);
        Load(1);
        Assert.True(Unlocked(6));
        Assert.Equal("**-", LevelStars(6));
        Assert.True(Unlocked(7));
        Assert.Equal("---", LevelStars(7));
        Assert.False(Unlocked(8));
        Assert.Equal("   ", LevelStars(8));
    }

    [Fact]
    public void LoadingShowsPanelRaisesBarAndBuildsLevel()
    {
        Load(1);
        Assert.False(Scenes.Carga.PanelCarga.enabled);
        Scenes.Carga.cargarNivel(4);
        Assert.True(Scenes.Carga.PanelCarga.enabled);
        var barra = new List<float>();
        RunUntil(() =>
        {
            barra.Add(Scenes.Carga.barra.value);
            return Host.Scene == 4;
        });
        // Bar values sampled once per tick must never decrease and must end at 1. One more tick
        // then starts the new level's scripts.
        Assert.Equal(barra.OrderBy(v => v), barra);
        Assert.Equal(1f, barra.Last(), 3);
        Host.Tick(Paso);
        Assert.IsType<EnemyManagerLevel3>(Scenes.Oleadas);
        Assert.Equal("Tiempo: 0", Scenes.Tiempo.text);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void InicioReadsTheAutoFireSetting(int guardado, bool activo)
    {
        PlayerPrefs.SetInt("disparoAutomatico", guardado);
        // Starting from the opposite value proves the flag was read from the saved setting.
        Inicio.disparoAutomatico = !activo;
        Load(1);
        Assert.Equal(activo, Inicio.disparoAutomatico);
    }
}
