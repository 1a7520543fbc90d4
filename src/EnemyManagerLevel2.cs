/*
 * Runs a fixed, timed enemy schedule for a level, driven each frame by Update. The clock advances
 * only while Level1_Controller.PlayerDestoyed is false, and its whole seconds are shown in
 * txtTime. At each trigger second a startEnemy group spawns, and two seconds later enemy, enemy2
 * or enemy4 copies spawn on the same spots. The first three wave pairs select their flag through
 * indiceSpawn and use a row at z 110.9, with enemy4 keeping its prefab rotation. Each wave runs
 * once behind its own flag, and the blocks share positionEnemy, so their order matters.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyManagerLevel2 : MonoBehaviour
{
    /// <summary>
    /// Prefabs for the follow-up waves; each copy is placed on the spots the preceding startEnemy
    /// group used.
    /// </summary>
    public GameObject enemy;
    public GameObject enemy2;
    /// <summary>
    /// Spawned with its own prefab rotation rather than a spawn point's rotation.
    /// </summary>
    public GameObject enemy4;
    public GameObject startEnemy;
    /// <summary>
    /// Needs at least three entries because entry 2 is read at second 10, and entry 0 gives the
    /// rotation for most computed waves.
    /// </summary>
    public Transform[] spawnPoints;
    /// <summary>
    /// Needs six entries, and at least as many as spawnPoints, since follow-up loops count to
    /// spawnPoints.Length while indexing this array.
    /// </summary>
    public Transform[] spawnPoints2;
    public float spawnTime = 1f;
    /// <summary>
    /// Update writes to this every frame, so it must be assigned.
    /// </summary>
    public Text txtTime;
    /// <summary>
    /// Scratch spawn position shared across blocks; several follow-ups reset one axis and rely on
    /// the other two left by the block before them.
    /// </summary>
    Vector3 positionEnemy;
    float time;
    int intTime;
    /// <summary>
    /// Flag index for the first three wave pairs, reassigned before each pair every frame, and also
    /// used once as a spawnPoints index.
    /// </summary>
    int indiceSpawn;
    
    /// <summary>
    /// One flag per wave, StartSpawn for the startEnemy group and GoSpawn for its follow-up;
    /// entries 0 to 10 are read, and each turns false permanently once its wave fires.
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

        // The clock stops while the player is destroyed, so no further trigger seconds arrive;
        // cleared flags keep finished waves from repeating.
        if (Level1_Controller.PlayerDestoyed==false)
        {
            time += Time.deltaTime;
        }

        // Truncation makes one whole second last many frames, such as 2.0 through 2.99 all giving
        // 2, hence the per-wave flags. Equality checks also mean a frame that skips a whole second
        // skips that wave.
        intTime = (int)time;
        txtTime.text = "Tiempo: " + intTime;

        // Setting this before each pair means the blocks below read 0, then 1, then 2 in the same
        // frame.
        indiceSpawn = 0;
        if (intTime == 2)
        {
            if (StartSpawn[indiceSpawn] == true)
            {

                // Row of nine at y -5.7 and z 110.9, with x at -93, -68, -43, -18, 7, 32, 57, 82
                // and 107.
                positionEnemy.x = -93.0f;
                positionEnemy.y = -5.7f;
                positionEnemy.z = 110.9f;
                for (int i = 0; i < 9; i++)
                {
                    Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.x += 25.0f;
                }

                StartSpawn[indiceSpawn] = false;
            }
        }

        if (intTime == 4)
        {
            if (GoSpawn[indiceSpawn] == true)
            {

                // Only x is reset; y -5.7 and z 110.9 carry over from the second-2 row, so enemy4
                // lands on the same nine spots.
                positionEnemy.x = -93.0f;
                for (int i = 0; i < 9; i++)
                {
                    Instantiate(enemy4, positionEnemy, enemy4.transform.rotation);
                    positionEnemy.x += 25.0f;
                }
                GoSpawn[indiceSpawn] = false;
            }
        }
        
        indiceSpawn = 1;
        if (intTime == 6)
        {
            if (StartSpawn[indiceSpawn] == true)
            {
                // Six startEnemy copies on spawnPoints2, followed by enemy2 at second 8.
                for (int i = 0; i < 6; i++)
                {
                    Instantiate(startEnemy, spawnPoints2[i].position, spawnPoints2[i].rotation);
                }
                StartSpawn[indiceSpawn] = false;
            }
        }

        if (intTime == 8)
        {
            if (GoSpawn[indiceSpawn] == true)
            {
                // The bound comes from spawnPoints while positions come from spawnPoints2.
                for (int i = 0; i < spawnPoints.Length; i++)
                {
                    Instantiate(enemy2, spawnPoints2[i].position, spawnPoints2[i].rotation);
                }
                GoSpawn[indiceSpawn] = false;
            }
        }

        indiceSpawn = 2;
        if (intTime == 10)
        {
            if (StartSpawn[indiceSpawn] == true)
            {

                positionEnemy.x = -93.0f;
                positionEnemy.y = -5.7f;
                positionEnemy.z = 110.9f;
                for (int i = 0; i < 9; i++)
                {
                    // Rotation comes from spawnPoints[2] here because indiceSpawn is 2, while the
                    // other computed waves use entry 0.
                    Instantiate(startEnemy, positionEnemy, spawnPoints[indiceSpawn].rotation);
                    positionEnemy.x += 25.0f;
                }
                StartSpawn[indiceSpawn] = false;
            }
        }

        if (intTime == 12)
        {
            if (GoSpawn[indiceSpawn] == true)
            {

                // Reuses y and z from the second-10 row and resets only x.
                positionEnemy.x = -93.0f;
                for (int i = 0; i < 9; i++)
                {
                    Instantiate(enemy4, positionEnemy, enemy4.transform.rotation);
                    positionEnemy.x += 25.0f;
                }
                GoSpawn[indiceSpawn] = false;
            }
        }


        if (intTime == 14)
        {
            // From here on, flag indices are written directly instead of coming from indiceSpawn.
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


        if (intTime == 18)
        {
            if (StartSpawn[4] == true)
            {
                // Row of nine at y -5.4 and z 17, with x from -105 to 95 in steps of 25.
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


        if (intTime == 20)
        {
            if (GoSpawn[4] == true)
            {
                // Only x is reset; it runs before the second-20 column block in the same frame, so
                // it still sees z 17.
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
            // Shares second 20 with the row above under its own flag; a column of eleven at x 0
            // with z from 100 to -150, leaving z at -175.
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
                // Only z is reset; x 0 and y -5.4 persist from the second-20 column.
                positionEnemy.z = 100.0f;
                for (int i = 0; i < 11; i++)
                {
                    Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                    positionEnemy.z -= 25.0f;
                }
                GoSpawn[5] = false;
            }
        }



        if (intTime == 27)
        {
            if (StartSpawn[6] == true)
            {
                // Column at x 100, filled with enemy2 at second 29.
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


        // The x 100 column again under flag 7, so those spots receive a second pair of groups.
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



        if (intTime == 44)
        {
            if (StartSpawn[10] == true)
            {
                // Combined wave of the z 17 row and the x 0 column in one frame, with all three
                // coordinates reset before each loop.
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


        if (intTime == 46)
        {
            if (GoSpawn[10] == true)
            {
                // Follow-up for the combined wave; every coordinate is set again so enemy copies
                // match the second-44 spots.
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
