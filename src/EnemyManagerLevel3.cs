/*
 * Runs a timed enemy-wave script for one level: each frame it adds the frame's elapsed time to a
 * clock while the player is alive, shows the whole seconds on screen, and compares that second
 * with fixed marks. Each wave has two stages two seconds apart. First a set of startEnemy objects
 * is placed, then the real enemy prefabs are placed at the same spots. A pair of one-shot flags,
 * indexed by wave, makes each stage fire once even though many frames share the same whole second.
 * positionEnemy and positionEnemy4 carry coordinates from the first stage to the second, so the
 * stages depend on each other's order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EnemyManagerLevel3 : MonoBehaviour {

    public GameObject enemy;
    public GameObject enemy2;

    public GameObject enemy4;
    public GameObject enemy4Horizontal;

    /// <summary>
    /// Prefab placed in the first stage of every wave, two seconds before the real enemies appear
    /// at the same positions.
    /// </summary>
    public GameObject startEnemy;
    

    public float spawnTime = 1f;

    /// <summary>
    /// Only element 0 is read, and only for its rotation, so the array needs at least one entry.
    /// </summary>
    public Transform[] spawnPoints;
    /// <summary>
    /// The red horizontal waves read elements 0 to 5, so this array needs at least six entries.
    /// </summary>
    public Transform[] spawnPoints2;

    /// <summary>
    /// Only its rotation is used; the positions for those waves are hard-coded.
    /// </summary>
    public Transform spawnEnemy4Horizontal;


    public Text txtTime;

    /// <summary>
    /// Shared between the two stages of a wave: the second stage often resets only one axis and
    /// reuses the other coordinates left here by the first stage.
    /// </summary>
    Vector3 positionEnemy;
    Vector3 positionEnemy4;

    /// <summary>
    /// Accumulated seconds since the level began, not counting time after the player is destroyed.
    /// </summary>
    private float time;

    private int intTime;

    private int indiceSpawn;

    /// <summary>
    /// One flag per wave for the first stage (true means not yet fired); GoSpawn below is the
    /// matching flag for the second stage. Both use the same wave index.
    /// </summary>
    private bool[] StartSpawn = { true, true, true, true, true, true, true, true, true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};

    private bool[] GoSpawn = { true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };


    private bool go_enemy2 = true;
    private bool startEnemy2 = true;


    private bool go_enemy1 = true;
    private bool startEnemy1 = true;

    
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {

        // With no braces, only the time increment is guarded, so the clock freezes when the player
        // is destroyed. The display and the wave checks still run, but no later second is reached.
        if (!Level1_Controller.PlayerDestoyed)

            time += Time.deltaTime;

        // Truncation gives whole seconds, so for example 3.7 becomes 3. A stage fires in the first
        // frame whose truncated time equals its mark.
        intTime = (int)time;

        // For example, time 3.7 shows "Tiempo: 3".
        txtTime.text = "Tiempo: "+intTime;

        // SPAWNING GREEN VERTICAL

        indiceSpawn = 0;

        // Wave 0 fires at second 2. Its flag is cleared inside the block, so the other frames
        // during second 2 skip it.
        if (intTime == 2 && StartSpawn[indiceSpawn]) {

            positionEnemy4.x = -99.4f;
            positionEnemy4.y = -5.7f;
            positionEnemy4.z = 89.1f;
            // Nine spawns 25 apart along z: 89.1, 64.1, and so on down to -110.9. Each z is at a
            // fixed x of -99.4.
            for (int i = 0; i < 9; i++)
            {
                Instantiate(startEnemy, positionEnemy4, spawnEnemy4Horizontal.rotation);
                positionEnemy4.z -= 25f;
            }

            StartSpawn[indiceSpawn] = false;

        }

        if (intTime == 2+2 && GoSpawn[indiceSpawn]) {

            // Only z is reset; x and y are still those set by wave 0's first stage two seconds
            // earlier.
            positionEnemy4.z = 89.1f;
            for (int i = 0; i < 9; i++)
            {
                Instantiate(enemy4Horizontal, positionEnemy4, spawnEnemy4Horizontal.rotation);
                positionEnemy4.z -= 25f;
            }

            GoSpawn[indiceSpawn] = false;

        }



        // SPAWNING RED-HORIZONTAL

        indiceSpawn = 1;

        if (intTime == 2+4 && StartSpawn[indiceSpawn])
        {
          
         
            // The markers use the same six spawn points as the enemy2 spawns at second 8.
            for (int i = 0; i < 6; i++)
            {
                Instantiate(startEnemy, spawnPoints2[i].position, spawnPoints2[i].rotation);
               
            }

            StartSpawn[indiceSpawn] = false;

        }

        if (intTime == 2 + 6 && GoSpawn[indiceSpawn])
        {



            for (int i = 0; i < 6; i++)
            {
                Instantiate(enemy2, spawnPoints2[i].position, spawnPoints2[i].rotation);
            }

            GoSpawn[indiceSpawn] = false;

        }


        // SPAWNING RED VERTICAL
        indiceSpawn = 2;

        // Wave 2 places a row along x at z 110.9.
        if (intTime == 2 + 8 && StartSpawn[indiceSpawn])
        {

            positionEnemy.x = -93f;
            positionEnemy.y = -5.70f;
            positionEnemy.z = 110.9f;

            // The x values run -93, -68, and so on to 107.
            for (int i = 0; i < 9; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25f;
            }

            StartSpawn[indiceSpawn] = false;

        }

        if (intTime == 2 + 10 && GoSpawn[indiceSpawn])
        {

            positionEnemy.x = -93f;
            for (int i = 0; i < 9; i++)
            {
                // Uses the prefab's own rotation rather than a spawn point's.
                Instantiate(enemy4, positionEnemy, enemy4.transform.rotation);
                positionEnemy.x += 25f;
            }

            GoSpawn[indiceSpawn] = false;

        }

        // Wave 3 repeats wave 1's six-point pattern at seconds 14 and 16.
        if (intTime == 2 + 12 && StartSpawn[3])
        {


            for (int i = 0; i < 6; i++)
            {
                Instantiate(startEnemy, spawnPoints2[i].position, spawnPoints2[i].rotation);
            }

            StartSpawn[3] = false;

        }

        if (intTime == 2 + 14 && GoSpawn[3])
        {


            for (int i = 0; i < 6; i++)
            {
                Instantiate(enemy2, spawnPoints2[i].position, spawnPoints2[i].rotation);
            }

            GoSpawn[3] = false;

        }

        // Wave 4 places a row at z 17, with x from -105 to 95.
        if (intTime == 2 + 16 && StartSpawn[4])
        {

            positionEnemy.x = -105f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 17f;

            for (int i = 0; i < 9; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25f;
            }

            StartSpawn[4] = false;

        }

        // This stage and wave 5's first stage both fire at second 20, in the same frame. This
        // block must run first, because wave 5 then overwrites all of positionEnemy.
        if (intTime == 2 + 18 && GoSpawn[4])
        {

            positionEnemy.x = -105f;
            for (int i = 0; i < 9; i++)
            {
                Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25f;
            }

            GoSpawn[4] = false;

        }


        if (intTime == 2 + 18 && StartSpawn[5])
        {

            positionEnemy.x = 0f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 100f;

            // Eleven spawns form a column at x 0, with z running from 100 down to -150.
            for (int i = 0; i < 11; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            StartSpawn[5] = false;

        }

        // Relies on x 0 and y -5.4 left by wave 5's first stage, since nothing else writes
        // positionEnemy between seconds 20 and 22.
        if (intTime == 2 + 20 && GoSpawn[5])
        {

           
            positionEnemy.z = 100f;
            for (int i = 0; i < 11; i++)
            {
                Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            GoSpawn[5] = false;

        }

        // Waves 6 and 7 use the same column at x 100, at seconds 27/29 and 30/32.
        if (intTime == 2 + 25 && StartSpawn[6])
        {

            positionEnemy.x = 100f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 100f;

            for (int i = 0; i < 11; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            StartSpawn[6] = false;

        }

        if (intTime == 2 + 27 && GoSpawn[6])
        {


            positionEnemy.z = 100f;
            for (int i = 0; i < 11; i++)
            {
                Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            GoSpawn[6] = false;

        }


        // Wave 7's first stage sets all three axes again, so it does not depend on the position
        // left by wave 6.
        if (intTime == 2 + 28 && StartSpawn[7])
        {

            positionEnemy.x = 100f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 100f;

            for (int i = 0; i < 11; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            StartSpawn[7] = false;

        }

        if (intTime == 2 + 30 && GoSpawn[7])
        {


            positionEnemy.z = 100f;
            for (int i = 0; i < 11; i++)
            {
                Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            GoSpawn[7] = false;

        }


        // Waves 8 and 9 mirror waves 6 and 7 at x -100, at seconds 34/36 and 37/39.
        if (intTime == 2 + 32 && StartSpawn[8])
        {

            positionEnemy.x = -100f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 100f;

            for (int i = 0; i < 11; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            StartSpawn[8] = false;

        }

        if (intTime == 2 + 34 && GoSpawn[8])
        {


            positionEnemy.z = 100f;
            for (int i = 0; i < 11; i++)
            {
                Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            GoSpawn[8] = false;

        }


        if (intTime == 2 + 35 && StartSpawn[9])
        {

            positionEnemy.x = -100f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 100f;

            for (int i = 0; i < 11; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            StartSpawn[9] = false;

        }

        if (intTime == 2 + 37 && GoSpawn[9])
        {


            positionEnemy.z = 100f;
            for (int i = 0; i < 11; i++)
            {
                Instantiate(enemy2, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            GoSpawn[9] = false;

        }

        // Wave 10 combines wave 4's row and wave 5's column in one step, using one pair of flags.
        if (intTime == 2 + 42 && StartSpawn[10])
        {

            positionEnemy.x = -105f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 17f;

            for (int i = 0; i < 9; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25f;
            }

            // The row loop left x at 120, so every axis is set again before the column.
            positionEnemy.x = 0f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 100f;

            for (int i = 0; i < 11; i++)
            {
                Instantiate(startEnemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            StartSpawn[10] = false;

        }

        // Unlike the earlier second stages, this one sets all three axes itself. It places the row
        // and the column of enemy at second 46.
        if (intTime == 2 + 44 && GoSpawn[10])
        {


            positionEnemy.x = -105f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 17f;
            for (int i = 0; i < 9; i++)
            {
                Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.x += 25f;
            }

            positionEnemy.x = 0f;
            positionEnemy.y = -5.40f;
            positionEnemy.z = 100f;

            for (int i = 0; i < 11; i++)
            {
                Instantiate(enemy, positionEnemy, spawnPoints[0].rotation);
                positionEnemy.z -= 25f;
            }

            GoSpawn[10] = false;

        }

    }

}
