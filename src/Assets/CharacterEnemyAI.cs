/*
 * Runs the enemy waves for eleven checkpoints. Update starts each checkpoint's wave once: it
 * copies that checkpoint's eight enemies into the shared enemyWaypoints slots and shows the first
 * three, and the third to tenth checkpoints also queue a mini tank. Each wave then runs on
 * repeating timers: EnemyActive brings in one more enemy every six seconds, StartEffects and spark
 * flash muzzle effects and fire projectiles, StopEffects clears those effects, and AllEnemyDestroy
 * ends the wave once every slot and active tank is gone. Every frame, OnFireEnemy raycasts from
 * each active enemy and drains player health on a hit. Pausing, read from PlayerRotation.isPause,
 * stops this work and returns enemies to their idle animation.
 */
using System;
using System.Text;
using UnityEngine;


[Serializable]public class CharacterEnemyAI : MonoBehaviour
{
    /// <summary>
    /// How many slots EnemyActive may switch on. It starts at 4 because each activator already
    /// shows slots 0 to 2, so the first EnemyActive call adds slot 3; ResetAll puts it back to 4.
    /// </summary>
    private int nextEnemyActive = 4;
    /// <summary>
    /// Slot count of enemyWaypoints. Every checkpoint array must hold at least this many entries,
    /// or the copy loop in the activators throws.
    /// </summary>
    private int NUMBER_OF_CHARACTER_ENEMY = 8;
    [NonSerialized]private static int NUMBER_OF_CHECKPOINTS = 11;
    /// <summary>
    /// One flag per checkpoint, set when its wave starts so that Update never starts it again; only
    /// Start clears them.
    /// </summary>
    private bool[] isEnemyActive = new bool[NUMBER_OF_CHECKPOINTS];
    /// <summary>
    /// Set to true by AllEnemyDestroy when the current wave is gone; nothing in this class sets it
    /// back to false.
    /// </summary>
    public static bool isCheckPointsClear;

    /// <summary>
    /// Supplies enemyFirePos, the point that spark aims projectiles at.
    /// </summary>
    public PlayerRotation SPlayerRotation;

    /// <summary>
    /// Tanks picked by OnMiniTankActiveIndex; each checkpoint from the third to the tenth uses a
    /// fixed index.
    /// </summary>
    public GameObject[] miniTankArray;

    /// <summary>
    /// One array per checkpoint, in order, whose first eight entries become that wave's enemies.
    /// Each enemy needs children named Sparks, Flame and EnemyAudio, which the effect code looks up
    /// by name.
    /// </summary>
    public GameObject[] firstWaypointEnemyArray;
    public GameObject[] secondWaypointEnemyArray;
    public GameObject[] thirdWaypointEnemyArray;
    public GameObject[] forthWaypointEnemyArray;
    public GameObject[] fifthWaypointEnemyArray;
    public GameObject[] sixthWaypointEnemyArray;
    public GameObject[] seventhWaypointEnemyArray;
    public GameObject[] eighthWaypointEnemyArray;
    public GameObject[] ninthWaypointEnemyArray;
    public GameObject[] tenthWaypointEnemyArray;
    public GameObject[] eleventhWaypointEnemyArray;

    /// <summary>
    /// The current wave's enemies. All effect, firing and clear checks read only this array, and a
    /// slot compares equal to null once its object has been destroyed.
    /// </summary>
    private GameObject[] enemyWaypoints;

    /// <summary>
    /// Projectile spawned by spark; it needs a Rigidbody because spark sets its velocity.
    /// </summary>
    public GameObject SparkPrefab;

    /// <summary>
    /// Its playerHealth is reduced by OnFireEnemy.
    /// </summary>
    public PlayerProperties playerObject;
    private Texture texPlayerBlood;

    private int animationPlayTimeCount;
    private int animationStopTime = 4;
    private bool isAnimationStop = false;

    /// <summary>
    /// Result of the latest raycast in OnFireEnemy, overwritten for each enemy.
    /// </summary>
    public RaycastHit hit;
    
    /// <summary>
    /// Last animation chosen by StartEffects for its random enemy.
    /// </summary>
    public string animationName;

    /// <summary>
    /// Set by OnMiniTankActiveIndex and read three seconds later by OnMiniTankActive. A second call
    /// within that window replaces it, so both pending activations use the newer index.
    /// </summary>
    private int tankActiveIndex;

    /// <summary>
    /// Allocates the eight slots up front, so OnFireEnemy and the timer methods can index them
    /// before any wave has filled them.
    /// </summary>
    public CharacterEnemyAI()
    {
        enemyWaypoints = new GameObject[NUMBER_OF_CHARACTER_ENEMY];
    }

    public virtual void Start()
    {
        // GameObject.Find returns only the first active match, so at most one leftover
        // Sparks(Clone) object is removed here.
        if (GameObject.Find("Sparks(Clone)"))
            Destroy(GameObject.Find("Sparks(Clone)"));

        // Marks every checkpoint as not started, so the sequence begins from the first.
        for (var i = 0; i < NUMBER_OF_CHECKPOINTS; i++)
            isEnemyActive[i] = false;
            

    }

    /// <summary>
    /// The first checkpoint starts after two seconds of play time and does not read or clear
    /// waypoint.isNextPointActive. Every later activator clears that flag, so one true flag is used
    /// up by the first later checkpoint that has not started and whose conditions pass, and the
    /// checks after it in the same frame see false. The tank indices used are 0 to 5, then 7 and 8.
    /// </summary>
    public virtual void Update()
    {
        
        //first point checkpoint
        if (!isEnemyActive[0] && Time.time > 2)
        
            OnFirstPointsEnemyActive();
        

        //second point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[1] && Time.time > 4)
            OnSecondPointsEnemyActive();

        //third point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[2])
        {
            // Schedules mini tank 0 to appear three seconds from now, alongside this checkpoint's
            // wave.
            OnMiniTankActiveIndex(0);
            OnThirdPointsEnemyActive();
        }

        //forth point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[3])
        {
            OnMiniTankActiveIndex(1);
            OnForthPointsEnemyActive();
        }

        //fifth point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[4])
        {
            OnMiniTankActiveIndex(2);
            OnFifthPointsEnemyActive();
        }

        //sixth point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[5])
        {
            OnMiniTankActiveIndex(3);
            OnSixthPointsEnemyActive();
        }

        //seventh point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[6])
        {
            OnMiniTankActiveIndex(4);
            OnSeventhPointsEnemyActive();
        }

        //eighth point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[7])
        {
            OnMiniTankActiveIndex(5);
            OnEighthPointsEnemyActive();
        }

        //ninth point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[8])
        {
            OnMiniTankActiveIndex(7);
            OnNinthPointsEnemyActive();
        }

        //tenth point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[9])
        {
            OnMiniTankActiveIndex(8);
            OnTenthPointsEnemyActive();
        }

        //eleventh point checkpoint
        if (waypoint.isNextPointActive && !isEnemyActive[10])
        {
            // The last checkpoint starts no mini tank.
            OnEleventhPointsEnemyActive();
        }


        // Called every frame; OnFireEnemy does nothing while paused.
        OnFireEnemy();
        
        // While paused, each frame puts every remaining enemy back to Default and hides its Sparks
        // and Flame. The audio child is hidden only when SoundOn is "True", because this class
        // only turns it on in that case.
        if (PlayerRotation.isPause)
        {
            for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            {
                if (enemyWaypoints[i] != null)
                {
                    enemyWaypoints[i].animation.Play("Default");

                    Transform spark = enemyWaypoints[i].transform.Find("Sparks");
                    Transform flame = enemyWaypoints[i].transform.Find("Flame");

                    spark.gameObject.SetActive(false);
                    flame.gameObject.SetActive(false);
                    
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
                        enemyAudio.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Repeating timer that activators start after 7 to 12 seconds and then run every 6 seconds.
    /// Trace from 4: the calls see 4, 5, 6, 7 and 8 and switch on slots 3, 4, 5, 6 and 7. The call
    /// that sees 8 cancels further calls but still activates slot 7. While paused, a call does
    /// nothing and the counter does not advance.
    /// </summary>
    public virtual void EnemyActive()
    {
        if (!PlayerRotation.isPause)
        {
            if (nextEnemyActive >= NUMBER_OF_CHARACTER_ENEMY)
                CancelInvoke("EnemyActive");

            // Slots that are already active are skipped. A slot below the counter that was
            // switched off but not destroyed is switched back on.
            for (var i = 0; i < nextEnemyActive; i++)
            {
                if (enemyWaypoints[i] == null)
                    continue;
                if (enemyWaypoints[i].gameObject.activeSelf)
                    continue;
                enemyWaypoints[i].SetActive(true);
                enemyWaypoints[i].animation.Play("Fire");
            }
            nextEnemyActive++;
        }
    }

    /// <summary>
    /// For every active enemy, casts a ray starting one unit above the enemy along the
    /// enemy-to-camera direction, so it runs parallel to that line, one unit higher. Each frame,
    /// each enemy whose first hit is tagged Player takes 0.05 health. At 60 frames per second,
    /// three such enemies take 0.05 × 3 × 60 = 9 health a second.
    /// </summary>
    public virtual void OnFireEnemy()
    {
        if (!PlayerRotation.isPause)
        {
            Vector3 ray = new Vector3();
            for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            {
                if (enemyWaypoints[i] == null)
                    continue;
                if (!enemyWaypoints[i].activeSelf)
                    continue;

                ray = Camera.main.transform.position - enemyWaypoints[i].transform.position;

                // No distance is given, so the ray is unbounded and the first collider in its
                // path, whatever it is, decides the hit.
                if (Physics.Raycast(enemyWaypoints[i].transform.position + new Vector3(0, 1, 0), ray, out hit))
                {
                    // Visible only in the editor's Scene view.
                    Debug.DrawLine(enemyWaypoints[i].transform.position, hit.point, Color.red);
                    if (hit.collider.tag == "Player")
                    {
                        playerObject.playerHealth -= 0.05F;
                        
                        // Once health reaches zero, the hit player object is switched off, so
                        // later rays no longer find it.
                        if (playerObject.playerHealth <= 0)
                           hit.collider.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Repeating timer every 0.3 seconds. It picks one random slot from 0 to 7 (the upper bound of
    /// the integer Random.Range is exclusive), and the loop acts only on that index. If the slot
    /// exists, is not dying and is not Running, a coin flip either sets it to Default with Sparks
    /// and Flame hidden, or to Fire with them shown.
    /// </summary>
    public virtual void StartEffects()
    {
        int randEnemyEffectEffect = UnityEngine.Random.Range(0, NUMBER_OF_CHARACTER_ENEMY);

        // spark is cancelled here and re-scheduled at the end with a 0.1 second delay. Calls come
        // every 0.3 seconds and spark's interval is 0.5 seconds, so its repeat never comes due,
        // and spark in effect runs once, 0.1 seconds after each call. While paused, it stays
        // cancelled.
        CancelInvoke("spark");

        if (!PlayerRotation.isPause)
        {
            for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            {
                if (enemyWaypoints[i] != null && randEnemyEffectEffect == i)
                {
                    // Even slots turn on their audio child when sound is on, and this happens
                    // before the dying check.
                    if (i % 2 == 0)
                    {
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            Transform enemyAudio = enemyWaypoints[randEnemyEffectEffect].transform.Find("EnemyAudio");
                            enemyAudio.gameObject.SetActive(true);
                        }
                    }
                    // 1 gives the idle branch, 0 gives the firing branch.
                    int randPlayEnemyEffect = UnityEngine.Random.Range(0, 2);

                    // continue moves to the next index, which never matches, so this ends the
                    // effect for this tick.
                    if (enemyWaypoints[randEnemyEffectEffect].animation.IsPlaying("Dayingonbelt"))
                        continue;
                    if (enemyWaypoints[randEnemyEffectEffect].animation.IsPlaying("Dayingonback"))
                        continue;


                    // An enemy playing Running keeps its current animation and effects.
                    if (!enemyWaypoints[i].animation.IsPlaying("Running"))
                        if (randPlayEnemyEffect == 1)
                        {
                            animationName = "Default";
                            enemyWaypoints[i].animation.Play(animationName);
                            
                            Transform spark = enemyWaypoints[randEnemyEffectEffect].transform.Find("Sparks");
                            Transform fire = enemyWaypoints[randEnemyEffectEffect].transform.Find("Flame");
                            
                            spark.gameObject.SetActive(false);
                            fire.gameObject.SetActive(false);
                        }
                        else
                        {
                            
                            animationName = "Fire";

                            Transform spark = enemyWaypoints[randEnemyEffectEffect].transform.Find("Sparks");
                            Transform fire = enemyWaypoints[randEnemyEffectEffect].transform.Find("Flame");
                            
                            spark.gameObject.SetActive(true);
                            fire.gameObject.SetActive(true);
                            
                            enemyWaypoints[i].animation.Play(animationName);
                        }
                }
            }
            InvokeRepeating("spark", 0.1f, 0.5F);
        }
    }

    /// <summary>
    /// The checks test both the loop slot i and the random slot, so the body runs once for each
    /// active loop slot while the random slot is usable. With three active enemies, the chosen
    /// enemy fires three projectiles in a single call.
    /// </summary>
    public virtual void spark()
    {
        int randEnemyEffectEffect = UnityEngine.Random.Range(0, NUMBER_OF_CHARACTER_ENEMY);
        if (!PlayerRotation.isPause)
        {
            for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            {
                if (enemyWaypoints[i] == null)
                    continue;
                if (!enemyWaypoints[i].activeSelf)
                    continue;
                if (enemyWaypoints[randEnemyEffectEffect] == null)
                    continue;
                if (!enemyWaypoints[randEnemyEffectEffect].activeSelf)
                    continue;
                if (enemyWaypoints[randEnemyEffectEffect].animation.IsPlaying("Dayingonbelt"))
                    continue;
                if (enemyWaypoints[randEnemyEffectEffect].animation.IsPlaying("Dayingonback"))
                    continue;

                enemyWaypoints[randEnemyEffectEffect].animation.Play("Fire");
                
                Transform spark = enemyWaypoints[randEnemyEffectEffect].transform.Find("Sparks");
                Transform flame = enemyWaypoints[randEnemyEffectEffect].gameObject.transform.Find("Flame");


                // dir points from enemyFirePos to the Sparks child, so -dir × 60 sends the clone
                // toward enemyFirePos at 60 units per second, starting from Flame's position and
                // rotation.
                Vector3 dir = (spark.gameObject.transform.position - SPlayerRotation.enemyFirePos.gameObject.transform.position).normalized;
                GameObject sparkClone = (GameObject) Instantiate(SparkPrefab, flame.gameObject.transform.position, flame.gameObject.transform.rotation);
                if(PlayerPrefs.GetString("SoundOn") == "True")
                {
                    Transform enemyAudio = enemyWaypoints[randEnemyEffectEffect].transform.Find("EnemyAudio");
                    enemyAudio.gameObject.SetActive(true);
                }
                flame.gameObject.SetActive(true);

                sparkClone.rigidbody.velocity = -dir * 60;

                // Removed after 0.7 seconds, so it travels at most 0.7 × 60 = 42 units.
                Destroy(sparkClone, 0.7F);
            }
        }
    }

    /// <summary>
    /// Every 2 seconds, hides Sparks, Flame and EnemyAudio on every remaining enemy whatever the
    /// sound setting, and stops spark until StartEffects re-schedules it. Together with
    /// StartEffects' 0.3 second rhythm, the effects flash and are then cleared. Skipped while
    /// paused.
    /// </summary>
    public virtual void StopEffects()
    {
        if (!PlayerRotation.isPause)
        {
            for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            {
                if (enemyWaypoints[i] != null)
                {
                    Transform spark = enemyWaypoints[i].transform.Find("Sparks");
                    Transform flame = enemyWaypoints[i].transform.Find("Flame");
                    
                    flame.gameObject.SetActive(false);
                    spark.gameObject.SetActive(false);

                    Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
                    enemyAudio.gameObject.SetActive(false);
                    

                    // Runs once per remaining enemy, and repeat cancels have no further effect. If
                    // every slot is empty, this line is not reached.
                    CancelInvoke("spark");
                }
            }

        }
    }

    /// <summary>
    /// Repeats every second from the start of a wave. When all eight slots are null and
    /// GameObject.Find, which sees only active objects, finds no MiniTank, the clear flag is set
    /// and ResetAll stops every timer, this one included. A tank not yet switched on does not hold
    /// back the clear.
    /// </summary>
    public virtual void AllEnemyDestroy()
    {
        if (enemyWaypoints[0] == null && enemyWaypoints[1] == null && enemyWaypoints[2] == null && enemyWaypoints[3] == null
            && enemyWaypoints[4] == null && enemyWaypoints[5] == null && enemyWaypoints[6] == null && enemyWaypoints[7] == null
            && GameObject.Find("MiniTank") == null)
        {
            isCheckPointsClear = true;
            ResetAll();
        }			
    }

    /// <summary>
    /// Copies the first array into the slots and shows slots 0 to 2 firing, turning their audio off
    /// when SoundOn is "False". It then starts four timers: EnemyActive (7 seconds, then every 6),
    /// StartEffects (1 second, then every 0.3), StopEffects (2 seconds, then every 2) and
    /// AllEnemyDestroy (at once, then every second).
    /// </summary>
    public virtual void OnFirstPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = firstWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}          
			enemyWaypoints[i].animation.Play("Fire");
        }
        isEnemyActive[0] = true;
        InvokeRepeating("EnemyActive", 7, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);

    }

    /// <summary>
    /// Same steps as the first activator, except it also clears waypoint.isNextPointActive, so the
    /// next checkpoint waits for the flag to be set again.
    /// </summary>
    public virtual void OnSecondPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = secondWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}
            enemyWaypoints[i].animation.Play("Fire");
        }
        isEnemyActive[1] = true;
        waypoint.isNextPointActive = false;
        InvokeRepeating("EnemyActive", 7, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);

    }

    /// <summary>
    /// The remaining activators follow the same pattern and differ only in the source array, the
    /// flag index and EnemyActive's first delay.
    /// </summary>
    public virtual void OnThirdPointsEnemyActive()
    {

        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = thirdWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}
            enemyWaypoints[i].animation.Play("Fire");
        }

        isEnemyActive[2] = true;
        waypoint.isNextPointActive = false;
        InvokeRepeating("EnemyActive", 7, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);

    }

    public virtual void OnForthPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = forthWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}
            enemyWaypoints[i].animation.Play("Fire");
        }

        isEnemyActive[3] = true;
        waypoint.isNextPointActive = false;
        InvokeRepeating("EnemyActive", 7, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);
    }

    public virtual void OnFifthPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = fifthWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}
            enemyWaypoints[i].animation.Play("Fire");
        }

        isEnemyActive[4] = true;
        waypoint.isNextPointActive = false;
        InvokeRepeating("EnemyActive", 7, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);
    }

    public virtual void OnSixthPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = sixthWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}
            enemyWaypoints[i].animation.Play("Fire");
        }

        isEnemyActive[5] = true;
        waypoint.isNextPointActive = false;
        // EnemyActive first fires after 8 seconds for this wave.
        InvokeRepeating("EnemyActive", 8, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);

    }

    public virtual void OnSeventhPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = seventhWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}
            enemyWaypoints[i].animation.Play("Fire");
        }

        isEnemyActive[6] = true;
        waypoint.isNextPointActive = false;
        InvokeRepeating("EnemyActive", 8, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);
    }

    public virtual void OnEighthPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = eighthWaypointEnemyArray[i];

        // This wave skips the audio check, and its EnemyActive first fires after 12 seconds.
        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
            enemyWaypoints[i].animation.Play("Fire");
        }

        isEnemyActive[7] = true;
        waypoint.isNextPointActive = false;
        InvokeRepeating("EnemyActive", 12, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);

    }

    public virtual void OnNinthPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = ninthWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}
            enemyWaypoints[i].animation.Play("Fire");
        }

        isEnemyActive[8] = true;
        waypoint.isNextPointActive = false;
        // EnemyActive first fires after 9 seconds for this wave.
        InvokeRepeating("EnemyActive", 9, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);
    }

    public virtual void OnTenthPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = tenthWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
            
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}
            enemyWaypoints[i].animation.Play("Fire");
        }

        isEnemyActive[9] = true;
        waypoint.isNextPointActive = false;
        InvokeRepeating("EnemyActive", 8, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);
    }

    public virtual void OnEleventhPointsEnemyActive()
    {
        for (var i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
            enemyWaypoints[i] = eleventhWaypointEnemyArray[i];

        for (var i = 0; i < 3; i++)
        {
            enemyWaypoints[i].SetActive(true);
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform enemyAudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				enemyAudio.gameObject.SetActive(false);
			}
            enemyWaypoints[i].animation.Play("Fire");
        }

        isEnemyActive[10] = true;
        waypoint.isNextPointActive = false;
        InvokeRepeating("EnemyActive", 9, 6);
        InvokeRepeating("StartEffects", 1, 0.3F);
        InvokeRepeating("StopEffects", 2, 2);
        InvokeRepeating("AllEnemyDestroy", 0, 1);

    }

    /// <summary>
    /// The loop only confirms that the index lies within miniTankArray. An index inside the array
    /// schedules OnMiniTankActive three seconds later; an index beyond the array does nothing.
    /// </summary>
    public virtual void OnMiniTankActiveIndex(int miniTankActiveIndex)
    {
        for (var i = 0; i < miniTankArray.Length; i++)
        {
            if (miniTankActiveIndex == i)
            {
                tankActiveIndex = i;
                Invoke("OnMiniTankActive", 3);
                break;
            }
        }
    }

    /// <summary>
    /// Switches on the tank stored by the latest OnMiniTankActiveIndex call.
    /// </summary>
    public virtual void OnMiniTankActive()
    {
        miniTankArray[tankActiveIndex].SetActive(true);
    }

    /// <summary>
    /// Resets the enemy counter and cancels the five repeating timers. A pending OnMiniTankActive
    /// call, the checkpoint flags and the slot contents are left as they are.
    /// </summary>
    public virtual void ResetAll()
    {
        nextEnemyActive = 4;
        CancelInvoke("EnemyActive");
        CancelInvoke("StartEffects");
        CancelInvoke("StopEffects");
        CancelInvoke("AllEnemyDestroy");
        CancelInvoke("spark");
    }





    public virtual void Main()
    {
    }
}
