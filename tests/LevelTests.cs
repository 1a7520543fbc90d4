/*
 * Drives the level scenes through the engine loop and checks wave timing, enemy chase and scoring,
 * what a player death saves and counts, the objective and stars, and the interstitial. Level n
 * loads at build index n + 1, so level 3 (EnemyManagerLevel3) is index 4. The clock text "Tiempo:
 * N" is the time base, and RunUntil gives up after 1000 ticks, which is 20 s of game time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Theory]
    [InlineData(1, 6, -75, 60, 6)]
    [InlineData(2, 9, -93, 110.9, 9)]
    [InlineData(3, 9, -99.4, 89.1, 9)]
    [InlineData(4, 9, -93, 110.9, 9)]
    [InlineData(5, 12, -75, 60, 12)]
    public void WavesPlaceMarkersThenEnemiesAndStopWithThePlayer(int nivel, int marcas, float x, float z, int enemigos)
    {
        // By second 2 every marker (CreateEnemy1) must be out with no enemy yet, and by second 4
        // each marker has become an enemy at the first marker's spot.
        Load(nivel + 1);
        RunUntil(() => Scenes.Tiempo.text == "Tiempo: 2");
        var puestas = With<CreateEnemy1>();
        Assert.Equal(marcas, puestas.Length);
        Assert.Equal(x, puestas[0].transform.position.x, 3);
        Assert.Equal(z, puestas[0].transform.position.z, 3);
        Assert.Empty(With<EnemyMovement>());

        RunUntil(() => Scenes.Tiempo.text == "Tiempo: 4");
        var llegados = With<EnemyMovement>();
        Assert.Equal(enemigos, llegados.Length);
        Assert.Equal(x, llegados[0].transform.position.x, 3);
        Assert.Equal(z, llegados[0].transform.position.z, 3);

        // Run(1.5f) is 75 ticks, and the clock must still read 4 afterwards, so the level stops
        // counting once the player is gone.
        Object.Destroy(Scenes.Player);
        Run(1.5f);
        Assert.True(Level1_Controller.PlayerDestoyed);
        Assert.Equal("Tiempo: 4", Scenes.Tiempo.text);
    }

    [Fact]
    public void Level3RedWavesComeOnlyAtTheSixMarkedSpotsWhenThereAreMoreSpawnPoints()
    {
        Load(4);
        Scenes.Player.tag = "Untagged";
        var oleadas = (EnemyManagerLevel3)Scenes.Oleadas;
        // With the spawn points doubled, red enemies (puntos 20) must still come at only six
        // spots: 6 by second 8 and 12 by second 16.
        oleadas.spawnPoints = oleadas.spawnPoints.Concat(oleadas.spawnPoints).ToArray();
        foreach (var (segundo, rojos) in new[] { (8, 6), (16, 12) })
        {
            RunUntil(() => Scenes.Tiempo.text == "Tiempo: " + segundo);
            Assert.Equal(rojos, Host.objects.Count(o => o.GetComponent<EnemyMovement>()?.puntos == 20));
        }
    }

    [Fact]
    public void EnemyChasesAndDestroysPlayerLeavingExplosionAndScoresWhenDestroyed()
    {
        Load(2);
        var enemigo = Object.Instantiate(Scenes.Get<GameObject>(Scenes.Oleadas, "enemy"), new Vector3(0, 0, 10), Quaternion.Euler(0, 0, 0));
        // From z = 10 the enemy must cover 3 to 5 units in 0.5 s (25 ticks). The explosion then
        // lies between z 1.8 and 2, and the 10 points come only when the enemy itself is
        // destroyed.
        Run(0.5f);
        Assert.InRange(enemigo.transform.position.z, 5, 7);
        RunUntil(() => Scenes.Player == null);
        Assert.Equal(1, Count("Explosion"));
        Assert.InRange(Host.objects.Single(o => o.tag == "Explosion").transform.position.z, 1.8f, 2);
        Assert.Equal(0, ScoreManager.score);
        Object.Destroy(enemigo);
        Host.Tick(Paso);
        Assert.Equal(10, ScoreManager.score);
    }

    [Fact]
    public void PlayerDeathSetsFlagCountsOneDeathAndSavesOnlyAHigherBest()
    {
        PlayerPrefs.SetFloat("MaxPuntosNivel2", 50);
        Load(3);
        // Best 50, score 120: the death saves 120. After the reload the flag is reset, and a lower
        // 80 leaves 120 saved while the death count still rises to 2.
        ScoreManager.score = 120;
        Object.Destroy(Scenes.Player);
        Run(0.1f);
        Assert.True(Level1_Controller.PlayerDestoyed);
        Assert.Equal(1, ControlAds.nMuertes);
        Assert.Equal(120f, PlayerPrefs.GetFloat("MaxPuntosNivel2"));

        Load(3);
        Assert.False(Level1_Controller.PlayerDestoyed);
        ScoreManager.score = 80;
        Object.Destroy(Scenes.Player);
        Run(0.1f);
        Assert.Equal(2, ControlAds.nMuertes);
        Assert.Equal(120f, PlayerPrefs.GetFloat("MaxPuntosNivel2"));
    }

    [Fact]
    public void ScoreStartsAtZeroWhenALevelLoadsAndIsShown()
    {
        ScoreManager.score = 40;
        Load(2);
        Assert.Equal("Score: 0", Scenes.Puntos.text);
        ScoreManager.score = 25;
        Host.Tick(Paso);
        Assert.Equal("Score: 25", Scenes.Puntos.text);
    }

    [Fact]
    public void ObjectiveMovesOnAndStarsLightAsTheScorePassesEachThreshold()
    {
        Load(3);
        // Each row waits 2 ticks. At 599 the objective is already 600 with two stars, and the
        // third star lights only at 600.
        foreach (var (puntos, objetivo, estrellas) in new[] { (0, 200, "---"), (200, 400, "*--"), (599, 600, "**-"), (600, 600, "***") })
        {
            ScoreManager.score = puntos;
            Run(0.04f);
            Assert.Equal("Objective: " + objetivo, Scenes.Objetivos.txtObjetivoActual.text);
            Assert.Equal(estrellas, Stars(Scenes.Objetivos, e => "Estrella" + e + "_on", e => "Estrella" + e + "_off"));
        }
    }

    [Fact]
    public void InterstitialIsShownAtTheFourthDeathAndTheCountStartsAgain()
    {
        // Starting from 2 deaths, the third death opens nothing, while the fourth opens and closes
        // the interstitial and resets the count to 0.
        ControlAds.nMuertes = 2;
        for (int muerte = 3; muerte <= 4; muerte++)
        {
            Assert.DoesNotContain("INTERSTICIAL - Abierto.", Salida.ToString());
            Load(2);
            Object.Destroy(Scenes.Player);
            Run(0.1f);
        }
        Assert.Contains("INTERSTICIAL - Abierto.", Salida.ToString());
        Assert.Contains("INTERSTICIAL - Cerrado.", Salida.ToString());
        Assert.Equal(0, ControlAds.nMuertes);
    }
}
