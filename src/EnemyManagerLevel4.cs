/*
 * Runs level 4's enemy waves from one elapsed-time clock. Update advances the clock only while the
 * player is alive and shows the whole seconds in txtTime. It then calls every wave method on each
 * frame, passing a slot index and a trigger second. Each wave method places startEnemy markers at
 * the trigger second and the real enemies at the same spots two seconds later. The StartSpawn and
 * GoSpawn flags for the slot let each phase fire only once, even though one whole second spans
 * many frames. positionEnemy is scratch state shared by all the methods, and each method sets it
 * before use.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyManagerLevel4 : MonoBehaviour
{
    public float spawnTime = 1f;
    public GameObject enemy;
    public GameObject enemy2;
    public GameObject enemy4;
    public GameObject enemy4Horizontal;
    public GameObject startEnemy;
    public Transform[] spawnPoints;
    public Transform[] spawnPoints2;
    public Transform spawnEnemy4Horizontal;
    public Text txtTime;

    Vector3 positionEnemy;
    Vector3 positionEnemy4;
    float time;
    int intTime;
    int indiceSpawn;

    /// <summary>
    /// One flag per wave slot, 30 slots. StartSpawn guards the marker phase and GoSpawn guards the
    /// enemy phase. Each call in Update needs its own slot, because once one wave clears a slot,
    /// any other wave using that slot is blocked.
    /// </summary>
    bool[] StartSpawn = { true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
    bool[] GoSpawn = { true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };

    bool go_enemy2 = true;
    bool startEnemy2 = true;

    bool go_enemy1 = true;
    bool startEnemy1 = true;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Places a column of 11 at x = -100, with z at 100, 75, … down to -150. Markers appear at
    /// timeSpawn and enemy2 at timeSpawn + 2. Rotation is read from spawnPoints[0], so that array
    /// must have at least one entry.
    /// </summary>
    void Enemy2VerticalLeft(int spawn, int timeSpawn)
    {
        positionEnemy.x = -100;
        positionEnemy.y = -5.4f;
        positionEnemy.z = 100;

        if (intTime == timeSpawn && StartSpawn[spawn])
        {
            for (int i = 0; i < 11; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25;
            }
            StartSpawn[spawn] = false;
        }

        // On the frame it runs, the marker loop leaves z at -175, so z goes back to 100 before the
        // enemy loop starts.
        positionEnemy.z = 100;

        if (intTime == (timeSpawn + 2) && GoSpawn[spawn])
        {
            for (int i = 0; i < 11; i++)
            {
                Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25;
            }
            GoSpawn[spawn] = false;
        }
    }

    /// <summary>
    /// The same column as Enemy2VerticalLeft, mirrored to x = 100.
    /// </summary>
    void Enemy2VerticalRight(int spawn, int timeSpawn)
    {
        positionEnemy.x = 100;
        positionEnemy.y = -5.4f;
        positionEnemy.z = 100;

        if (intTime == timeSpawn && StartSpawn[spawn])
        {
            for (int i = 0; i < 11; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25;
            }
            StartSpawn[spawn] = false;
        }

        positionEnemy.z = 100;

        if (intTime == (timeSpawn + 2) && GoSpawn[spawn])
        {
            for (int i = 0; i < 11; i++)
            {
                Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25;
            }
            GoSpawn[spawn] = false;
        }
    }

    /// <summary>
    /// Forms a cross from a row of 9 at z = 17 (x from -105 to 95) and a column of 11 at x = 0 (z
    /// from 100 to -150). Each phase sets every coordinate itself, so no reset is needed between
    /// them.
    /// </summary>
    void enemy1Cruz(int spawn, int timeSpawn)
    {
        if (intTime == timeSpawn && StartSpawn[spawn])
        {
            positionEnemy.x = -105;
            positionEnemy.y = -5.4f;
            positionEnemy.z = 17;
            for (int i = 0; i < 9; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25;
            }

            positionEnemy.x = 0;
            positionEnemy.y = -5.4f;
            positionEnemy.z = 100;
            for (int i = 0; i < 11; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25;
            }

            StartSpawn[spawn] = false;
        }

        if (intTime == (timeSpawn + 2) && GoSpawn[spawn])
        {
            positionEnemy.x = -105;
            positionEnemy.y = -5.4f;
            positionEnemy.z = 17;

            for (int i = 0; i < 9; i++)
            {
                Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25;
            }

            positionEnemy.x = 0;
            positionEnemy.y = -5.4f;
            positionEnemy.z = 100;

            for (int i = 0; i < 11; i++)
            {
                Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25;
            }

            GoSpawn[spawn] = false;
        }
    }

    /// <summary>
    /// Places a single row of 9 at z = 17, with x at -105, -80, … up to 95.
    /// </summary>
    void Enemy1(int spawn, int timeSpawn)
    {
        positionEnemy.x = -105;
        positionEnemy.y = -5.4f;
        positionEnemy.z = 17;
        if (intTime == timeSpawn && StartSpawn[spawn])
        {            
            for (int i = 0; i < 9; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25;
            }

            StartSpawn[spawn] = false;
        }
        // The marker loop moves x to 120 on its frame, so the row start is restored before the
        // enemy phase.
        positionEnemy.x = -105;
        if(intTime == (timeSpawn + 2) && GoSpawn[spawn])
        {
            for (int i = 0; i < 9; i++)
            {
                Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25;
            }

            GoSpawn[spawn] = false;
        }
    }

    /// <summary>
    /// The markers use the first six spawnPoints2 entries, so that array needs at least six. The
    /// enemy loop runs spawnPoints.Length times but reads spawnPoints2, so spawnPoints2 needs at
    /// least as many entries as spawnPoints.
    /// </summary>
    void Enemy2(int spawn, int timeSpawn)
    {
        if (intTime == timeSpawn && StartSpawn[spawn])
        {
            for (int i = 0; i < 6; i++)
            {
                Instantiate(startEnemy, spawnPoints2[i].position, spawnPoints2[i].rotation);
            }

            StartSpawn[spawn] = false;
        }

        if (intTime == (timeSpawn + 2) && GoSpawn[spawn])
        {
            for (int i = 0; i < spawnPoints.Length; i++)
            {
                Instantiate(enemy2, spawnPoints2[i].position, spawnPoints2[i].rotation);
            }

            GoSpawn[spawn] = false;
        }
    }

    /// <summary>
    /// Places a row of 9 at z = 110.9, with x from -93 to 107. The enemy4 copies keep the prefab's
    /// own rotation, while the markers use spawnPoints[0].
    /// </summary>
    void Enemy4HorizontalUpToDown(int spawn, int timeSpawn)
    {
        positionEnemy.x = -93;
        positionEnemy.y = -5.7f;
        positionEnemy.z = 110.9f;

        if (intTime == timeSpawn && StartSpawn[spawn])
        {
            for (int i = 0; i < 9; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25;
            }

            StartSpawn[spawn] = false;
        }

        positionEnemy.x = -93;

        if (intTime == (timeSpawn + 2) && GoSpawn[spawn])
        {
            for (int i = 0; i < 9; i++)
            {
                Instantiate(enemy4, positionEnemy, enemy4.transform.rotation);
                positionEnemy.x += 25;
            }

            GoSpawn[spawn] = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Once Level1_Controller.PlayerDestoyed is set, the clock stops. That freezes the
        // schedule, so no later wave fires.
        if (Level1_Controller.PlayerDestoyed == false)
        {

            time += Time.deltaTime;
        }

        // The value is truncated, so 3.97 s gives 3. A phase fires only if some frame sees exactly
        // its second, so a single frame longer than one second can skip a phase.
        intTime = (int)time;

        txtTime.text = "Tiempo: " + intTime;

        // Each call passes the slot first and the trigger second next. For example, slot 3 at 14
        // shows markers at 14 s and spawns enemy2 at 16 s.
        Enemy4HorizontalUpToDown(0, 2);
        Enemy4HorizontalUpToDown(1, 4);
        Enemy4HorizontalUpToDown(2, 6);

        Enemy2(3, 14);

        Enemy1(4, 18);
        Enemy1(5, 20);

        Enemy2(6, 27);

        Enemy2VerticalRight(7, 30);
        Enemy2VerticalLeft(8, 34);
        Enemy2VerticalLeft(9, 37);

        enemy1Cruz(10, 44);

        Enemy4HorizontalUpToDown(11, 46);
    }
}
