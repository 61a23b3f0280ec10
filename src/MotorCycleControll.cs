/*
 * Drives a physics motorbike made of a body rigidbody and two wheel rigidbodies joined by
 * configurable joints. Update turns input into four shared flags: accelerate, brake, left and
 * right. On Android these come from accelerometer tilt and from touches on two on-screen textures;
 * elsewhere they come from the arrow keys and two joystick buttons. FixedUpdate reads the flags to
 * set body spin, push forces and wheel torque, to limit or bleed off horizontal velocity and to
 * freeze wheel spin while braking. It also picks the engine clip and fire particle cap by speed,
 * and raycasts under the rear wheel to set the static onGround flag used on the next step. Dead
 * breaks the joints and blows the parts apart.
 */
using UnityEngine;

/*
 *Script is attached to the motorbike root object. 
 * The script handles the following:

 *  Control scheme for keyboard (Arrows To Move and tilt).

 *   Control scheme for Mobile device based on accelerometer input and on-screen throttle and brake buttons.
 * 
 */

public class MotorCycleControll : MonoBehaviour
{

   
   /// <summary>
   /// Gates input reading in Update and all driving physics in FixedUpdate. When false the flags
   /// keep their last values, but nothing applies them; the speed-based audio and particle code
   /// still runs.
   /// </summary>
   public bool isControllable=true;
    //for mobile control
    bool forMobile;
    /// <summary>
    /// Both textures are replaced in Start by the objects named Accel and Brake, and touches are
    /// hit-tested against them.
    /// </summary>
    public GUITexture throttleTexture;
    public GUITexture brakeTexture;
    /// <summary>
    /// Also the rear wheel's maxAngularVelocity (160 rad/s by default) and the divisor in the
    /// engine pitch formula.
    /// </summary>
    public float speed = 160; //The force used to drive the rear tire

    /// <summary>
    /// When true, braking on the ground only slows the bike while x velocity is above 10. At or
    /// below that it switches accelerate on instead.
    /// </summary>
    public bool canNotStop; //A bool to for turn on and off the motorbike handbrake
    /// <summary>
    /// Start forces this true. While true, FixedUpdate holds x velocity near the 0 to 5 band and
    /// the engine clip is never swapped.
    /// </summary>
    public bool AutoMaticMove;//when set to true, the bike is set to Automatici5 move
    public Rigidbody body; //The main body of the motorbike
    public Transform frontWheel; //The front wheel for obvious reasons 
    public Transform rearWheel; //The rear wheel
    /// <summary>
    /// Copied into the front wheel's maxAngularVelocity in Start.
    /// </summary>
    public int frontTireSpeed; //used to reduce the spped of the front wheel so the bike can tilt easier
    private static int levelCount = 0;
    public ParticleSystem dirt; //Particle system for tire smoke
    RaycastHit hit; //The Raycast var which detect ground
    /// <summary>
    /// Static, so it is shared by every instance. It is written by the raycast at the end of
    /// FixedUpdate, so tilt, thrust and brakes always use the previous step's result.
    /// </summary>
    public static bool onGround; //bool for detecting ground using Raycast
    private bool inAir; //The oppisite bool of onGround
    public float inAirRotationSpeed = 2f;
    public float ongroundRotationSpeed = 1.1f;
    private bool isrealsed = true;
    private string relesedkeyName = "null";
  
   private float righttiltvalue=-4.5f;
    private float valuee = 1f;

   
    float pitch; //the pitch of the engine sound. not in use atm
    float smooth;
    
    /// <summary>
    /// Multiplies thrust, wheel torque and every rewritten x velocity; nothing in this class
    /// changes it.
    /// </summary>
    public static float direction = 1; //the direction the bike is moving 1 is right -1 is left
       
    bool accelerate; //bools for acceleration,brake, left and right
     bool brake;
    bool left;
    bool right;
    
    /// <summary>
    /// Rear wheel x velocity sampled each frame; FixedUpdate compares it with 10 to choose between
    /// the fast and idle effects.
    /// </summary>
    public float bikeVelocity;//show the bike speed
    public GameObject _centerOfMass;//the cneter ofmass within the bike. This value has toi be low for smoother rotation and control
    public ControllerTextures _controllerTexture;
    public Transform[] _characterPositions;
    public GameObject _smokeParticeParent;
    /// <summary>
    /// Parallel arrays, one entry per SmokePos-tagged object, filled by SetSmokeParticleEffects.
    /// </summary>
    private GameObject[] _smokeParticles;
    private ParticleSystem[] _fire;
    public GameObject _character;
    /// <summary>
    /// Disabled in Start and enabled only in Dead.
    /// </summary>
    public Collider _bodyCollider;
    private AudioSource _bikeAudio;
 
