using UnityEngine;

public class main2p : MonoBehaviour
{

    /// <summary>
    /// The starting aim is 2, which is left, until an arrow key is pressed.
    /// </summary>
    private int direction = 2;

    private SpriteRenderer sr;

    public GameObject hit; //desde el ataque principal
    public GameObject kedabraHit; // y las skills se crea una bala
    public GameObject crucioHit;
    public GameObject kedabraImage; // y cruicio instancia una imagen de hit
    public GameObject crucioImage;
    public GameObject death; // imagen de la muerte
    public GameObject smoke; // nube de humo
    public GameObject lighting; // un flash
    public GameObject introText; //anuncio inicio del juego
    public GameObject winScreen; //pantalla de ganar

    public AudioSource hitSound;
    public AudioSource kedabraHitSound;
    public AudioSource dyingSound;

    /// <summary>
    /// This is static, so every instance shares it. It is set only when a cast actually fires.
    /// </summary>
    public static int direction2; // direcciones en int para lanzar los cañassos
    public int vida; //vida
    public int daño; //el daño cuando recive un golpe
    public int hitImpulse; // fuerza del retroceso cuando recibe un golpe


    public static float positionx; // las posiciones del personaje y el humo que saca
    public static float positiony;

    private float timer; // temporizador
    private float positionSmokex; //posicion del humo x
    private float positionSmokey; //posicion del humo y

    private bool timerActiveStun;//si el temporizador esta activo
    private float timerStun;
    private bool colorHit;//si el personaje recibe daño se pone true y cambia a color rojo
    private bool timerActive;//si el temporizador esta activo

    public static bool stunned; // si el personaje esta aturdido o no

    /// <summary>
    /// Start sets this to the starting vida, which the HUD uses as the maximum. Each hit then
    /// overwrites it with the current vida.
    /// </summary>
    public static int lifeHpBar; // variable para el lobby y que salga el "semaforo"

    public static int voldeIsDead; // muerte del personaje una vez muere para que le deje pasar al siguiente nivel y recibir informacion con el script hpto0_volde

    //array de los fire rates con tiempos diferentes para cada tiro
    public float[] hitRate = new float[3];

    //array de tiempos cuando puedes disparar otra vez
    private float[] nextHit = new float[3];

    //tiempo que dura el timer cuando recibe daño normal
    private float waitTime = 0.1f;

    //tiempo que dura el timer cuando recibe daño stun
    private float waitTimeStun = 3;





    void Start() { //llamados al principio del juego

        stunned = false; //en el principio del juego no esta stuneado

        //Creacion del mensaje de principio
        GameObject introTextInstance = (GameObject)Instantiate(introText);
        // positionx and positiony are static and are only written in Update. At Start they hold
        // the values left by the last Update of any instance. On the first load they are zero.
        introTextInstance.transform.position = new Vector3(main2p.positionx, main2p.positiony, 1);//le ponemos encima del personaje inicial
        //Guardamos la vida máxima del monstruo para comparar con la vida en el HUD

        lifeHpBar = vida;

        // Y el tiempo en el que se puede volver a disparar inicializados
        nextHit[0] = 0;
        nextHit[1] = 0;
        nextHit[2] = 0;

        //inicializador del sprite renderer que te da el sprite
        sr = GetComponent<SpriteRenderer>();


    }

    // Update is called once per frame
    void Update()
    {
        //mirar la posicion del personaje
        // These statics are refreshed every frame before the casts read them.
        positionx = transform.position.x;
        positiony = transform.position.y;

        //la posicion del humo segun a donde mira
        SmokePosition();

        //para que mire a donde le apuntas
        Disparar();
        DispararSkill1();
        DispararSkill2();

        //que le cambia al color del sprite
        if (timerActive == true)
        {
            // Time.deltaTime makes the flash last 0.1 seconds of game time, whatever the frame
            // rate.
            timer = timer + 1 * Time.deltaTime;
            if (timer > waitTime)
            {
                timerActive = false;
                timer = 0;
                this.sr.color = Color.white;
                colorHit = false;
            }
        }

        // This check comes after the timer check on purpose. While colorHit stays true, the sprite
        // is painted red again each frame. Once the timer passes waitTime it clears colorHit, and
        // white is applied first. A hit that arrives during the flash sets colorHit again but does
        // not reset timer, so the flash does not get longer.
        if (colorHit == true)
        {
            this.sr.color = Color.red;
            timerActive = true;
        }

        // The stun lasts waitTimeStun, which is 3 seconds. A second Crucio hit while already
        // stunned sets the flag again but leaves timerStun alone, so the stun still ends 3 seconds
        // after the count began.
        if (timerActiveStun == true)
        {
            timerStun = timerStun + 1 * Time.deltaTime;
            if (timerStun > waitTimeStun)
            {
                timerActiveStun = false;
                timerStun = 0;
                stunned = false;
            }

        }
    }

