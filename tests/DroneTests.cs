/*
 * Exercises the drone, camera, effect and enemy scripts one at a time on bare objects that each
 * test makes for itself, ticking the stub host and reading back positions, rotation angles, text
 * and component flags. The outcomes rest on the stub's frame order: Awake and Start run on an
 * object's first tick, Update runs before the destroy queue, and == treats a destroyed object as
 * null.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DroneTests : GameTest
{
    [Fact]
    public void CameraEasesToTheTargetTiltsPastZMinus10AndStopsWhenItIsGone()
    {
        var objetivo = new GameObject();
        var camara = new GameObject().AddComponent<CameraFollow>();
        camara.transform.position = new Vector3(0, 10, -10);
        camara.target = objetivo.transform;
        Host.Tick(Paso);
        Assert.Equal(1810, camara.transform.position.y, 1);
        Run(5);
        Assert.Equal(10, camara.transform.position.y, 2);
        Assert.Equal(75, camara.transform.rotation.eulerAngles.x, 2);

        objetivo.transform.position = new Vector3(0, 0, -20);
        Run(5);
        Assert.Equal(69, camara.transform.rotation.eulerAngles.x, 2);
        Assert.Equal(-45, camara.transform.position.z, 2);

        objetivo.transform.position = new Vector3(0, 0, 0);
        Host.Tick(Paso);
        // Destroy only queues the target; the next tick kills it after Update, so from the frame
        // after that the camera sees its target as null.
        Object.Destroy(objetivo);
        Host.Tick(Paso);
        Vector3 donde = camara.transform.position;
        Run(1);
        Assert.Equal(donde.z, camara.transform.position.z);
        Assert.InRange(donde.z, -45, -10);
    }

    [Fact]
    public void DroneMovesAndTiltsWithTheAxes()
    {
        var dron = new GameObject();
        dron.AddComponent<TestController>();
        dron.AddComponent<PruebaRotar>();
        // SetAxis exists only in the stub, and because its GetAxis does no smoothing, both axes
        // act in full from the first frame.
        Input.SetAxis("Horizontal", 1);
        Input.SetAxis("Vertical", -0.5f);
        Run(2);
        Assert.Equal(2, dron.transform.position.x, 2);
        Assert.Equal(-1, dron.transform.position.z, 2);
        Assert.Equal(330, dron.transform.rotation.eulerAngles.x, 1);
        Assert.Equal(60, dron.transform.rotation.eulerAngles.z, 1);
    }

    [Fact]
    public void PropulsorFlagSwitchesEmissionAndSoundAndTheTurbineSpins()
    {
        var motor = new GameObject();
        var particulas = motor.AddComponent<ParticleSystem>();
        var sonido = motor.AddComponent<AudioSource>();
        var propulsor = motor.AddComponent<Propulsor>();
        motor.AddComponent<ControlTurbina>();
        propulsor.propulsor_activo = true;
        Host.Tick(Paso);
        Assert.True(particulas.enableEmission);
        Assert.False(sonido.mute);
        propulsor.propulsor_activo = false;
        Run(0.08f);
        Assert.False(particulas.enableEmission);
        Assert.True(sonido.mute);
        Assert.Equal(280, motor.transform.rotation.eulerAngles.z, 1);
    }

    [Fact]
    public void FpsCountShowsTheFrameRateSampledEveryPointThreeSeconds()
    {
        var texto = new GameObject().AddComponent<Text>();
        texto.gameObject.AddComponent<FpsCount>();
        Host.Tick(Paso);
        // One frame of 0.02 s reads as 1 / 0.02 = 50 frames a second.
        Assert.Equal("FPS: 50", texto.text);
        Host.Tick(0.05f);
        Assert.Equal("FPS: 50", texto.text);
        for (int i = 0; i < 7; i++) Host.Tick(0.05f);
        // By now 0.42 s have passed, beyond the sample time, and the 0.05 s frames give 1 / 0.05 =
        // 20.
        Assert.Equal("FPS: 20", texto.text);
    }

    [Fact]
    public void TutorialPanelGoesAtATouch()
    {
        var panel = new GameObject();
        panel.AddComponent<TutorialController>();
        Run(0.1f);
        Assert.True(panel != null);
        Input.touchCount = 1;
        // The panel is gone within this one tick because the host runs due destroys after Update.
        Host.Tick(Paso);
        Assert.True(panel == null);
    }

    [Fact]
    public void Enemy3IsPushedOnceAtSpawnAndSpins()
    {
        var enemigo = new GameObject();
        var cuerpo = enemigo.AddComponent<Rigidbody>();
        enemigo.AddComponent<Enemy3Movement>();
        Host.Tick(Paso);
        // The stub's AddForce adds the force straight to velocity, so the push reads here as a
        // speed.
        Vector3 empuje = cuerpo.velocity;
        Assert.InRange(empuje.x, -450, 420);
        Assert.InRange(empuje.z, -450, 420);
        Assert.Equal(0, empuje.x % 30);
        Assert.Equal(0, empuje.z % 30);
        Run(0.5f);
        Assert.Equal(empuje.x, cuerpo.velocity.x);
        // This is 0.52 s of travel: the first tick's physics step, which follows Start's push,
        // plus the half second of Run.
        Assert.Equal(empuje.x * 0.52f, enemigo.transform.position.x, 1);
        Assert.Equal(52, enemigo.transform.rotation.eulerAngles.z, 1);
    }

    [Fact]
    public void MarkerBeamComesDownThenLightRisesAndItIsGoneAfterTwoSeconds()
    {
        var marca = new GameObject();
        var luz = marca.AddComponent<Light>();
        var linea = marca.AddComponent<LineRenderer>();
        marca.AddComponent<CreateEnemy1>();
        Run(1);
        Assert.Equal(50, linea.GetPosition(1).y, 1);
        Assert.Equal(200, linea.GetPosition(0).y);
        Assert.Equal(0, luz.intensity);
        Run(0.9f);
        Assert.InRange(linea.GetPosition(1).y, -3, 0);
        Assert.InRange(linea.GetPosition(0).y, 0, 199);
        Assert.InRange(luz.intensity, 1, 1.2f);
        Run(0.2f);
        // At 2.1 s the delayed destroy has come due, so the marker compares equal to null.
        Assert.True(marca == null);
    }
}