    // Use this for initialization
    void Start()
    {
        // Only Android takes the touch and tilt path; every other platform uses the keyboard and
        // joystick branch.
        if (Application.platform == RuntimePlatform.Android)
        {
            forMobile = true;
        }
		
        // Wheels and body are looked up by child name, overriding inspector values; a missing
        // child throws here.
        frontWheel=transform.FindChild("front wheel").transform;
        rearWheel=transform.FindChild("rear wheel").transform;
        body=transform.FindChild("body").rigidbody;

        //limit the wheel spin speeds
       frontWheel.GetComponent<Rigidbody>().maxAngularVelocity = frontTireSpeed;
        // Caps rear wheel spin at the drive value, so the default spins it at most 160 rad/s.
        rearWheel.GetComponent<Rigidbody>().maxAngularVelocity = speed;

        Input.multiTouchEnabled = true;
        
        // These objects are looked up on every platform, so they must exist even for keyboard
        // play, or this line throws.
        throttleTexture = GameObject.Find("Accel").guiTexture;
        brakeTexture = GameObject.Find("Brake").guiTexture;
        
        // Forces auto-move and control on, whatever the inspector says.
        AutoMaticMove = true;
        isControllable = true;
        _controllerTexture = GameObject.Find("Controls").GetComponent<ControllerTextures>();
        
        // Must come after body is resolved, because the smoke copies are parented to it.
        SetSmokeParticleEffects();
        _bodyCollider.enabled = false;

        // If StaticVariables.checkPointCrossed is set, GameManager's GameStart is called at spawn.
        if (StaticVariables.checkPointCrossed)
        {
            GameManager._manager.GameStart();

        }

        // The engine sound sits on the body; FixedUpdate swaps its clip, so it has to be cached
        // here before the first physics step.
        _bikeAudio = body.GetComponent<AudioSource>();
    }

    /// <summary>
    /// Loads the smoke prefab from Resources and instantiates one copy at each SmokePos-tagged
    /// object. Each copy is parented to the body so it rides along with it. Its fire child is
    /// cached with a cap of 20 particles, which FixedUpdate later switches between 10 and 20. With
    /// no tagged objects both arrays are empty and the speed loops do nothing.
    /// </summary>
    void SetSmokeParticleEffects()
    {
        _smokeParticeParent =Resources.Load("GhostRideParticle/SmokeEffectParent") as GameObject;
        GameObject[] pos = GameObject.FindGameObjectsWithTag("SmokePos");

        _smokeParticles=new GameObject[pos.Length];
        _fire=new ParticleSystem[pos.Length];
        
        for (int i = 0; i < pos.Length; i++)
        {
            _smokeParticles[i] = Instantiate(_smokeParticeParent, transform.position, Quaternion.identity) as GameObject;
            _smokeParticles[i].transform.parent = body.transform;
            // The world position is set after parenting, so each copy lands exactly on its tag
            // point.
            _smokeParticles[i].transform.position = pos[i].transform.position;
            _fire[i] = _smokeParticles[i].transform.FindChild("fire").GetComponent<ParticleSystem>();
            _fire[i].maxParticles = 20;
        }
    }

    /// <summary>
    /// Turns the bike into debris. It enables the body collider, hides the rider and destroys both
    /// wheel joints. It then applies impulse explosions centred on the body, with radius 500 and
    /// upward modifier 1: force 100 on each wheel and 1000 on the body.
    /// </summary>
    public void Dead()
    {
        _bodyCollider.enabled = true;
        _character.SetActive(false);
        Destroy(rearWheel.GetComponent<ConfigurableJoint>());
        Destroy(frontWheel.GetComponent<ConfigurableJoint>());
        rearWheel.rigidbody.AddExplosionForce(100, body.transform.position, 500, 1, ForceMode.Impulse);
        frontWheel.rigidbody.AddExplosionForce(100, body.transform.position, 500, 1, ForceMode.Impulse);
        body.rigidbody.AddExplosionForce(1000, body.transform.position, 500, 1, ForceMode.Impulse);
    }

    
	