    // disparar el hit principal: no es la mejor manera pero hemos estado jugando con cosas para ver si se obsractaliza todo o con las direcciones. si alguien lo lee done i know la proxima vez
    public void Disparar()
    {
        if (stunned == false) //el if para saber si esta aturdido o no, si no lo esta te deja disparar
        {
            // The aim is refreshed before the key check, so a cast uses the arrow held in the same
            // frame.
            shootDirection();

            if (Input.GetKeyDown("i") || Input.GetKeyDown("[1]"))
            {
                // Each cooldown slot stores the earliest time of the next cast. For example, with
                // hitRate[0] at 0.5 and a cast at 10.0, the next cast is allowed at 10.5. Casting
                // is also blocked while either controls screen is open.
                if (Time.time >= nextHit[0] && controlGUI.controls == false && spacebutton.controls == false) //el if para saber el firerate y si estas en los controles en el juego principal
                {
                    GameObject hitInstance = (GameObject)Instantiate(hit);//crear el hit
                    GameObject lightingInstance = (GameObject)Instantiate(lighting);//crear el lighting

                    switch (direction)//switch para temas de posiciones de quien esta me tira igual
                    {

                        case 0://arriba
                            hitSound.Play();
                            // Rotations are built from raw Quaternion components, so the angles
                            // here are not Euler degrees. Keep the hit and the lighting with the
                            // same values so they line up.
                            nextHit[0] = hitRate[0] + Time.time;//ponerle el firerate
                            hitInstance.transform.position = new Vector3(transform.position.x, transform.position.y + 1.2f);//el offset de las posiciones
                            hitInstance.transform.rotation = new Quaternion(0, 0, 0, 1);//el offset de direccion
                            //lo mismo pero con el lighting
                            lightingInstance.transform.position = new Vector3(transform.position.x, transform.position.y + 1.2f);
                            lightingInstance.transform.rotation = new Quaternion(0, 0, 0, 1);

                            direction2 = direction;//direction2 es para el humo

                            break;
                        case 1://abajo
                            hitSound.Play();
                            nextHit[0] = hitRate[0] + Time.time;
                            // The down offset is 1.1 and the up offset is 1.2, and the sides use
                            // 0.92. The spawn points are not symmetric.
                            hitInstance.transform.position = new Vector3(transform.position.x, transform.position.y - 1.1f);
                            hitInstance.transform.rotation = new Quaternion(270, 0, 0, 0);
                            lightingInstance.transform.position = new Vector3(transform.position.x, transform.position.y - 1.1f);
                            lightingInstance.transform.rotation = new Quaternion(270, 0, 0, 0);
                            direction2 = direction;//humo
                            break;
                        case 2://izquierda
                            hitSound.Play();
                            nextHit[0] = hitRate[0] + Time.time;
                            hitInstance.transform.position = new Vector3(transform.position.x - 0.92f, transform.position.y);
                            hitInstance.transform.rotation = new Quaternion(180, -180, 0, 0);
                            lightingInstance.transform.position = new Vector3(transform.position.x - 0.92f, transform.position.y);
                            lightingInstance.transform.rotation = new Quaternion(180, -180, 0, 0);
                            direction2 = direction;//humo
                            break;
                        case 3://derecha
                            hitSound.Play();
                            nextHit[0] = hitRate[0] + Time.time;
                            hitInstance.transform.position = new Vector3(transform.position.x + 0.92f, transform.position.y);
                            hitInstance.transform.rotation = new Quaternion(-180, -180, 0, 0);
                            lightingInstance.transform.position = new Vector3(transform.position.x + 0.92f, transform.position.y);
                            lightingInstance.transform.rotation = new Quaternion(-180, -180, 0, 0);
                            direction2 = direction;//humo
                            break;

                    }
                }
            }
        }
    }

