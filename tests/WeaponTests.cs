/*
 * Checks how the player's weapon turns and fires from the right stick, the mouse and auto-fire,
 * and how ArmaAutomatica turns toward a collider entering its trigger. Giro is the weapon's yaw in
 * degrees.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
    static float Giro => Scenes.Arma.transform.rotation.eulerAngles.y;

    [Fact]
    public void StickTurnsTheWeaponAndFiresAtMostOnceEverySpeedShoot()
    {
        Load(2);
        Assert.Equal(0, Giro);
        Input.SetAxis("JoystickRightHorizontal", 1);
        // One tick of full right stick turns the weapon 15.71°. After 51 ticks (1.02 s) it reaches
        // 90° with only 7 or 8 lasers fired, none of them in the first tick.
        Host.Tick(Paso);
        Assert.Equal(15.71f, Giro, 2);
        Assert.Equal(0, Count("Laser"));
        Run(1);
        Assert.Equal(90, Giro, 1);
        Assert.InRange(Count("Laser"), 7, 8);
    }

    [Fact]
    public void MouseAimCountsOnlyWhileTheStickIsIdle()
    {
        Load(2);
        Input.SetAxis("Mouse X", 1);
        // Holding the vertical stick at -1 keeps the weapon at 0° and blocks the mouse. Releasing
        // it lets the mouse turn the weapon the same 15.71° in one tick.
        Input.SetAxis("JoystickRightVertical", -1);
        Run(0.2f);
        Assert.Equal(0, Giro);
        Input.SetAxis("JoystickRightVertical", 0);
        Host.Tick(Paso);
        Assert.Equal(15.71f, Giro, 2);
    }

    [Theory]
    [InlineData(true, "Enemy", 0, 45, true)]
    [InlineData(false, "Enemy", 0, 0, false)]
    [InlineData(true, "Arena", 0, 0, false)]
    [InlineData(true, "Enemy", -1, 0, true)]
    public void AutoFireAimsLevelAtAnEnemyInRangeOnlyWhenOnAndIdle(bool activo, string tag, float stick, float giro, bool dispara)
    {
        Load(2);
        Inicio.disparoAutomatico = activo;
        Input.SetAxis("JoystickRightVertical", stick);
        // Equal x and z put the enemy at a yaw of 45°, and the x rotation stays 0 despite its
        // height of 5. A held stick still fires but skips the auto-fire turn and log.
        new GameObject { tag = tag }.AddComponent<Collider>().transform.position = new Vector3(10, 5, 10);
        Run(0.2f);
        Assert.Equal(giro, Giro, 2);
        Assert.Equal(0, Scenes.Arma.transform.rotation.x);
        Assert.Equal(dispara, Count("Laser") > 0);
        Assert.Equal(dispara && stick == 0, Salida.ToString().Contains("Disparo Automatico: Enemy"));
    }

    [Fact]
    public void ArmaAutomaticaTurnsTowardAColliderInItsTrigger()
    {
        var arma = new GameObject();
        var alcance = arma.AddComponent<Collider>();
        alcance.isTrigger = true;
        alcance.radius = 20;
        arma.AddComponent<ArmaAutomatica>();
        var lejos = new GameObject();
        lejos.AddComponent<Collider>().transform.position = new Vector3(0, 0, 40);
        Host.Tick(Paso);
        Assert.Equal(0, arma.transform.rotation.eulerAngles.y);
        // Only a collider inside the 20-unit trigger counts. The one at z 40 leaves the yaw at 0,
        // while one at x -10 turns it to 270°, facing negative x.
        new GameObject().AddComponent<Collider>().transform.position = new Vector3(-10, 0, 0);
        Host.Tick(Paso);
        Assert.Equal(270, arma.transform.rotation.eulerAngles.y, 2);
        Assert.Contains("entro el enemigo", Salida.ToString());
    }
}
