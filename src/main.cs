/*
 * Runs one player character that each frame publishes its position to static fields, reads w/s/a/d
 * to set a shared facing direction, and fires one of three attacks on the g, h or j keys. Each
 * attack spawns a projectile prefab and a light in that direction, plus a key-press image for h
 * and j, and then waits out its own cooldown in nextHit. Trigger contacts on layers 14, 17 and 18
 * destroy the other object, subtract scaled damage from vida, push the player along
 * main2p.direction2 and spawn smoke. A short red flash is driven by colorHit and a timer in
 * Update. When vida drops to zero or below, CheckLife raises static death flags here and in other
 * scripts, spawns the death prefab and destroys the object.
 */
using UnityEngine;

public class main : MonoBehaviour
{


    //controlador sprite----
    private SpriteRenderer sr;



    private CharacterController cc;


    //remembrar direccion del player-----------
    public static int direction2;

    //proyectiles/ataques------
    //invoca el objeto y la posicion
    public GameObject hit;
    /// <summary>
    /// Prefabs spawned by the h and j keys; hit above is the one spawned by g.
    /// </summary>
    public GameObject expeHit;
    public GameObject sempraHit;


    //efecto humo-----
    public GameObject smoke;


    //muerte y respawn----
    public GameObject death;

    //efectos de luz
    public GameObject lighting;

    //spawn intro text
    public GameObject introText;

    //expelliarmus image key press
    public GameObject expeImage;

    //sempra image key press
    public GameObject sempraImage;


    //audio sounds
    public AudioSource hitSound;
    /// <summary>
    /// Played for both the h and j attacks; hitSound is used only by g.
    /// </summary>
    public AudioSource kedabraHitSound;
    public AudioSource dyingSound;

    //Color y flash
    private bool colorHit;


    //la vida----
    public int vida;

    //el daño del ataque---
    public int daño;

    //fuerza golpe invocador
    public int hitImpulse;



    //pocisiones
    public static float positionx;
    /// <summary>
    /// Also read by Start to place the intro text, and by the h and j attacks to place their
    /// key-press image.
    /// </summary>
    public static float positiony;

    //posiciones de humo-------

    private float positionSmokex;
    /// <summary>
    /// Smoke spawn point, recomputed every frame by SmokePosition and read by SmokeSpawn.
    /// </summary>
    private float positionSmokey;

    //tiempo de espera entre ataque
    public float[] hitRate = new float[3];
    /// <summary>
    /// Index 0 is the g attack, 1 is h, 2 is j; each entry is the earliest Time.time at which that
    /// attack may fire again.
    /// </summary>
    private float[] nextHit = new float[3];


    //Muerte de character  
    public static int lifeHpBar;
    /// <summary>
    /// Set to 1 on death and copied into hpto0.harryIsDead.
    /// </summary>
    public static int harryIsDead;


    //efecto cuando es golpeado--

    private float timer;
    /// <summary>
    /// Length of the red hit flash in seconds.
    /// </summary>
    private float waitTime = 0.1f;
    private bool timerActive;
    private string i;




    // Use this for initialization
    void Start()
    {
        // Update has not run yet for this object, so the intro text goes where positionx and
        // positiony last pointed (0,0 if nothing has written them yet), at z = 1.
        GameObject introTextInstance = (GameObject)Instantiate(introText);
        introTextInstance.transform.position = new Vector3(positionx, positiony, 1);

        // Seeds the shared health value so it is correct before the first hit.
        lifeHpBar = vida;

        // Zero means each attack can fire on the first frame.
        nextHit[0] = 0.0f;
        nextHit[1] = 0.0f;
        nextHit[2] = 0.0f;

        // Cached here because Update sets this renderer's color on every flash.
        sr = GetComponent<SpriteRenderer>();
    }
    //direcciones de disparador

    public static int direction = 3;


