// The game's scenes by build index, as the scene files hold them: each script with its public
// fields filled, and a blank object where the art is missing.
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// These hold the scripts of the last scene built; after another load they still point at the
    /// old, destroyed objects, which then compare equal to null.
    /// </summary>
    public static DesbloquearNiveles Niveles;
    public static CargarNivel Carga;
    public static GameObject Player;
    public static ArmaControl Arma;
    public static MonoBehaviour Oleadas;
    public static ControlObjetivos Objetivos;
    public static Text Tiempo, Puntos;

    /// <summary>
    /// Index 0 is the title, 1 the menu, and any higher index is the level one below it: index 2
    /// builds level 1, index 6 builds level 5.
    /// </summary>
    public static void Build(int index)
    {
        if (index == 0) new GameObject().AddComponent<PortadaControl>();
        else if (index == 1) Menu();
        else Level(index - 1);
    }

    /// <summary>Reads a script's public field by its name, as the scene file names it.</summary>
    public static T Get<T>(object script, string field) => (T)script.GetType().GetField(field).GetValue(script);

    /// <summary>
    /// Get throws when the script has no field of that name, but Set skips it, so one list of names
    /// can serve scripts that declare only some of them.
    /// </summary>
    static void Set(object script, string field, object value) => script.GetType().GetField(field)?.SetValue(script, value);

    static void Menu()
    {
        var menu = new GameObject();
        menu.AddComponent<Inicio>();
        menu.AddComponent<ControlAds>();
        Niveles = menu.AddComponent<DesbloquearNiveles>();
        for (int n = 1; n <= 8; n++)
        {
            for (int e = 1; e <= 3; e++)
            {
                Set(Niveles, "N" + n + "E" + e + "_Off", Estrella(n == 1));
                Set(Niveles, "N" + n + "E" + e + "_On", Estrella(false));
            }
            // Level 1 gets no button or enabled sprite; the other buttons start disabled, which
            // Program reads as locked.
            if (n == 1) continue;
            var boton = new GameObject();
            boton.AddComponent<Image>();
            Set(Niveles, "ButtonL" + n, boton.AddComponent<Button>());
            boton.GetComponent<Button>().enabled = false;
            Set(Niveles, "N" + n + "_Habilitado", new Sprite());
        }
        Carga = menu.AddComponent<CargarNivel>();
        Carga.PanelCarga = new GameObject().AddComponent<Canvas>();
        Carga.PanelCarga.enabled = false;
        Carga.barra = new GameObject().AddComponent<Slider>();
    }

    static void Level(int nivel)
    {
        // The Player tag lets Level1_Controller find this object; once it is destroyed, that
        // reference compares equal to null and the level counts as lost.
        Player = new GameObject { tag = "Player" };
        Player.AddComponent<Collider>().radius = 1;
        Player.AddComponent<TestController>();
        Arma = new GameObject().AddComponent<ArmaControl>();
        // A trigger of radius 30 makes the host send the weapon OnTriggerStay for each collider
        // within 30 plus that collider's radius, which is 31 for an enemy.
        var alcance = Arma.gameObject.AddComponent<Collider>();
        alcance.isTrigger = true;
        alcance.radius = 30;
        Arma.laserShotPrefab = Blank("Laser").transform;

        var oleadas = new GameObject();
        // Any level above 4 gets the level 5 manager.
        Oleadas = nivel switch
        {
            1 => oleadas.AddComponent<EnemyManagerLevel1>(),
            2 => oleadas.AddComponent<EnemyManagerLevel2>(),
            3 => oleadas.AddComponent<EnemyManagerLevel3>(),
            4 => oleadas.AddComponent<EnemyManagerLevel4>(),
            _ => oleadas.AddComponent<EnemyManagerLevel5>()
        };
        // Each manager receives only the fields it declares, because Set skips the rest; the
        // argument is the enemy's points.
        Set(Oleadas, "enemy", Enemy(10));
        Set(Oleadas, "enemy2", Enemy(20));
        Set(Oleadas, "enemy4", Enemy(30));
        Set(Oleadas, "enemy4Horizontal", Enemy(30));
        var marca = Blank("Untagged");
        marca.AddComponent<Light>();
        marca.AddComponent<LineRenderer>();
        marca.AddComponent<CreateEnemy1>();
        Set(Oleadas, "startEnemy", marca);
        Set(Oleadas, "spawnPoints", Puntos6(60));
        Set(Oleadas, "spawnPoints2", Puntos6(-60));
        Set(Oleadas, "spawnEnemy4Horizontal", new GameObject().transform);
        Set(Oleadas, "txtTime", Tiempo = Texto());

        Puntos = Texto();
        Puntos.gameObject.AddComponent<ScoreManager>();
        Objetivos = new GameObject().AddComponent<ControlObjetivos>();
        // The level is stored zero-based: level 3 gives 2, the row that ObjetivosNiveles uses, and
        // Level1_Controller adds 1 back to save its best score under MaxPuntosNivel3.
        Objetivos.nivel = nivel - 1;
        Objetivos.txtObjetivoActual = Texto();
        for (int e = 1; e <= 3; e++)
        {
            Set(Objetivos, "Estrella" + e + "_on", Estrella(false));
            Set(Objetivos, "Estrella" + e + "_off", Estrella(true));
        }
        var control = new GameObject();
        control.AddComponent<Level1_Controller>().nivel = nivel - 1;
        control.AddComponent<ControlAds>();
        control.AddComponent<AdmobInterstitial>();
    }

    /// <summary>
    /// Taking the object out of the loop keeps it silent and out of tag searches; only its clones
    /// act.
    /// </summary>
    static GameObject Blank(string tag) => Host.Prefab(new GameObject { tag = tag });

    static GameObject Enemy(int puntos)
    {
        var enemy = Blank("Enemy");
        enemy.AddComponent<Collider>().radius = 1;
        // At speed 8, an agent covers 8 × 0.02 = 0.16 units per step at Program's step size.
        enemy.AddComponent<NavMeshAgent>().speed = 8;
        var movement = enemy.AddComponent<EnemyMovement>();
        movement.puntos = puntos;
        movement.explosionEffect = Blank("Explosion").transform;
        return enemy;
    }

    /// <summary>Six spawn points along x, 30 apart, at the given z.</summary>
    static Transform[] Puntos6(float z)
    {
        var puntos = new Transform[6];
        for (int i = 0; i < 6; i++)
        {
            puntos[i] = new GameObject().transform;
            // x runs -75, -45, -15, 15, 45, 75.
            puntos[i].position = new Vector3(-75 + 30 * i, -5.4f, z);
        }
        return puntos;
    }

    static Image Estrella(bool enabled)
    {
        var estrella = new GameObject().AddComponent<Image>();
        estrella.enabled = enabled;
        return estrella;
    }

    static Text Texto() => new GameObject().AddComponent<Text>();
}