    //lo mismo exactamente que lo anterior pero con distintas posiciones
    public void DispararSkill1()
    {
        if (stunned == false)
        {
            shootDirection();

            if (Input.GetKeyDown("o") || Input.GetKeyDown("[2]"))
            {
                // This skill uses slot 2 of nextHit and hitRate, and DispararSkill2 uses slot 1.
                // Keep the pairs matched when changing cooldowns in the inspector.
                if (Time.time >= nextHit[2] && controlGUI.controls == false && spacebutton.controls == false)
                {
                    GameObject hitInstance = (GameObject)Instantiate(crucioHit);
                    GameObject imageInstance = (GameObject)Instantiate(crucioImage);
                    GameObject lightingInstance = (GameObject)Instantiate(lighting);

                    switch (direction)
                    {

                        case 0:
                            kedabraHitSound.Play();
                            nextHit[2] = hitRate[2] + Time.time;
                            // The spell image goes 1 unit above the caster whatever the aim is. It
                            // reads the static position written by Update this frame.
                            imageInstance.transform.position = new Vector3(main2p.positionx, main2p.positiony + 1);
                            hitInstance.transform.position = new Vector3(transform.position.x, transform.position.y + 1.7f);
                            hitInstance.transform.rotation = new Quaternion(0, 0, 0, 1);
                            lightingInstance.transform.position = new Vector3(transform.position.x, transform.position.y + 1.2f);
                            lightingInstance.transform.rotation = new Quaternion(0, 0, 0, 1);
                            direction2 = direction;
                            break;
                        case 1:
                            kedabraHitSound.Play();
                            nextHit[2] = hitRate[2] + Time.time;
                            imageInstance.transform.position = new Vector3(main2p.positionx, main2p.positiony + 1);
                            hitInstance.transform.position = new Vector3(transform.position.x, transform.position.y - 1.6f);
                            hitInstance.transform.rotation = new Quaternion(270, 0, 0, 0);
                            lightingInstance.transform.position = new Vector3(transform.position.x, transform.position.y - 1.1f);
                            lightingInstance.transform.rotation = new Quaternion(270, 0, 0, 0);
                            direction2 = direction;
                            break;
                        case 2:
                            kedabraHitSound.Play();
                            nextHit[2] = hitRate[2] + Time.time;
                            imageInstance.transform.position = new Vector3(main2p.positionx, main2p.positiony + 1);
                            // The spell shot starts farther out than the basic hit, 1.52 against
                            // 0.92. The lighting flash stays at the basic-hit offset.
                            hitInstance.transform.position = new Vector3(transform.position.x - 1.52f, transform.position.y);
                            hitInstance.transform.rotation = new Quaternion(180, -180, 0, 0);
                            lightingInstance.transform.position = new Vector3(transform.position.x - 0.92f, transform.position.y);
                            lightingInstance.transform.rotation = new Quaternion(180, -180, 0, 0);
                            direction2 = direction;
                            break;
                        case 3:
                            kedabraHitSound.Play();
                            nextHit[2] = hitRate[2] + Time.time;
                            imageInstance.transform.position = new Vector3(main2p.positionx, main2p.positiony + 1);
                            hitInstance.transform.position = new Vector3(transform.position.x + 1.52f, transform.position.y);
                            hitInstance.transform.rotation = new Quaternion(-180, -180, 0, 0);
                            lightingInstance.transform.position = new Vector3(transform.position.x + 0.92f, transform.position.y);
                            lightingInstance.transform.rotation = new Quaternion(-180, -180, 0, 0);
                            direction2 = direction;
                            break;

                    }
                }
            }
        }
    }


