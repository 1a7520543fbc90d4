/*
 * Runs a fixed, timed enemy schedule for a level. Each frame Update adds elapsed time while
 * Level1_Controller.PlayerDestoyed is false, shows the whole seconds in txtTime, and compares that
 * second with a list of trigger seconds. At each trigger a startEnemy group appears, and two
 * seconds later enemy or enemy2 copies appear at the same places. Those places come either from
 * the inspector spawn point arrays or from rows and columns stepped through positionEnemy. Each
 * wave has its own flag that is cleared once it fires, and the blocks depend on their order
 * because they share positionEnemy.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyManagerLevel1 : MonoBehaviour
{
    /// <summary>
    /// Prefabs cloned with Instantiate; a startEnemy group leads every wave, and enemy or enemy2
    /// follows two seconds later on the same spots.
    /// </summary>
    public GameObject enemy;
    public GameObject enemy2;
    public GameObject startEnemy;
    /// <summary>
    /// Needs at least six entries because the fixed loops read indices 0 to 5; entry 0 also
    /// supplies the rotation for every computed-position wave.
    /// </summary>
    public Transform[] spawnPoints;
    /// <summary>
    /// Needs six entries, and at least as many as spawnPoints, since the follow-up loops count to
    /// spawnPoints.Length while reading this array.
    /// </summary>
    public Transform[] spawnPoints2;
    public float spawnTime = 1f;
    /// <summary>
    /// Update writes to this every frame, so it must be assigned.
    /// </summary>
    public Text txtTime;
    /// <summary>
    /// Scratch position shared by all computed waves; follow-up blocks reset only the axis they
    /// step along and inherit the other two coordinates from the block that last wrote them.
    /// </summary>
    Vector3 positionEnemy;
    /// <summary>
    /// Accumulated seconds; intTime holds its truncated whole part.
    /// </summary>
    float time;
    int intTime;

    /// <summary>
    /// One flag per wave, StartSpawn for the leading startEnemy group and GoSpawn for the
    /// follow-up; entries 0 to 10 are read here, and each goes false for good once its wave spawns.
    /// </summary>
    bool[] StartSpawn = new bool[30] { true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
    bool[] GoSpawn = new bool[30] { true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };

    bool go_enemy2 = true;
    bool startEnemy2 = true;

    bool go_enemy1 = true;
    bool startEnemy1 = true;



    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

        // The clock freezes while the player is destroyed, so later trigger seconds are not
        // reached, and waves already spawned do not repeat because their flags stay false.
        if (Level1_Controller.PlayerDestoyed==false)
        {
            time += Time.deltaTime;
        }

        // Truncation means 3.97 seconds gives 3, so each whole second spans many frames, which is
        // why every wave checks a flag. Triggers compare by equality, so a frame that jumps over a
        // whole second skips that second's wave.
        intTime = (int)time;
        txtTime.text = "Tiempo: " + intTime;


        // First wave at second 2: startEnemy on the first six spawnPoints.
        if (intTime == 2)
        {
            if (StartSpawn[0] == true)
            {
                for (int i = 0; i < 6; i++)
                {
                    Instantiate(startEnemy, spawnPoints[i].position, spawnPoints[i].rotation);
                }
                StartSpawn[0] = false;
            }
        }

        // Follow-up at second 4 covers every spawnPoints entry, not just the first six.
        if (intTime == 4)
        {
            if (GoSpawn[0] == true)
            {
                for (int i = 0; i < spawnPoints.Length; i++)
                {
                    Instantiate(enemy, spawnPoints[i].position, spawnPoints[i].rotation);
                }
                GoSpawn[0] = false;
            }
        }

        
        // Same pattern on spawnPoints2 at seconds 6 and 8.
        if (intTime == 6)
        {
            if (StartSpawn[1] == true)
            {
                for (int i = 0; i < 6; i++)
                {
                    Instantiate(startEnemy, spawnPoints2[i].position, spawnPoints2[i].rotation);
                }
                StartSpawn[1] = false;
            }
        }

        if (intTime == 8)
        {
            if (GoSpawn[1] == true)
            {
                for (int i = 0; i < spawnPoints.Length; i++)
                {
                    Instantiate(enemy2, spawnPoints2[i].position, spawnPoints2[i].rotation);
                }
                GoSpawn[1] = false;
            }
        }

        // Seconds 10 to 16 repeat the first two pairs under flag indices 2 and 3.
        if (intTime == 10)
        {
            if (StartSpawn[2] == true)
            {
                for (int i = 0; i < 6; i++)
                {
                    Instantiate(startEnemy, spawnPoints[i].position, spawnPoints[i].rotation);
                }
                StartSpawn[2] = false;
            }
        }

        if (intTime == 12)
        {
            if (GoSpawn[2] == true)
            {
                for (int i = 0; i < spawnPoints.Length; i++)
                {
                    Instantiate(enemy, spawnPoints[i].position, spawnPoints[i].rotation);
                }
                GoSpawn[2] = false;
            }
        }


        if (intTime == 14)
        {
            if (StartSpawn[3] == true)
            {
                for (int i = 0; i < 6; i++)
                {
                    Instantiate(startEnemy, spawnPoints2[i].position, spawnPoints2[i].rotation);
                }
                StartSpawn[3] = false;
            }
        }

        if (intTime == 16)
        {
            if (GoSpawn[3] == true)
            {
                for (int i = 0; i < spawnPoints.Length; i++)
                {
                    Instantiate(enemy2, spawnPoints2[i].position, spawnPoints2[i].rotation);
                }
                GoSpawn[3] = false;
            }
        }


        // Row of nine at y -5.4 and z 17, with x at -105, -80, -55, -30, -5, 20, 45, 70 and 95,
        // each 25 apart.
        if (intTime == 18)
        {
            if (StartSpawn[4] == true)
            {
                positionEnemy.x = -105.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 17.0f;
                for (int i = 0; i < 9; i++)
                {
                    Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.x += 25.0f;
                }
                StartSpawn[4] = false;
            }
        }


        // Resets only x; y and z still hold -5.4 and 17 from the second-18 row. Because this block
        // comes before the next one in the same second-20 frame, it reads those values before they
        // are overwritten.
        if (intTime == 20)
        {
            if (GoSpawn[4] == true)
            {
                positionEnemy.x = -105.0f;
                for (int i = 0; i < 9; i++)
                {
                    Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.x += 25.0f;
                }
                GoSpawn[4] = false;
            }
        }


        //Ola
        if (intTime == 20)
        {
            // Shares second 20 with the block above but has its own flag; a column of eleven at x
            // 0 with z from 100 down to -150, leaving z at -175 afterwards.
            if (StartSpawn[5] == true)
            {
                positionEnemy.x = 0.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                StartSpawn[5] = false;
            }
        }


        if (intTime == 22)
        {
            if (GoSpawn[5] == true)
            {
                // Only z is reset; x 0 and y -5.4 remain from the second-20 column.
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                GoSpawn[5] = false;
            }
        }



        // Column of eleven at x 100, with enemy2 following at second 29 on the same spots.
        if (intTime == 27)
        {
            if (StartSpawn[6] == true)
            {
                positionEnemy.x = 100.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                StartSpawn[6] = false;
            }
        }


        if (intTime == 29)
        {
            if (GoSpawn[6] == true)
            {
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                GoSpawn[6] = false;
            }
        }


        // Same x 100 column again under flag 7, so those spots get a second startEnemy group and a
        // second enemy2 group at second 32.
        if (intTime == 30)
        {
            if (StartSpawn[7] == true)
            {
                positionEnemy.x = 100.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                StartSpawn[7] = false;
            }
        }


        if (intTime == 32)
        {
            if (GoSpawn[7] == true)
            {
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                GoSpawn[7] = false;
            }
        }




        // Column at x -100, repeated at seconds 37 and 39 under flag 9.
        if (intTime == 34)
        {
            if (StartSpawn[8] == true)
            {
                positionEnemy.x = -100.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                StartSpawn[8] = false;
            }
        }


        if (intTime == 36)
        {
            if (GoSpawn[8] == true)
            {
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                GoSpawn[8] = false;
            }
        }



        if (intTime == 37)
        {
            if (StartSpawn[9] == true)
            {
                positionEnemy.x = -100.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                StartSpawn[9] = false;
            }
        }


        if (intTime == 39)
        {
            if (GoSpawn[9] == true)
            {
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                GoSpawn[9] = false;
            }
        }



        // Combined wave: the nine-spot row at z 17 and the eleven-spot column at x 0 in one frame.
        // Each loop sets all three coordinates first because the previous block left positionEnemy
        // elsewhere.
        if (intTime == 44)
        {
            if (StartSpawn[10] == true)
            {
                positionEnemy.x = -105.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 17.0f;
                for (int i = 0; i < 9; i++)
                {
                    Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.x += 25.0f;
                }

                positionEnemy.x = 0.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                StartSpawn[10] = false;
            }
        }


        // Follow-up for the combined wave; every coordinate is set again here rather than
        // inherited, so the rows match the second-44 spots.
        if (intTime == 46)
        {
            if (GoSpawn[10] == true)
            {
                positionEnemy.x = -105.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 17.0f;
                for (int i = 0; i < 9; i++)
                {
                    Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.x += 25.0f;
                }

                positionEnemy.x = 0.0f;
                positionEnemy.y = -5.4f;
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                GoSpawn[10] = false;
            }
        }

    }

}