    // Update is called once per frame
    void Update()
    {

        //posicion en x y
        // These statics are rewritten every frame so that other scripts and the spell images
        // follow this player. With more than one instance, the last one to update wins.
        positionx = transform.position.x;
        positiony = transform.position.y;


        // Called after the statics are refreshed, so the smoke offset uses this frame's position.
        SmokePosition();


        //botones de disparar tecla de ataque-----------
        Disparar();
        // Each fire method calls shootDirection itself, so all three see the same facing for this
        // frame.
        DispararSkill1();
        DispararSkill2();




        //Use if when player or character attack y le hace daño ,
        if (this.timerActive)
        {
            // Counts real seconds since the flash began; the flash ends on the first frame where
            // the total passes waitTime.
            this.timer += 1 * Time.deltaTime;
            if (this.timer > this.waitTime)
            {
                this.timerActive = false;
                this.timer = 0;
                sr.color = Color.white;
                colorHit = false;
            }
        }

        // Runs after the timer check, so a hit registered since the last frame turns red and
        // starts the timer. A second hit during a flash does not reset the timer, so the flash
        // still ends 0.1 s after the first.
        if (colorHit)
        {
            sr.color = Color.red;
            this.timerActive = true;

        }

    }



    //--------------Proyecticles-----
    //Proyectiles para Invocador.
    public void Disparar()
    {
        shootDirection();

        // Fires only on the frame g is pressed, once the cooldown has passed, and only while both
        // controlGUI.controls and spacebutton2.controls are false.
        if (Input.GetKeyDown("g") && Time.time >= nextHit[0] && !controlGUI.controls && spacebutton2.controls == false)
        {
            // Both objects are created before the switch picks their position and rotation.
            GameObject hitInstance = (GameObject)Instantiate(hit);
            GameObject lightingInstance = (GameObject)Instantiate(lighting);
            switch (direction)
            {
                case 0:
                    hitSound.Play();
                    // Example: with hitRate[0] = 0.5 and a shot at Time.time = 3.0, nextHit[0]
                    // becomes 3.5 and g is ignored until then.
                    nextHit[0] = hitRate[0] + Time.time;
                    hitInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 1.1f);
                    // These Quaternion values are set directly as raw components rather than as
                    // Euler angles; up is the identity and the others are unnormalized. Change them
                    // only together with the matching light and smoke rotations.
                    hitInstance.transform.rotation = new Quaternion(0f, 0f, 0f, 1f);
                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 1.1f);
                    lightingInstance.transform.rotation = new Quaternion(0f, 0f, 0f, 1f);




                    // Records the direction of the latest shot in the shared static.
                    direction2 = direction;


                    break;
                case 1:
                    hitSound.Play();
                    nextHit[0] = hitRate[0] + Time.time;
                    hitInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 1);
                    hitInstance.transform.rotation = new Quaternion(270f, 0f, 0f, 0f);

                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 1);
                    lightingInstance.transform.rotation = new Quaternion(270f, 0f, 0f, 0f);


                    direction2 = direction;


                    break;
                case 2:
                    hitSound.Play();
                    nextHit[0] = hitRate[0] + Time.time;
                    // Sideways shots sit 0.8 units out, while up and down shots sit 1.1 above or 1
                    // below.
                    hitInstance.transform.position = new Vector3(this.transform.position.x - 0.8f, this.transform.position.y);
                    hitInstance.transform.rotation = new Quaternion(180f, -180f, 0f, 0f);

                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x - 0.8f, this.transform.position.y);
                    lightingInstance.transform.rotation = new Quaternion(180f, -180f, 0f, 0f);


                    direction2 = direction;


                    break;
                case 3:
                    hitSound.Play();
                    nextHit[0] = hitRate[0] + Time.time;
                    hitInstance.transform.position = new Vector3(this.transform.position.x + 0.8f, this.transform.position.y);
                    hitInstance.transform.rotation = new Quaternion(-180f, -180f, 0f, 0f);

                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x + 0.8f, this.transform.position.y);
                    lightingInstance.transform.rotation = new Quaternion(-180f, -180f, 0f, 0f);


                    direction2 = direction;


                    break;
            }
        }

    }

    public void DispararSkill1()
    {
        shootDirection();

        // Same gate as g, but it uses the h key and the cooldown in slot 1.
        if (Input.GetKeyDown("h") && Time.time >= nextHit[1] && !controlGUI.controls && spacebutton2.controls == false)
        {
            GameObject hitInstance = (GameObject)Instantiate(expeHit);
            GameObject imageInstance = (GameObject)Instantiate(expeImage);
            GameObject lightingInstance = (GameObject)Instantiate(lighting);

            switch (direction)
            {
                case 0:
                    kedabraHitSound.Play();
                    nextHit[1] = hitRate[1] + Time.time;
                    //posicion expelliarmus
                    imageInstance.transform.position = new Vector3(positionx, positiony + 1);
                    // This projectile spawns further out than the g one (1.7 up, 1.6 down, 1.52
                    // sideways), while the light keeps the g offsets.
                    hitInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 1.7f);
                    hitInstance.transform.rotation = new Quaternion(0f, 0f, 0f, 1f);
                    //pocision main
                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 1.1f);
                    lightingInstance.transform.rotation = new Quaternion(0f, 0f, 0f, 1f);




                    direction2 = direction;


                    break;
                case 1:
                    kedabraHitSound.Play();
                    nextHit[1] = hitRate[1] + Time.time;
                    //expelliarmus
                    imageInstance.transform.position = new Vector3(positionx, positiony + 1);
                    hitInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 1.6f);
                    hitInstance.transform.rotation = new Quaternion(270f, 0f, 0f, 0f);
                    //main
                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 1);
                    lightingInstance.transform.rotation = new Quaternion(270f, 0f, 0f, 0f);


                    direction2 = direction;


                    break;
                case 2:
                    kedabraHitSound.Play();
                    nextHit[1] = hitRate[1] + Time.time;
                    //expelliarmus
                    imageInstance.transform.position = new Vector3(positionx, positiony + 1);
                    hitInstance.transform.position = new Vector3(this.transform.position.x - 1.52f, this.transform.position.y);
                    hitInstance.transform.rotation = new Quaternion(180f, -180f, 0f, 0f);
                    //main
                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x - 0.8f, this.transform.position.y);
                    lightingInstance.transform.rotation = new Quaternion(180f, -180f, 0f, 0f);


                    direction2 = direction;


                    break;
                case 3:
                    kedabraHitSound.Play();
                    nextHit[1] = hitRate[1] + Time.time;
                    //expelliarmus
                    imageInstance.transform.position = new Vector3(positionx, positiony + 1);
                    hitInstance.transform.position = new Vector3(this.transform.position.x + 1.52f, this.transform.position.y);
                    hitInstance.transform.rotation = new Quaternion(-180f, -180f, 0f, 0f);
                    //main
                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x + 0.8f, this.transform.position.y);
                    lightingInstance.transform.rotation = new Quaternion(-180f, -180f, 0f, 0f);

                    direction2 = direction;


                    break;
            }
        }

    }
    public void DispararSkill2()
    {
        shootDirection();

        // Mirrors DispararSkill1 with the sempra prefabs, the j key and cooldown slot 2.
        if (Input.GetKeyDown("j") && Time.time >= nextHit[2] && !controlGUI.controls && spacebutton2.controls == false)
        {
            GameObject hitInstance = (GameObject)Instantiate(sempraHit);
            GameObject imageInstance = (GameObject)Instantiate(sempraImage);
            GameObject lightingInstance = (GameObject)Instantiate(lighting);
            switch (direction)
            {
                case 0:
                    kedabraHitSound.Play();
                    nextHit[2] = hitRate[2] + Time.time;
                    //posicion sempra
                    imageInstance.transform.position = new Vector3(positionx, positiony + 1);
                    hitInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 1.7f);
                    hitInstance.transform.rotation = new Quaternion(0f, 0f, 0f, 1f);
                    //pocision main
                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 1.1f);
                    lightingInstance.transform.rotation = new Quaternion(0f, 0f, 0f, 1f);
                    direction2 = direction;


                    break;
                case 1:
                    kedabraHitSound.Play();
                    nextHit[2] = hitRate[2] + Time.time;
                    //sempra
                    imageInstance.transform.position = new Vector3(positionx, positiony + 1);
                    hitInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 1.6f);
                    hitInstance.transform.rotation = new Quaternion(270f, 0f, 0f, 0f);
                    //main
                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 1);
                    lightingInstance.transform.rotation = new Quaternion(270f, 0f, 0f, 0f);


                    direction2 = direction;


                    break;
                case 2:
                    kedabraHitSound.Play();
                    nextHit[2] = hitRate[2] + Time.time;
                    //sempra
                    imageInstance.transform.position = new Vector3(positionx, positiony + 1);
                    hitInstance.transform.position = new Vector3(this.transform.position.x - 1.52f, this.transform.position.y);
                    hitInstance.transform.rotation = new Quaternion(180f, -180f, 0f, 0f);
                    //main
                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x - 0.8f, this.transform.position.y);
                    lightingInstance.transform.rotation = new Quaternion(180f, -180f, 0f, 0f);

                    direction2 = direction;


                    break;
                case 3:
                    kedabraHitSound.Play();
                    nextHit[2] = hitRate[2] + Time.time;
                    //sempra
                    imageInstance.transform.position = new Vector3(positionx, positiony + 1);
                    hitInstance.transform.position = new Vector3(this.transform.position.x + 1.52f, this.transform.position.y);
                    hitInstance.transform.rotation = new Quaternion(-180f, -180f, 0f, 0f);
                    //main
                    //luz
                    lightingInstance.transform.position = new Vector3(this.transform.position.x + 0.8f, this.transform.position.y);
                    lightingInstance.transform.rotation = new Quaternion(-180f, -180f, 0f, 0f);
                    direction2 = direction;


                    break;
            }
        }

    }




    //Muerte del player----mata el objeto de esta clase
    public void CheckLife()
    {
        // Less than or equal, so damage that overshoots into negative health also counts as death.
        if (vida <= 0)
        {
            dyingSound.Play();
            // Death is published through static fields so that other scripts can read it after
            // this object is gone. hpto0 sets its copy back when the next round starts.
            harryIsDead = 1;
            hpto0.harryIsDead = harryIsDead;

            //player muerte
            GameObject deathInstance = (GameObject)Instantiate(death);
            // The death prefab takes over the spot where the player was.
            deathInstance.transform.position = this.transform.position;

            // A third static flag, a bool this time, read by spacebutton.
            spacebutton.harryIsDead = true;

            //use destroy game object
            Destroy(this.gameObject);

        }

    }



    //------------------cambio de color del objeto al hacer contacto con collider2d-----------------    


    public void OnTriggerEnter2D(Collider2D info)
    {
        //cambio color----
        if (info.gameObject.layer == 14)
        {
            colorHit = true;
            //vida----
            Destroy(info.gameObject);
            // Example with vida = 100 and daño = 10: a layer 14 hit leaves 90, a layer 17 hit
            // leaves 50 and a layer 18 hit leaves 80.
            vida = vida - daño;
            lifeHpBar = vida;
            // Unity defers Destroy until the end of the frame, so the knockback and smoke below
            // still run on the fatal hit.
            CheckLife();
            directionDmgReceive(2);
            SmokeSpawn();
        }



        // The layer checks are separate ifs, but a collider has a single layer, so at most one
        // block runs per contact.
        if (info.gameObject.layer == 17)
        {
            colorHit = true;
            //vida----
            Destroy(info.gameObject); //la bala
            // Five times the base damage, and a full hitImpulse push, since the divisor is 1.
            vida = vida - daño * 5; //aqui lo puse *5 para que el dragon funcionara en el juego :D 
            lifeHpBar = vida;
            CheckLife();
            directionDmgReceive(1);
            SmokeSpawn();
        }

        if (info.gameObject.layer == 18)
        {
            colorHit = true;
            //vida----
            Destroy(info.gameObject);
            // Twice the base damage, with the same full push as layer 17.
            vida = vida - daño * 2;
            lifeHpBar = vida;
            CheckLife();
            directionDmgReceive(1);
            SmokeSpawn();
        }

    }


    //humo post humo luego explota dmg-----
    public void SmokeSpawn()
    {
        // The direction comes from main2p.direction2, not from this class's own direction2. If it
        // is outside 0–3, no smoke is made.
        switch (main2p.direction2)
        {
            case 0:
                // The smoke uses the spot SmokePosition worked out in the last Update, so it
                // appears where the player was before this hit's knockback.
                Instantiate(smoke, new Vector3(positionSmokex, positionSmokey), new Quaternion(270f, 0f, 0f, 0f));
                break;
            case 1:
                Instantiate(smoke, new Vector3(positionSmokex, positionSmokey), new Quaternion(0f, 0f, 0f, 1f));
                break;
            case 2:
                Instantiate(smoke, new Vector3(positionSmokex, positionSmokey), new Quaternion(-180f, -180f, 0f, 0f));
                break;
            case 3:
                Instantiate(smoke, new Vector3(positionSmokex, positionSmokey), new Quaternion(180f, -180f, 0f, 0f));
                break;

        }
    }

    public void SmokePosition()
    {
        // Example: at (2, 3) with main2p.direction2 = 2, the smoke point becomes (2.6, 3). For 0
        // it would be (2, 2.2).
        switch (main2p.direction2)
        {
            case 0:
                positionSmokex = positionx;
                positionSmokey = positiony - 0.8f;
                break;

            case 1:
                positionSmokex = positionx;
                positionSmokey = positiony + 0.8f;
                break;

            case 2:
                positionSmokex = positionx + 0.6f;
                positionSmokey = positiony;
                break;
            case 3:
                positionSmokex = positionx - 0.6f;
                positionSmokey = positiony;
                break;


        }
    }

    /// <summary>
    /// The direction is chosen by main2p.direction2, like the smoke. The transform is moved at
    /// once, with no physics involved.
    /// </summary>
    public void directionDmgReceive(int divisor = 2)
    {
        switch (main2p.direction2)
        {
            case 0:
                // Push distance is hitImpulse / divisor units per hit: with hitImpulse 2, a layer 14
                // hit (divisor = 2) moves 1 unit and a layer 17 or 18 hit (divisor = 1) moves 2.
                this.transform.position += Vector3.up / divisor * hitImpulse;
                break;
            case 1:
                // Vector3 divided by an int is float division, so a divisor of 2 halves the push
                // exactly.
                this.transform.position += Vector3.down / divisor * hitImpulse;
                break;
            case 2:
                this.transform.position += Vector3.left / divisor * hitImpulse;
                break;
            case 3:
                this.transform.position += Vector3.right / divisor * hitImpulse;
                break;
        }
    }


    //Use for direction id att
    public void shootDirection()
    {

        // The checks run in w, s, a, d order, so when several keys are held the later one wins;
        // with d and w held, direction ends as 3. With no key held, direction keeps its last
        // value, which starts at 3.
        if (Input.GetKey("w"))
        {
            //boca arriba
            direction = 0;

        }

        if (Input.GetKey("s"))
        {
            //boca abajo
            direction = 1;
        }

        if (Input.GetKey("a"))
        {
            //boca izquierda
            direction = 2;
        }

        if (Input.GetKey("d"))
        {
            //boca derecha
            direction = 3;
        }

    }



}