    // Update is called once per frame
    void Update()
    {
        // Sampled every frame for FixedUpdate's speed thresholds.
        bikeVelocity = rearWheel.rigidbody.velocity.x;

        if (isControllable)
        {
            //calaculate the direction via accelerometer
            Vector3 dir = Vector3.zero;
            // Only z, taken from the device's x tilt, is used below; x is kept just for the length
            // check.
            dir.x = -Input.acceleration.y;
            dir.z = Input.acceleration.x;

            // Clamps the tilt vector to unit length.
            if (dir.sqrMagnitude > 1)
                dir.Normalize();
		
            if (forMobile)
            {
                // A 0.1 dead zone on each side: z = -0.3 steers left, z = 0.3 steers right, and z
                // = 0.05 clears both.
                if (dir.z < -0.1f)
                {
                    left = true;
                    right = false;

                }
                else if (dir.z > 0.1f)
                {

                    right = true;
                    left = false;

                }
                else
                {
                    right = false;
                    left = false;
                }

                //Check whether the touches overlap the buttons.
                Touch[] touches = Input.touches;
				// Held touches set accelerate and brake; a finger lifted from a button releases it, and
				// both are cleared when no touch is left on screen.
				valuee=1f;
                foreach (Touch thetouch in touches)
                {
                    // A touch in the Ended or Canceled phase releases a button only when it lifts
                    // over that button. A finger that slides off and lifts elsewhere leaves the
                    // button held until no touches remain.
                    if (thetouch.phase != TouchPhase.Ended && thetouch.phase != TouchPhase.Canceled)
                    {
                        if (throttleTexture.HitTest(thetouch.position))
                        {
                            // AccelDown fires only on the press transition, not on every frame the
                            // button is held.
                            if (!accelerate)
                            {
                                _controllerTexture.AccelDown();
                            }
                            accelerate = true;
                        }
                        if (brakeTexture.HitTest(thetouch.position))
                        {
                            if (!brake)
                            {
                                _controllerTexture.BreakDown();
                            }
                            brake = true;
                        }
                    }
                    else
                    {
                        if (accelerate && throttleTexture.HitTest(thetouch.position))
                        {
                            _controllerTexture.AccelUp();
                            accelerate = false;
                        }
                        if (brake && brakeTexture.HitTest(thetouch.position))
                        {
                            _controllerTexture.BreakUp();
                            brake = false;
                        }
                    }
                }

                if (Input.touchCount == 0)
                {
                    if (accelerate)
                    {
                        _controllerTexture.AccelUp();
                    }
                    if (brake)
                    {
                        _controllerTexture.BreakUp();
                    }
                    accelerate = false;
                    brake = false;
                }
            }
            else //Keyboard Control
            {
                //right controll
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    // GetKeyDown and GetKeyUp fire only on the frame of the change, so right stays
                    // true between them.
                    right = true;

                }
                else if (Input.GetKeyUp(KeyCode.RightArrow))
                {
                    right = false;
                    relesedkeyName = "right";
                }

                //left control
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    left = true;

                }
                else if (Input.GetKeyUp(KeyCode.LeftArrow))
                {
                    left = false;
                 
                }
                //acceleration control
                if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKey(KeyCode.Joystick1Button2))
                {
                    // The joystick button is read with GetKey, so this branch runs every frame it
                    // is held; the guard keeps AccelDown to one call per press.
                    if (!accelerate)
                    {
                        _controllerTexture.AccelDown();
                    }
                    accelerate = true;

                }
                else if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.Joystick1Button2))
                {
                    if (accelerate)
                    {
                        _controllerTexture.AccelUp();
                    }
                    accelerate = false;
                  
               
                }

                // Braking mirrors acceleration, using the down arrow and joystick button 1.
                if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKey(KeyCode.Joystick1Button1))
                {
                    if (!brake)
                    {
                        _controllerTexture.BreakDown();
                    }
                    brake = true;

                }
                else if (Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.Joystick1Button1))
                {
                    if (brake)
                    {
                        _controllerTexture.BreakUp();
                    }
                    brake = false;
                   
                }

            }
            
            if (accelerate)
            {
                // Pitch comes from rear wheel spin: sqrMagnitude divided by speed, times twice the
                // frame time, plus 1, clamped to 0.5 to 1.8. For example, spin 40, speed 160 and
                // dt 0.02 give 1600/160 = 10, then 10 × 0.04 = 0.4, so pitch is 1.4.
                pitch = rearWheel.rigidbody.angularVelocity.sqrMagnitude / speed;
                pitch *= Time.deltaTime * 2;
                pitch = Mathf.Clamp(pitch + 1, 0.5f, 1.8f);
            }
            else
            {
                pitch = Mathf.Clamp(pitch - Time.deltaTime * 2, 0.5f, 1.8f);
            }


        }

        pitch = Mathf.Clamp(pitch - Time.deltaTime * 2, 0.5f, 1.8f);
    }

    /// <summary>
    /// Works in a fixed order. Speed effects and audio come first. Then, only if controllable, it
    /// wakes sleeping wheels and applies tilt, drive, speed limits and brakes. The ground raycast
    /// runs last, so its result serves the next step.
    /// </summary>
    void FixedUpdate()
    {


        // Above 10 on x the fire cap is 20 and the fast clip is chosen; otherwise the cap is 10
        // and the idle clip is chosen. Clips change only while AutoMaticMove is off, and playback
        // starts only if the source is stopped.
        if (bikeVelocity > 10f)
        {
            for (int i = 0; i < _fire.Length; i++)
            {
                _fire[i].maxParticles = 20;
            }

			// The comparison means the clip is reassigned only once per change of speed band.
			if(_bikeAudio.clip != GameManager._manager._bikeFast){
				if(!AutoMaticMove){
					_bikeAudio.clip=GameManager._manager._bikeFast;
			
					if(!_bikeAudio.isPlaying){
						_bikeAudio.Play();
					}
            	}
        	}
        }
        else
        {
            for (int i = 0; i < _fire.Length; i++)
            {
                _fire[i].maxParticles = 10;
            }

			if(_bikeAudio.clip != GameManager._manager._bikeIdle){
				if(!AutoMaticMove){
					_bikeAudio.clip=GameManager._manager._bikeIdle;
			
					if(!_bikeAudio.isPlaying){
						_bikeAudio.Play();
					}
            	}
        	}
        }
		
        if (isControllable)
        {
            // Because of the else-if, at most one wheel is woken per step.
            if (rearWheel.rigidbody.IsSleeping())
            {
                print("Wake rear up");
                rearWheel.rigidbody.WakeUp();
            }
            else if (frontWheel.rigidbody.IsSleeping())
            {
                print("Wake front up");
                frontWheel.rigidbody.WakeUp();
            }

            // Tilt sets body angular velocity directly about its forward axis, replacing any
            // existing spin rather than adding to it. Right tilt uses -1 rad/s on the ground and
            // -0.5 in the air, with a relative push of (-10, -100) or (-10, -200).
            if (right)
            {
                if (onGround)
                {
                    body.rigidbody.angularVelocity = body.transform.forward * -1f;
                    body.rigidbody.AddRelativeForce(-10f, -100f, 0f);
                   
                }
                else
                {
                    body.rigidbody.angularVelocity = body.transform.forward * -0.5f;
                    body.rigidbody.AddRelativeForce(-10f, -200f, 0f);
                }
                
            }
            // Runs after the right branch, so if both flags are set, left's angular velocity wins.
            if (left)
            {
                if (onGround)
                {
                    body.rigidbody.angularVelocity = body.transform.forward * 1f;
                    body.rigidbody.AddRelativeForce(10f, 100f, 0f);
                    
                }
                else
                {
                    body.rigidbody.angularVelocity = body.transform.forward * 0.5f;
                    body.rigidbody.AddRelativeForce(10f, 200f, 0f);
                }
                
            }
            //Accelerator
            if (accelerate)
            {

                // Above 18.5 on x, thrust still applies but x drops by 0.5 each step (20 becomes
                // 19.5), which acts as a soft top speed.
                if (body.rigidbody.velocity.x > 18.5f)
                {
                    body.rigidbody.velocity = new Vector3(body.rigidbody.velocity.x - 0.5f, body.rigidbody.velocity.y,
                        body.rigidbody.velocity.z);
                }
                if (onGround)
                {
                   
                    // Pushes along local x by direction × 10 and down local y by 800 on the
                    // ground, or by 400 in the air.
                    body.rigidbody.AddRelativeForce(direction * 10, -800f, 0f);
                }
                else
                {
                
                    body.rigidbody.AddRelativeForce(direction * 10, -400f, 0f);
                }
                // Each wheel gets an impulse torque of about -250 × step time about z for
                // direction 1; a 0.02 s step gives about -5.
                frontWheel.rigidbody.AddTorque(new Vector3(0, 0, direction * (-249.99998f * Time.deltaTime)), ForceMode.Impulse);
                rearWheel.rigidbody.AddTorque(new Vector3(0, 0, direction * (-249.99998f * Time.deltaTime)), ForceMode.Impulse);
            }
            //Brake when car is on control
            else if (!AutoMaticMove)
            {
                // With no throttle and auto-move off, an x speed beyond ±2 moves 0.1 toward zero
                // each step and the wheels freeze. Speeds between -2 and 2 are left alone. The
                // result is multiplied by direction, so this is a plain slow-down only while
                // direction is 1.
                if (body.rigidbody.velocity.x > 2)
                {
                    // The body is made non-kinematic before its velocity is written, so the
                    // physics step moves it.
                    if (body.rigidbody.isKinematic)
                    {
                        body.rigidbody.isKinematic = false;
                    }
                    body.rigidbody.velocity = new Vector3(direction * (body.rigidbody.velocity.x - 0.1f), body.rigidbody.velocity.y, body.rigidbody.velocity.z);

                    rearWheel.rigidbody.freezeRotation = true;
                    frontWheel.rigidbody.freezeRotation = true;
                }
                if (body.rigidbody.velocity.x < -2)
                {
                    body.rigidbody.velocity = new Vector3(direction * (body.rigidbody.velocity.x + 0.1f), body.rigidbody.velocity.y, body.rigidbody.velocity.z);
                    rearWheel.rigidbody.freezeRotation = true;
                    frontWheel.rigidbody.freezeRotation = true;
                }


            }

            // Auto-move holds x near 0 to 5: above 5 it loses 0.4 per step, and below 0 it gains 5
            // (-1 becomes 4). This also runs while accelerating, so throttle above 5 is pulled
            // back every step.
            if (AutoMaticMove)
            {
                if (body.rigidbody.velocity.x > 5)
                {
                    body.rigidbody.velocity = new Vector3(direction * (body.rigidbody.velocity.x - .4f), body.rigidbody.velocity.y, body.rigidbody.velocity.z);

                    rearWheel.rigidbody.freezeRotation = true;
                    frontWheel.rigidbody.freezeRotation = true;
                }
                else if (body.rigidbody.velocity.x < 0)
                {
                    body.rigidbody.velocity = new Vector3(direction * (body.rigidbody.velocity.x + 5f), body.rigidbody.velocity.y, body.rigidbody.velocity.z);

                    rearWheel.rigidbody.freezeRotation = true;
                    frontWheel.rigidbody.freezeRotation = true;
                }
            }
			
            //Brakes
            if (brake && onGround)
            {
                // Brakes act only when the previous step's raycast found ground. Normal braking
                // moves x 0.4 toward zero each step and freezes wheel spin; x between -0.1 and 0
                // is left unchanged.
                if (!canNotStop)
                {
                    if (body.rigidbody.velocity.x > 0)
                    {
                        body.rigidbody.velocity = new Vector3(direction * (body.rigidbody.velocity.x - .4f), body.rigidbody.velocity.y, body.rigidbody.velocity.z);

                        rearWheel.rigidbody.freezeRotation = true;
                        frontWheel.rigidbody.freezeRotation = true;
                    }
                    else if (body.rigidbody.velocity.x < -0.1)
                    {
                        body.rigidbody.velocity = new Vector3(direction * (body.rigidbody.velocity.x + .4f), body.rigidbody.velocity.y, body.rigidbody.velocity.z);
                        rearWheel.rigidbody.freezeRotation = true;
                        frontWheel.rigidbody.freezeRotation = true;
                    }

                }
                else
                {
                    // With canNotStop, braking at 10 or below sets accelerate instead, and it
                    // stays set until Update's input code clears it.
                    if (body.rigidbody.velocity.x > 10)
                    {
                        body.rigidbody.velocity = new Vector3(direction*(body.rigidbody.velocity.x - .4f), body.rigidbody.velocity.y,
                            body.rigidbody.velocity.z);

                        rearWheel.rigidbody.freezeRotation = true;
                        frontWheel.rigidbody.freezeRotation = true;
                    }
                    else
                        accelerate = true;
                }
            }
            else
            {
                // Wheel freezing lasts only while braking on the ground. Freezes set earlier in
                // this step by the other branches are cleared here.
                rearWheel.rigidbody.freezeRotation = false;
                frontWheel.rigidbody.freezeRotation = false;
                frontWheel.rigidbody.isKinematic = false;
            }

            //bool to detect if on ground
            if (Physics.Raycast(rearWheel.position, -body.transform.up, out hit, rearWheel.collider.bounds.extents.y+0.2f))
            {


                // The ray runs down the body's local up from the rear wheel centre, reaching the
                // wheel's half height plus 0.2. A hit sets onGround for the next step.
                if (hit.collider != null)
                {
                    onGround = true;
                }
                else
                {
                    onGround = false;

                }


                inAir = false;
            }
            else
            {
                // No hit within that reach means the bike is airborne.
                onGround = false;
                inAir = true;
            }
        }
    }
}