    //y lo mismo exactamente que lo anterior pero con distintas posiciones
    public void DispararSkill2()
    {
        if (stunned == false)
        {
            shootDirection();

            if (Input.GetKeyDown("p") || Input.GetKeyDown("[3]"))
            {

                // This uses slot 1 of nextHit and hitRate, the Kedabra cooldown.
                if (Time.time >= nextHit[1] && controlGUI.controls == false && spacebutton.controls == false)
                {
                    GameObject hitInstance = (GameObject)Instantiate(kedabraHit);
                    GameObject imageInstance = (GameObject)Instantiate(kedabraImage);
                    GameObject lightingInstance = (GameObject)Instantiate(lighting);

                    switch (direction)
                    {

                        case 0:
                            kedabraHitSound.Play();
                            nextHit[1] = hitRate[1] + Time.time;
                            imageInstance.transform.position = new Vector3(main2p.positionx, main2p.positiony + 1);
                            hitInstance.transform.position = new Vector3(transform.position.x, transform.position.y + 1.7f);
                            hitInstance.transform.rotation = new Quaternion(0, 0, 0, 1);
                            lightingInstance.transform.position = new Vector3(transform.position.x, transform.position.y + 1.2f);
                            lightingInstance.transform.rotation = new Quaternion(0, 0, 0, 1);
                            direction2 = direction;
                            break;

                        case 1:
                            kedabraHitSound.Play();
                            nextHit[1] = hitRate[1] + Time.time;
                            imageInstance.transform.position = new Vector3(main2p.positionx, main2p.positiony + 1);
                            hitInstance.transform.position = new Vector3(transform.position.x, transform.position.y - 1.6f);
                            hitInstance.transform.rotation = new Quaternion(270, 0, 0, 0);
                            lightingInstance.transform.position = new Vector3(transform.position.x, transform.position.y - 1.1f);
                            lightingInstance.transform.rotation = new Quaternion(270, 0, 0, 0);
                            direction2 = direction;
                            break;
                        case 2:
                            kedabraHitSound.Play();
                            nextHit[1] = hitRate[1] + Time.time;
                            imageInstance.transform.position = new Vector3(main2p.positionx, main2p.positiony + 1);
                            hitInstance.transform.position = new Vector3(transform.position.x - 1.52f, transform.position.y);
                            hitInstance.transform.rotation = new Quaternion(180, -180, 0, 0);
                            lightingInstance.transform.position = new Vector3(transform.position.x - 0.92f, transform.position.y);
                            lightingInstance.transform.rotation = new Quaternion(180, -180, 0, 0);
                            direction2 = direction;
                            break;
                        case 3:
                            kedabraHitSound.Play();
                            nextHit[1] = hitRate[1] + Time.time;
                            imageInstance.transform.position = new Vector3(main2p.positionx, main2p.positiony + 1);
                            hitInstance.transform.position = new Vector3(transform.position.x + 1.52f, transform.position.y);
                            hitInstance.transform.rotation = new Quaternion(-180, -180, 0, 0);
                            lightingInstance.transform.position = new Vector3(transform.position.x + 0.92f, transform.position.y);
                            lightingInstance.transform.rotation = new Quaternion(-180, -180, 0, 0);
                            direction2 = direction;
                            break;

                    }
                }
            }
        }
    }

