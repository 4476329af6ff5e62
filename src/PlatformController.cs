/*
 * Moves a player built on a CharacterController from a virtual stick or the keyboard, and switches
 * it between costume modes that change gravity, controls and cameras. Each frame, Update builds a
 * movement vector: horizontal only, or two-axis in the coptor modes. It adds the shared velocity
 * field and Physics.gravity, scales the sum by deltaTime and calls Move. The jump methods only
 * write velocity.y, which Update then decays. The costume methods set playerType, coptor,
 * isSledding and Physics.gravity together, and those values choose which branches of Update and
 * jump run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// RequireComponent makes Unity add a CharacterController when this script is attached, so the
/// GetComponent call in Start finds one.
/// </summary>
[Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlatformController : MonoBehaviour
{
    public GameObject hudRight;
    public GameObject hudLeft;
    public float startTime;
    public Vector2 startPos;
    public bool couldBeSwipe;
    public float comfortZone;
    public float minSwipeDist;
    public float maxSwipeTime;
    public bool noMoving;
    public GameObject sledCam;
    public GameObject sledCamBG;
    public Camera normalCam;
    /// <summary>
    /// A ground jump sets this and the air jump clears it, so a playerType 1 character gets one
    /// extra jump in the air; makeJump, makeJumpBig and makeJumpBigHuge also set it.
    /// </summary>
    public bool isJumping;
    /// <summary>
    /// True for one second after dragonCostume, nodragonCostume or sled completes a switch; while
    /// it is set, those three skip the switch, so changes through them are at least a second apart.
    /// </summary>
    public bool isChanging;
    /// <summary>
    /// When true, Update ignores input and drives the player right at 1.4 times howFast;
    /// dragonCostume and sled set it.
    /// </summary>
    public bool isSledding;
    public bool touchpads;
    public GameObject dpad;
    /// <summary>
    /// Per-frame displacement built in Update; because it is a field, a frame where no branch
    /// reassigns it starts from the previous frame's already scaled value.
    /// </summary>
    public Vector3 movement;
    public GameObject controls;
    public GameObject letterbox;
    public GameObject cam2;
    /// <summary>
    /// Read by switchDudes as a toggle: 1 switches to the dragon, and 2 switches back to the
    /// monster.
    /// </summary>
    public int switched = 1;
    public cameraWithYoffset cameraScript;
    public GameObject fader;
    public bool canOffset = true;
    public bool keyboardEnabled;
    /// <summary>
    /// Makes Update use two-axis stick or keyboard movement and pin z to zpos; the coptor and
    /// submarine costumes set it.
    /// </summary>
    public bool coptor;
    public float floatSpeed;
    public bool limitSpeed;
    /// <summary>
    /// Lower bound applied to velocity.y before each Update's gravity step; waterSpeed replaces it
    /// and fallSpeed restores it from setfallSpeed.
    /// </summary>
    public float fallspeed = -0.1f;
    public float setfallSpeed = -0.1f;
    public int facing = 1;
    /// <summary>
    /// Scales keyboard and sled movement only; stick movement uses forwardSpeed and backwardSpeed,
    /// so removeSpeed leaves the stick working.
    /// </summary>
    public float howFast;
    public GameObject speedParticle;
    public Animation animationGuy;
    public AudioSource jumpSoundDragon;
    public AudioSource jumpSound;
    public bool canControl = true;
    public float moveH;
    public GameObject camera1;
    public GameObject fireButton;
    public GameObject flyButton;
    public GameObject jumpButton;
    public GameObject guyToFlip;
    public GameObject boxBase;
    public GameObject dragBase;
    public GameObject monster;
    public GameObject dragon;
    public GameObject submarine;
    public GameObject boxCoptor;
    public GameObject sledDude;
    public GameObject endGuy;
    public GameObject footBopper;
    public Animation animationTarget;
    public Animation monsterAnim;
    public Animation dragonAnim;
    public GameObject costumePoof;
    public AudioSource beatLevelSound;
    public bool canMoveL = true;
    private bool canMoveR = true;
    public Joystick3D stick;
    public GameObject vStick;
    public bool waterjump;
    public float forwardSpeed = 4f;
    public float backwardSpeed = 4f;
    /// <summary>
    /// Current jump impulse; fallSpeed and waterSpeed swap it between the setjumpSpeed and
    /// setwaterjumpSpeed values.
    /// </summary>
    public float jumpSpeed = 16f;
    public float setjumpSpeed = 16f;
    public float setwaterjumpSpeed = 16f;
    public float inAirMultiplier = 0.25f;
    private Transform thisTransform;
    private CharacterController character;
    /// <summary>
    /// Jump methods write its y, Update decays it while airborne, and the whole vector is cleared
    /// once the controller is grounded after a Move.
    /// </summary>
    private Vector3 velocity;
    public bool canJump = true;
    public bool canSpin = true;
    public bool canPunch = true;
    public bool punch;
    /// <summary>
    /// Depth the player is snapped to on a ground jump and on every coptor frame; the transports
    /// set it to the target z truncated toward zero, so 2.7 gives 2 and -2.7 gives -2.
    /// </summary>
    public int zpos;
    public GameObject OMGface;
    public GameObject winkface;
    public AudioSource warpSound;
    public pauseMenu pauseMenu;
    /// <summary>
    /// Values used here are 1 for the monster and dragon, 2 for the coptor and submarine, and 4 for
    /// the sled; jump and makeJump branch on it.
    /// </summary>
    public int playerType = 1;


    public virtual void Awake()
    {
    }

    public virtual IEnumerator Start()
    {
        // Physics.gravity is global to the scene, the costume methods overwrite it, and Update
        // also adds it straight into movement each frame.
        Physics.gravity = new Vector3(0f, -20f, 0f);
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            keyboardEnabled = false;

        fallspeed = setfallSpeed;
        controlsswipe();
        // Cached so that Update and jump can read isGrounded and call Move.
        thisTransform = (Transform)GetComponent(typeof(Transform));
        character = (CharacterController)GetComponent(typeof(CharacterController));
        dragon.gameObject.SetActiveRecursively(false);
        animationTarget = monsterAnim;
        // Unity runs an IEnumerator Start as a coroutine; nothing follows this wait.
        yield return new WaitForSeconds(1f);
    }

    public virtual void zposReset()
    {
        zpos = 0;
    }

    /// <summary>
    /// Enters water mode: with waterjump set, Update applies airborne gravity and the
    /// inAirMultiplier slowdown even while grounded, and the argument becomes the fall-speed floor.
    /// </summary>
    public virtual void waterSpeed(int waterSpeed)
    {
        fallspeed = waterSpeed;
        waterjump = true;
        jumpSpeed = setwaterjumpSpeed;
    }

    /// <summary>
    /// Leaves water mode; BroadcastMessage also reaches this component, so makeJump pops the player
    /// up on exit if playerType is 1 or 4.
    /// </summary>
    public virtual void fallSpeed()
    {
        fallspeed = setfallSpeed;
        waterjump = false;
        jumpSpeed = setjumpSpeed;
        gameObject.BroadcastMessage("makeJump");
    }

    public virtual void spawn()
    {
    }

    public virtual void beatLevel()
    {
        keyboardEnabled = false;
        dragon.gameObject.SetActiveRecursively(false);
        monster.gameObject.SetActiveRecursively(false);
    }

    public virtual void OnEndGame()
    {
    }

    /// <summary>
    /// Clears isChanging one second after a costume switch set it.
    /// </summary>
    public virtual IEnumerator makeChange()
    {
        yield return new WaitForSeconds(1f);
        isChanging = false;
    }

    public virtual void switchDudes()
    {
        if (switched == 1)
            dragonCostume();
        else if (switched == 2)
            nodragonCostume();
    }

    /// <summary>
    /// The lines before the isChanging check run on every call, even when the switch is skipped;
    /// endlessOffset stops Update from changing the camera offset until Offset is called.
    /// </summary>
    public virtual void dragonCostume()
    {
        jumpSound = jumpSoundDragon;
        dpad.gameObject.renderer.enabled = false;
        guyToFlip = dragBase;
        audio.pitch = 0.9f;
        endlessOffset();
        cameraScript.ZoomOut();
        if (!isChanging)
        {
            switched = 2;
            Physics.gravity = new Vector3(0f, -20f, 0f);
            coptor = false;
            playerType = 1;
            // isSledding makes Update auto-run the dragon to the right, and nodragonCostume later
            // sees it and adds a jump.
            isSledding = true;
            UnityEngine.Object.Instantiate(costumePoof, transform.position, Quaternion.identity);
            dragon.gameObject.SetActiveRecursively(true);
            boxCoptor.gameObject.SetActiveRecursively(false);
            submarine.gameObject.SetActiveRecursively(false);
            sledDude.gameObject.SetActiveRecursively(false);
            monster.gameObject.SetActiveRecursively(false);
            controls.gameObject.SetActiveRecursively(false);
            flyButton.gameObject.SetActiveRecursively(false);
            jumpButton.gameObject.SetActiveRecursively(true);
            animationTarget = dragonAnim;
            isChanging = true;
            StartCoroutine(makeChange());
        }
    }

    public virtual void nodragonCostume()
    {
        guyToFlip = boxBase;
        if (!isChanging)
        {
            switched = 1;
            // Undoes the time scale, camera height and camera choice that sled set.
            Time.timeScale = 1f;
            Physics.gravity = new Vector3(0f, -20f, 0f);
            coptor = false;
            playerType = 1;
            cameraScript.heightOffset = 5f;
            normalCam.enabled = true;
            sledCam.gameObject.SetActiveRecursively(false);
            noMoving = false;
            UnityEngine.Object.Instantiate(costumePoof, transform.position, Quaternion.identity);
            footBopper.gameObject.SetActiveRecursively(true);
            dragon.gameObject.SetActiveRecursively(false);
            boxCoptor.gameObject.SetActiveRecursively(false);
            submarine.gameObject.SetActiveRecursively(false);
            sledDude.gameObject.SetActiveRecursively(false);
            fireButton.gameObject.SetActiveRecursively(false);
            monster.gameObject.SetActiveRecursively(true);
            // playerType is already 1 here, so makeJump passes its check and pops the player up
            // when it leaves a sled or dragon run.
            if (isSledding)
                makeJump();
            isSledding = false;
            iTweenEvent.GetEvent(monster, "pop").Play();
            flyButton.gameObject.SetActiveRecursively(false);
            jumpButton.gameObject.SetActiveRecursively(true);
            animationTarget = monsterAnim;
            isChanging = true;
            StartCoroutine(makeChange());
        }
    }

    public virtual void sled()
    {
        if (!isChanging)
        {
            switched = 1;
            Physics.gravity = new Vector3(0f, -25f, 0f);
            // A time scale of 1.3 runs the whole game 30% faster until nodragonCostume sets it
            // back to 1.
            Time.timeScale = 1.3f;
            coptor = false;
            playerType = 4;
            cameraScript.heightOffset = -1f;
            normalCam.enabled = false;
            sledCam.gameObject.SetActiveRecursively(true);
            UnityEngine.Object.Instantiate(costumePoof, transform.position, Quaternion.identity);
            dragon.gameObject.SetActiveRecursively(false);
            boxCoptor.gameObject.SetActiveRecursively(false);
            submarine.gameObject.SetActiveRecursively(false);
            sledDude.gameObject.SetActiveRecursively(true);
            fireButton.gameObject.SetActiveRecursively(false);
            monster.gameObject.SetActiveRecursively(false);
            isSledding = true;
            flyButton.gameObject.SetActiveRecursively(false);
            jumpButton.gameObject.SetActiveRecursively(true);
            animationTarget = monsterAnim;
            isChanging = true;
            StartCoroutine(makeChange());
        }
    }

    /// <summary>
    /// Unlike the three switches above, this and submarineCostume neither check nor set isChanging
    /// or switched; a gravity of -1 is close to hovering, because Update adds Physics.gravity
    /// directly into movement.
    /// </summary>
    public virtual void coptorCostume()
    {
        playerType = 2;
        Physics.gravity = new Vector3(0f, -1f, 0f);
        coptor = true;
        UnityEngine.Object.Instantiate(costumePoof, transform.position, Quaternion.identity);
        footBopper.gameObject.SetActiveRecursively(false);
        dragon.gameObject.SetActiveRecursively(false);
        submarine.gameObject.SetActiveRecursively(false);
        boxCoptor.gameObject.SetActiveRecursively(true);
        sledDude.gameObject.SetActiveRecursively(false);
        monster.gameObject.SetActiveRecursively(false);
        isSledding = false;
        fireButton.gameObject.SetActiveRecursively(false);
        flyButton.gameObject.SetActiveRecursively(true);
        jumpButton.gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// Same physics as coptorCostume, but it shows the jump button, which for playerType 2 makes
    /// jump broadcast attack and Shoot instead of jumping.
    /// </summary>
    public virtual void submarineCostume()
    {
        playerType = 2;
        Physics.gravity = new Vector3(0f, -1f, 0f);
        coptor = true;
        UnityEngine.Object.Instantiate(costumePoof, transform.position, Quaternion.identity);
        footBopper.gameObject.SetActiveRecursively(false);
        dragon.gameObject.SetActiveRecursively(false);
        submarine.gameObject.SetActiveRecursively(true);
        boxCoptor.gameObject.SetActiveRecursively(false);
        sledDude.gameObject.SetActiveRecursively(false);
        monster.gameObject.SetActiveRecursively(false);
        isSledding = false;
        fireButton.gameObject.SetActiveRecursively(false);
        flyButton.gameObject.SetActiveRecursively(false);
        jumpButton.gameObject.SetActiveRecursively(true);
    }

    /// <summary>
    /// The six transport methods differ only in the object name they look up; updating zpos keeps
    /// later jumps and coptor frames at the new depth.
    /// </summary>
    public virtual void transport1()
    {
        GameObject portSpawn = GameObject.Find("portSpawn1");
        transform.position = portSpawn.transform.position;
        warpSound.Play();
        zpos = (int)portSpawn.transform.position.z;
    }

    public virtual void transport2()
    {
        GameObject portSpawn = GameObject.Find("portSpawn2");
        transform.position = portSpawn.transform.position;
        warpSound.Play();
        zpos = (int)portSpawn.transform.position.z;
    }

    public virtual void transport3()
    {
        GameObject portSpawn = GameObject.Find("portSpawn3");
        transform.position = portSpawn.transform.position;
        warpSound.Play();
        zpos = (int)portSpawn.transform.position.z;
    }

    public virtual void transport4()
    {
        GameObject portSpawn = GameObject.Find("portSpawn4");
        transform.position = portSpawn.transform.position;
        warpSound.Play();
        zpos = (int)portSpawn.transform.position.z;
    }

    public virtual void transport5()
    {
        GameObject portSpawn = GameObject.Find("portSpawn5");
        transform.position = portSpawn.transform.position;
        warpSound.Play();
        zpos = (int)portSpawn.transform.position.z;
    }

    public virtual void transport6()
    {
        GameObject portSpawn = GameObject.Find("portSpawn6");
        transform.position = portSpawn.transform.position;
        warpSound.Play();
        zpos = (int)portSpawn.transform.position.z;
    }

    public virtual void jump()
    {
        if (!noMoving)
        {
            // A ground jump for any type except 2; it also snaps z to zpos.
            if (character.isGrounded && playerType != 2)
            {
                velocity.y = jumpSpeed;
                Vector3 position = transform.position;
                position.z = zpos;
                transform.position = position;
                jumpSound.Play();
                isJumping = true;
            }
            else if (isJumping && playerType == 1)
            {
                // The air jump is reached only by playerType 1 after a jump that set isJumping,
                // and clearing the flag allows one per airtime.
                velocity.y = jumpSpeed;
                if (!character.isGrounded)
                    iTweenEvent.GetEvent(guyToFlip, "flip").Play();
                jumpSound.Play();
                isJumping = false;
            }
            // Checked separately from the branches above, so for playerType 2 the jump input
            // attacks and shoots.
            if (playerType == 2 && !noMoving)
            {
                gameObject.BroadcastMessage("attack", SendMessageOptions.DontRequireReceiver);
                gameObject.BroadcastMessage("Shoot", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Order matters: input sets movement, then the keyboard, sled and coptor-keyboard overrides
    /// replace it, then velocity and gravity are added and the sum is scaled by deltaTime before
    /// Move.
    /// </summary>
    public virtual void Update()
    {
        if (!noMoving)
        {
            if (!coptor)
            {
                // A stick x above zero uses forwardSpeed, otherwise backwardSpeed; both default to
                // 4.
                if (!(stick.position.x <= 0))
                {
                    movement = Vector3.right * forwardSpeed * stick.position.x;
                }
                else
                    movement = Vector3.right * backwardSpeed * stick.position.x;
            }
            if (coptor)
            {
                movement = new Vector3(stick.position.x * forwardSpeed, stick.position.y * forwardSpeed, 0f);
                Vector3 position = transform.position;
                position.z = zpos;
                transform.position = position;
            }
        }
        if (keyboardEnabled && !noMoving)
        {
            moveH = Input.GetAxisRaw("Horizontal");
            canControl = true;
            movement = Vector3.right * moveH * howFast;
        }
        // Together with the next check, this leaves canControl equal to Input.anyKey each frame,
        // whatever the keyboard branch set.
        if (!Input.anyKey)
            canControl = false;
        if (Input.anyKey)
            canControl = true;
        if (!canControl)
            moveH = 0f;
        // Sledding overrides every input source above.
        if (isSledding)
        {
            moveH = 1.4f;
            movement = Vector3.right * moveH * howFast;
        }
        // The floor is applied before this frame's gravity, so velocity.y can dip below fallspeed
        // within a frame but is raised back on the next.
        velocity.y = Mathf.Max(velocity.y, fallspeed);
        if (coptor && keyboardEnabled)
        {
            movement = new Vector3(Input.GetAxisRaw("Horizontal") * forwardSpeed, Input.GetAxisRaw("Vertical") * forwardSpeed, 0f);
            Vector3 position = transform.position;
            position.z = zpos;
            transform.position = position;
        }
        if (Input.GetButtonDown("Jump") && keyboardEnabled)
            jump();
        // Airborne or in water, velocity.y loses twice gravity per second: at gravity -20 and 50
        // fps, each frame subtracts 0.8, so a jumpSpeed of 16 is spent in about 20 frames.
        // Horizontal speed drops to a quarter at the default multiplier, so a full stick at 4
        // becomes 1.
        if (!character.isGrounded || waterjump)
        {
            velocity.y = velocity.y + Physics.gravity.y * Time.deltaTime * 2f;
            movement.x = movement.x * inAirMultiplier;
        }
        movement += velocity;
        // Gravity is added as well as velocity, so grounded frames still push down, which lets
        // CharacterController.isGrounded see the floor during Move.
        movement += Physics.gravity;
        movement *= Time.deltaTime;
        character.Move(movement);
        // Landing ends any jump impulse, but isJumping is left as it was.
        if (character.isGrounded) velocity = Vector3.zero;
        // movement.x is per-frame by now: at 50 fps a full stick of 4 gives 0.08, above 0.05, so
        // the camera leads right by 7, while the same stick in the air gives 0.02 and leaves the
        // offset as it was.
        if (!noMoving && canOffset)
        {
            if (!(movement.x <= 0.05f))
                cameraScript.horOffset = 7f;
            if (!(movement.x >= -0.05f))
                cameraScript.horOffset = -4f;
        }
    }

    /// <summary>
    /// While canOffset is false, Update stops rewriting horOffset, so the value set here and in
    /// endlessOffset stays until Offset is called.
    /// </summary>
    public virtual void noOffset()
    {
        canOffset = false;
        cameraScript.horOffset = 0f;
    }

    public virtual void Offset()
    {
        canOffset = true;
    }

    public virtual void endlessOffset()
    {
        canOffset = false;
        cameraScript.horOffset = 15f;
    }

    /// <summary>
    /// Only playerType 1 and 4 respond; the coptor and submarine ignore it.
    /// </summary>
    public virtual void makeJump()
    {
        if (playerType == 1 || playerType == 4)
        {
            velocity.y = jumpSpeed;
            isJumping = true;
        }
    }

    /// <summary>
    /// Twice jumpSpeed, 32 at the default 16, without setting isJumping, so no air jump follows it.
    /// </summary>
    public virtual void makeJumpBossBig()
    {
        velocity.y = jumpSpeed * 2f;
    }

    /// <summary>
    /// 1.2 times jumpSpeed, 19.2 at the default, and enables the air jump; makeJumpBigHuge does the
    /// same at 2 times.
    /// </summary>
    public virtual void makeJumpBig()
    {
        velocity.y = jumpSpeed * 1.2f;
        isJumping = true;
    }

    public virtual void makeJumpBigHuge()
    {
        velocity.y = jumpSpeed * 2f;
        isJumping = true;
    }

    /// <summary>
    /// Holds a small upward impulse, 3.2 at the default, for 0.2 seconds and then zeroes
    /// velocity.y; Update's floor and decay still act in between.
    /// </summary>
    public virtual IEnumerator stopJump()
    {
        velocity.y = jumpSpeed * 0.2f;
        yield return new WaitForSeconds(0.2f);
        velocity.y = 0f;
    }

    /// <summary>
    /// 1.6 at the default jumpSpeed, and 4.8 in fly; at 50 fps Update's airborne decay of 0.8 per
    /// frame uses these up within a few frames.
    /// </summary>
    public virtual void coptorThrust()
    {
        velocity.y = jumpSpeed * 0.1f;
    }

    /// <summary>
    /// Locks input and pausing first, then destroys each music object only if Find located it.
    /// </summary>
    public virtual void endMusic()
    {
        cantMove();
        GameObject musicFinder1 = GameObject.Find("gameMusic");
        if (musicFinder1)
            UnityEngine.Object.Destroy(musicFinder1);
        GameObject musicFinder2 = GameObject.Find("soundKeyMusic");
        if (musicFinder2)
            UnityEngine.Object.Destroy(musicFinder2);
        GameObject musicFinder3 = GameObject.Find("bossMusic");
        if (musicFinder3)
            UnityEngine.Object.Destroy(musicFinder3);
        beatLevelSound.Play();
    }

    public virtual void CenterCam()
    {
        cameraScript.horOffset = 0f;
    }

    /// <summary>
    /// Hides the dpad, locks input, restores default gravity and swaps in endGuy, then starts the
    /// staging tweens; the run animation starts after 2 seconds.
    /// </summary>
    public virtual IEnumerator endLevel()
    {
        dpad.gameObject.renderer.enabled = false;
        cantMove();
        animationGuy["run"].wrapMode = WrapMode.Loop;
        Physics.gravity = new Vector3(0f, -20f, 0f);
        coptor = false;
        dragon.gameObject.SetActiveRecursively(false);
        boxCoptor.gameObject.SetActiveRecursively(false);
        monster.gameObject.SetActiveRecursively(false);
        endGuy.gameObject.SetActiveRecursively(true);
        fireButton.SetActiveRecursively(false);
        OMGface.gameObject.SetActiveRecursively(false);
        cameraScript.horOffset = 0f;
        cameraScript.Stage();
        // This has effect only if playerType is 1 or 4 at this point.
        makeJump();
        iTweenEvent.GetEvent(gameObject, "turnToStage").Play();
        iTweenEvent.GetEvent(gameObject, "endMove").Play();
        yield return new WaitForSeconds(2f);
        animationGuy.Play("run");
    }

    /// <summary>
    /// Plays the looping run for 3 seconds and then idle; WalkLeft1Seconds starts the same loop but
    /// never returns to idle.
    /// </summary>
    public virtual IEnumerator WalkRight1Seconds()
    {
        iTweenEvent.GetEvent(gameObject, "moveRight").Play();
        iTweenEvent.GetEvent(gameObject, "turnRight").Play();
        coptor = false;
        dragon.gameObject.SetActiveRecursively(false);
        boxCoptor.gameObject.SetActiveRecursively(false);
        monster.gameObject.SetActiveRecursively(false);
        endGuy.gameObject.SetActiveRecursively(true);
        OMGface.gameObject.SetActiveRecursively(false);
        fireButton.SetActiveRecursively(false);
        animationGuy["run"].wrapMode = WrapMode.Loop;
        animationGuy.Play("run");
        yield return new WaitForSeconds(3f);
        animationGuy.Play("idle");
    }

    public virtual void WalkLeft1Seconds()
    {
        iTweenEvent.GetEvent(gameObject, "moveLeft").Play();
        iTweenEvent.GetEvent(gameObject, "turnLeft").Play();
        coptor = false;
        dragon.gameObject.SetActiveRecursively(false);
        boxCoptor.gameObject.SetActiveRecursively(false);
        monster.gameObject.SetActiveRecursively(false);
        endGuy.gameObject.SetActiveRecursively(true);
        OMGface.gameObject.SetActiveRecursively(false);
        fireButton.SetActiveRecursively(false);
        animationGuy["run"].wrapMode = WrapMode.Loop;
        animationGuy.Play("run");
    }

    public virtual void omgFace()
    {
        OMGface.gameObject.SetActiveRecursively(true);
    }

    public virtual void wink()
    {
        winkface.renderer.enabled = true;
    }

    public virtual void unwink()
    {
        winkface.renderer.enabled = false;
    }

    public virtual void removeSpeed()
    {
        howFast = 0f;
    }

    /// <summary>
    /// noMoving blocks the stick, the keyboard, jump and the camera offset, but Update still
    /// applies velocity, gravity and sledding, so the player can still fall or auto-run.
    /// </summary>
    public virtual void cantMove()
    {
        noMoving = true;
        vStick.gameObject.SetActiveRecursively(false);
        pauseMenu.cantPause();
    }

    public virtual void canMove()
    {
        noMoving = false;
        vStick.gameObject.SetActiveRecursively(true);
        pauseMenu.canPause();
    }

    public virtual void fly()
    {
        velocity.y = jumpSpeed * 0.3f;
    }

    public virtual void controlsPads()
    {
        touchpads = true;
    }

    public virtual void controlsswipe()
    {
        touchpads = false;
    }

    /// <summary>
    /// cutsceneRight and cutsceneLeft differ only in the call made on cam2's camera script;
    /// cutsceneEnd reverses them and returns that camera to following the player.
    /// </summary>
    public virtual void cutsceneRight()
    {
        hudLeft.gameObject.SetActiveRecursively(false);
        dpad.gameObject.renderer.enabled = false;
        cameraWithYoffset baseScript = (cameraWithYoffset)cam2.GetComponent(typeof(cameraWithYoffset));
        letterbox.renderer.enabled = true;
        cantMove();
        baseScript.boss();
    }

    public virtual void cutsceneLeft()
    {
        hudLeft.gameObject.SetActiveRecursively(false);
        dpad.gameObject.renderer.enabled = false;
        cameraWithYoffset baseScript = (cameraWithYoffset)cam2.GetComponent(typeof(cameraWithYoffset));
        letterbox.renderer.enabled = true;
        cantMove();
        baseScript.key();
    }

    /// <summary>
    /// Like the cutscene methods above, but it hides both HUDs and makes no call on cam2's script.
    /// </summary>
    public virtual void cutsceneMain()
    {
        dpad.gameObject.renderer.enabled = false;
        cameraWithYoffset baseScript = (cameraWithYoffset)cam2.GetComponent(typeof(cameraWithYoffset));
        hudLeft.gameObject.SetActiveRecursively(false);
        hudRight.gameObject.SetActiveRecursively(false);
        letterbox.renderer.enabled = true;
        cantMove();
    }

    public virtual void cutsceneEnd()
    {
        dpad.gameObject.renderer.enabled = true;
        cameraWithYoffset baseScript = (cameraWithYoffset)cam2.GetComponent(typeof(cameraWithYoffset));
        hudLeft.gameObject.SetActiveRecursively(true);
        controls.gameObject.SetActiveRecursively(true);
        letterbox.renderer.enabled = false;
        canMove();
        baseScript.followPlayer();
        hudLeft.gameObject.SetActiveRecursively(true);
        hudRight.gameObject.SetActiveRecursively(true);
    }

    public virtual void Main()
    {
    }
}