    public void CheckLife()
    {
        // A value below zero also counts as death, because a hit of daño*5 can overshoot. Destroy
        // only takes effect at the end of the frame, so the knockback and smoke that follow in
        // OnTriggerEnter2D still run on the dying object.
        if (vida <= 0)// si la vida se pone a 0 o menor
        {
            dyingSound.Play();
            // voldeIsDead is static and is copied to hpto0_volde and spacebutton2 here. Those are
            // how the next stage learns about the death.
            voldeIsDead = 1;//asigna un valor para cuando viene el siguiente boss
            hpto0_volde.voldeIsDead = voldeIsDead;//le pasa el valor al script hpto0
            GameObject deathInstance = (GameObject)Instantiate(death);//instanciate de la imagen de muerte
            deathInstance.transform.position = transform.position;//posicion de la imagen de muerte
            spacebutton2.voldemortIsDead = true;//le manda que el personaje ha muerto a spacebutton2 para poder cambiar de la scene 1 a 2
            // This removes the whole wizard object, which ends its Update and its collisions.
            Destroy(gameObject);//destruye el personaje

        }

    }
    //qué pasa cuando alguien colisiona con el personaje
    public void OnTriggerEnter2D(Collider2D info)
    {
        // Layers 13, 19 and 20 deal daño times 1, 5 and 2. The normal hit pushes with divisor 2
        // (half impulse), and the stronger ones push with divisor 1.
        if (info.gameObject.layer == 13)//es el hit normal
        {
            colorHit = true;
            Destroy(info.gameObject);//destruye la imagen que lo ha provocado
            vida -= daño;//le resta la vida
            lifeHpBar = vida;//pasale el valor de la vida actual al lifebar
            CheckLife();//comprueba la vida
            directionDmgReceive(2);//el empuje del personaje segun direccion del impacto
            SmokeSpawn();//la generacion de humo

        }
        if (info.gameObject.layer == 19)//y ahora igual pero con mas daño
        {
            colorHit = true;
            Destroy(info.gameObject);
            vida -= daño * 5;
            lifeHpBar = vida;
            CheckLife();
            directionDmgReceive(1);
            SmokeSpawn();

        }
        if (info.gameObject.layer == 20)//y ahora igual pero con el Crucio (baja vida y aturde)
        {
            colorHit = true;
            Destroy(info.gameObject);
            vida -= daño * 2;
            lifeHpBar = vida;
            CheckLife();
            // Set the stun before the knockback so shooting is blocked from the next Update
            // onward.
            timerActiveStun = true;//le activamos el temporizador para cuando el aturdimiento dure
            stunned = true;//el aturdido esta en true
            directionDmgReceive(1);
            SmokeSpawn();
        }
    }

    //la instancia del humo igual que antes pero con direcciones diferentes
    public void SmokeSpawn()
    {
        // The smoke rotation is also chosen from main.direction2, so the cloud faces the same way
        // as the incoming shot. A value outside 0..3 spawns no smoke.
        switch (main.direction2)
        {
            case 0:
                Instantiate(smoke, new Vector3(positionSmokex, positionSmokey), new Quaternion(270, 0, 0, 0));
                break;
            case 1:
                Instantiate(smoke, new Vector3(positionSmokex, positionSmokey), new Quaternion(0, 0, 0, 1));
                break;
            case 2:
                Instantiate(smoke, new Vector3(positionSmokex, positionSmokey), new Quaternion(-180, -180, 0, 0));
                break;
            case 3:
                Instantiate(smoke, new Vector3(positionSmokex, positionSmokey), new Quaternion(180, -180, 0, 0));
                break;
        }
    }


    /*calcula de acuerdo con la posicion del personaje, la posicion del humo que ha lanzado*/
    public void SmokePosition()
    {
        // The smoke point sits on the side the incoming shot came from, using main.direction2. For
        // example, a shot fired upward (0) puts the smoke 0.8 below the wizard. This runs every
        // frame, so SmokeSpawn uses the offset from the latest Update.
        switch (main.direction2)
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


    /* el empuje del personaje cuando recibe un golpe en direccion contraria, multiplicado por hitImpulse y dividido entre divisor (dos con el hit normal)*/
    public void directionDmgReceive(int divisor = 2)
    {
        // The push follows main.direction2, which is the static last-shot direction of the other
        // player's script, not this one's. The wizard moves the way that shot was fired. With
        // hitImpulse 4 and divisor 2 it moves 2 units; with divisor 1 it moves 4.
        switch (main.direction2)
        {
            case 0:
                transform.position += Vector3.up / divisor * hitImpulse;
                break;
            case 1:
                transform.position += Vector3.down / divisor * hitImpulse;
                break;
            case 2:
                transform.position += Vector3.left / divisor * hitImpulse;
                break;
            case 3:
                transform.position += Vector3.right / divisor * hitImpulse;
                break;
        }
    }

    /*direccion de disparo en la que mira */
    public void shootDirection()
    {
        // All keys are checked, so when several arrows are held the last match wins: right over
        // left over down over up. If no arrow is held, the previous aim is kept.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            direction = 0;
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            direction = 1;
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            direction = 2;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            direction = 3;
        }
    }
}
