/*
 * Turns mouse and single-touch gestures into fighting moves on the attached Animator. Each frame,
 * Update reads the mouse path, and it reads the touch path only while Is_Swipe and Is_CanSwipe
 * both hold. On release, the drag from the press point is classified as a tap or one of eight
 * swipe directions, and the screen half picks the side. The chosen move method sets the right/left
 * flags, turns the object to yaw 90 or 243, and sets an Animator bool; in most cases it also
 * starts SetSwipe, which holds Is_CanSwipe false for InputDelay seconds. The bools are cleared
 * later by the *False methods, which either the move itself or Update schedules once the Animator
 * reaches the matching state.
 */
using UnityEngine;
using System.Collections;

public class Swipe_Controller : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; with several instances in a scene, the one whose Awake runs last is stored.
    /// </summary>
    public static Swipe_Controller myScript;

    private Vector2 firstPressPos;
    private Vector2 secondPressPos;
    private Vector2 currentSwipe;
    /// <summary>
    /// Minimum drag length in screen pixels; both input paths compare currentSwipe.magnitude
    /// against it before choosing any swipe.
    /// </summary>
    private float SwipeLength = 100f;

    public Touchpad Touch_Pad;
    public Swipe Swipe_Direction;
    public Tap Tap_Status;

    public bool Is_Swipe = false;
    public bool Is_CanSwipe;
    /// <summary>
    /// Set on press and checked on release, so a release whose press was never seen (for example,
    /// pressed while timeScale was 0) classifies nothing.
    /// </summary>
    private bool IsSwiped = false;
    private int _nextPunch = 0;
    /// <summary>
    /// Number of SetSwipe coroutines still inside their delay; Is_CanSwipe is restored only when
    /// this drops back to 0.
    /// </summary>
    private int _swipeLocks = 0;
    float start_time = 0; //time at which the swipe gesture start  
    float end_time = 0; // time at which the swipe gesture ends  
    /// <summary>
    /// Holds start minus end, so it is zero or negative; the tap test in Swipe_Touch depends on
    /// that sign.
    /// </summary>
    float TouchTime = 0;
    float temptouchtime = 0;
    /// <summary>
    /// Seconds that each SetSwipe run keeps Is_CanSwipe false after a move.
    /// </summary>
    public float InputDelay;

    /// <summary>
    /// Mirror the side of the last move; each move method sets one of these true and the other
    /// false.
    /// </summary>
    public bool right;
    public bool left;

    public ParticleSystem rightEffect;
    public ParticleSystem leftEffect;
    public ParticleSystem legEffect;

    public GameObject particles;
    public GameObject handPosRight;
    public GameObject handPosLeft;
    public GameObject legPos;

	void Awake () {
        myScript = this;        
	}
	
	// Update is called once per frame
    void Update()
    {
        // Mouse and touch input and the flag resets below stop while Time.timeScale is 0.
        if (Time.timeScale == 0)
            return;

        Swipe_Mouse();
            
        // Touch gestures are read only while Is_Swipe is on and no SetSwipe lock is pending; the
        // mouse path above has no such gate.
        if (Is_Swipe && Is_CanSwipe)
        {
            Swipe_Touch(); // Activate on Device  

            
        }
        // These checks look at layer 0 every frame, so each frame spent in a state schedules one
        // more delayed reset; the bool is first cleared 0.5 s (1 s for downkick) after the state
        // is first seen. The else-if chain handles only the current state's bool.
        if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("punch"))
        {
            Invoke("PunchFalse", 0.5f);

        }
        else if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("punchl"))
        {
            Invoke("PunchlFalse", 0.5f);
        }
        else if (GetComponent < Animator>().GetCurrentAnimatorStateInfo(0).IsName("downkick"))
        {
            Invoke("DownKickFalse", 1f);
        }
        else if (GetComponent < Animator>().GetCurrentAnimatorStateInfo(0).IsName("hitstomach"))
        {
            Invoke("HitStomachFalse", 0.5f);
        }
        else if (GetComponent < Animator>().GetCurrentAnimatorStateInfo(0).IsName("hook"))
        {
            Invoke("HookFalse", 0.5f);
        }
        else if (GetComponent < Animator>().GetCurrentAnimatorStateInfo(0).IsName("kickRight"))
        {
            Invoke("KickFalse", 0.5f);
        }
    }

    // ------------------------------------------ TOUCH INPUT ------------------------------------------ //

    // PRESS LEFT BUTTON
    public void TouchPad_Left()
    {
        // DefaultState clears Touch_Pad after every classified gesture, so this value lasts only
        // until the next tap or swipe.
        Touch_Pad = Touchpad.Left;
    }

    // PRESS RIGHT BUTTON
    public void TouchPad_Right()
    {
        Touch_Pad = Touchpad.Right;
    }


    /// <summary>
    /// Every classification branch calls this right after setting Swipe_Direction or Tap_Status, so
    /// once a gesture is handled all three fields read None.
    /// </summary>
    public void DefaultState()
    {
        Swipe_Direction = Swipe.None;
        Touch_Pad = Touchpad.None;
        Tap_Status = Tap.None;
    }

    // ------------------------------------------ SWIPE ON EDITOR ------------------------------------------ //
    // Detecting Swipe Gesture
    public void Swipe_Mouse()
    {

        // GetMouseButtonDown is true for one frame only, so the start point is the exact press
        // position.
        if (Input.GetMouseButtonDown(0))
        {
            currentSwipe = Vector2.zero;
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            IsSwiped = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (IsSwiped)
            {
                secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

                // A move of more than SwipeLength (100 pixels, as the touch branches need on an
                // axis) is a swipe; a shorter one reaches the tap branch.
                if (currentSwipe.magnitude > SwipeLength)
                {
                    // After normalizing, the tests use unit-vector components. A drag of (150, 20)
                    // has length about 151, normalizes to about (0.99, 0.13) and lands in the
                    // Right branch. A drag of (80, 80) has length 113, normalizes to (0.71, 0.71)
                    // and becomes a right-up corner.
                    currentSwipe.Normalize();

                    // Up and Down need x within ±0.5, about 30 degrees either side of vertical.
                    // The screen half where the button is released picks the right or left
                    // variant; exactly at Screen.width / 2 (integer division), neither is called,
                    // though Swipe_Direction is still set.
                    if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
                    {
                        // Swipe Up
                        if (Input.mousePosition.x > Screen.width / 2)
                        {
                            Swipe_RightUp();
                        }
                        if (Input.mousePosition.x < Screen.width / 2)
                        {
                            Swipe_LeftUp();
                        }
                        

                        Swipe_Direction = Swipe.Up;
                        DefaultState();
                    }
                    else if (currentSwipe.y < 0 && currentSwipe.x > -0.5 && currentSwipe.x < 0.5f)
                    {
                        // Swipe Down
                        if (Input.mousePosition.x > Screen.width / 2)
                        {
                            Swipe_RightDown();
                        }
                        if (Input.mousePosition.x < Screen.width / 2)
                        {
                            Swipe_LeftDown();
                        }
                        Swipe_Direction = Swipe.Down;
                        DefaultState();
                    }
                    else if (currentSwipe.y > 0.5f && currentSwipe.x > 0.5f)
                    {
                        //Swipe Right Up
                        Swipe_Right_UpCorner();
                        Swipe_Direction = Swipe.Up;
                        DefaultState();
                    }
                    else if (currentSwipe.y > 0.5f && currentSwipe.x < -0.5f)
                    {
                        //Swipe Left Up
                        Swipe_Left_UpCorner();
                        Swipe_Direction = Swipe.Up;
                        DefaultState();
                    }
                    else if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
                    {
                        // Swipe Left
                        Swipe_Left();
                        Swipe_Direction = Swipe.Left;
                        DefaultState();
                    }
                    else if (currentSwipe.x > 0.5f && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
                    {
                        //Swipe Right
                        Swipe_Right();
                        Swipe_Direction = Swipe.Right;
                        DefaultState();
                    }

                    // These two corner tests are separate ifs outside the chain above, but their
                    // ranges (y below -0.5 with x beyond ±0.5) overlap none of the earlier
                    // branches, so at most one move fires.
                    if (currentSwipe.y < -0.5f && currentSwipe.x > 0.5f)
                    {
                        //Swipe Right Down
                        Swipe_Right_DownCorner();
                        Swipe_Direction = Swipe.Down;
                        DefaultState();
                    }

                    if (currentSwipe.y < -0.5f && currentSwipe.x < -0.5f)
                    {
                        // Swipe Left Down
                        Swipe_Left_DownCorner();
                        Swipe_Direction = Swipe.Down;
                        DefaultState();
                    }

                }
                else
                {
                    // A short drag counts as a tap whatever its duration, unlike in Swipe_Touch;
                    // the screen half of the release point picks Punch_R or Punch_L.
                    if (Input.mousePosition.x > Screen.width / 2)
                    {
                        Punch_R();
                    }
                    if (Input.mousePosition.x < Screen.width / 2)
                    {
                        Punch_L();
                    }

                    Tap_Status = Tap.TapOn;
                    Swipe_Direction = Swipe.None;
                    DefaultState();
                }
            }
            // Cleared on every release, so the next gesture needs a new press.
            IsSwiped = false;
        }
    }
    


    // ------------------------------------------ SWIPE ON DEVICE ------------------------------------------ //
    public void Swipe_Touch()
    {
        if (Input.touches.Length > 0)
        {
            // Only the first touch is read; other fingers are ignored.
            Touch t = Input.GetTouch(0);
            if (t.phase == TouchPhase.Began)
            {
                currentSwipe = Vector2.zero;
                firstPressPos = new Vector2(t.position.x, t.position.y);
                // realtimeSinceStartup is unaffected by timeScale, so the measured duration is
                // wall-clock time.
                start_time = Time.realtimeSinceStartup;
                IsSwiped = true;
            }

            if (t.phase == TouchPhase.Ended   )
            {
                if (IsSwiped)
                {
                    end_time = Time.realtimeSinceStartup;
                    TouchTime = start_time - end_time;
                    secondPressPos = new Vector2(t.position.x, t.position.y);
                    // Here the components are tested raw in pixels, not normalized, and each axis
                    // must pass 100 to count. A drag of (80, 80) has length 113 and passes the
                    // magnitude test, yet matches no branch, so no move fires and the else-if tap
                    // branch is skipped too.
                    currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

                    // Check ke Swipe nya   
                    if (currentSwipe.magnitude > SwipeLength)
                    {
                        // As in Swipe_Mouse, the right/left variant follows Input.mousePosition,
                        // not t.position.
                        if (currentSwipe.y > 100 && currentSwipe.x > -100f && currentSwipe.x < 100f)
                        {
                            // Swipe Up
                            if (Input.mousePosition.x > Screen.width / 2)
                            {
                                Swipe_RightUp();
                            }
                            if (Input.mousePosition.x < Screen.width / 2)
                            {
                                Swipe_LeftUp();
                            }
                            Swipe_Direction = Swipe.Up;
                            DefaultState();

                        }
                        else if (currentSwipe.y < -100 && currentSwipe.x > -100f && currentSwipe.x < 100f)
                        {
                            // Swipe Down
                            if (Input.mousePosition.x > Screen.width / 2)
                            {
                                Swipe_RightDown();
                            }
                            if (Input.mousePosition.x < Screen.width / 2)
                            {
                                Swipe_LeftDown();
                            }
                            Swipe_Direction = Swipe.Down;
                            DefaultState();
                        }
                        else if (currentSwipe.x < -100f && currentSwipe.y > -100f && currentSwipe.y < 100)
                        {
                            // Swipe Left
                            Swipe_Left();
                            Swipe_Direction = Swipe.Left;
                            DefaultState();
                        }
                        else if (currentSwipe.y > 100f && currentSwipe.x < -100f)
                        {
                            //Swipe Left Up
                            Swipe_Left_UpCorner();
                            Swipe_Direction = Swipe.Up;
                            DefaultState();
                        }
                        else if (currentSwipe.y < -100f && currentSwipe.x < -100f)
                        {
                            // Swipe Left Down
                            Swipe_Left_DownCorner();
                            Swipe_Direction = Swipe.Down;
                            DefaultState();
                        }
                        else if (currentSwipe.x > 100f && currentSwipe.y > -100f && currentSwipe.y < 100f)
                        {
                            // Swipe Right
                            Swipe_Right();
                            Swipe_Direction = Swipe.Right;
                            DefaultState();
                        }
                        else if (currentSwipe.y > 100f && currentSwipe.x > 100f)
                        {
                            //Swipe Right Up
                            Swipe_Right_UpCorner();
                            Swipe_Direction = Swipe.Up;
                            DefaultState();
                        }
                        else if (currentSwipe.y < -100f && currentSwipe.x > 100f)
                        {
                            //Swipe Right Down
                            Swipe_Right_DownCorner();
                            Swipe_Direction = Swipe.Down;
                            DefaultState();
                        }
                    }
                    // With the negative duration above, this passes when the touch lasted at most
                    // 0.15 s, e.g. -0.10 is a tap and -0.20 is not. A touch that moved more than
                    // SwipeLength is a swipe only, never a tap as well.
                    else if (TouchTime >= -0.15f)
                    {
                        if (Input.mousePosition.x > Screen.width / 2)
                        {
                            Punch_R();
                        }
                        if (Input.mousePosition.x < Screen.width / 2)
                        {
                            Punch_L();
                        }
                        // Tap Touch 
                        Tap_Status = Tap.TapOn;
                        Swipe_Direction = Swipe.None;
                        DefaultState();
                    }
                    // Reset only inside this block, after either outcome of the release.
                    IsSwiped = false;
                }
            }
        }
    }

    /// <summary>
    /// Locks touch input for InputDelay seconds. Several running copies can overlap, and the flag
    /// goes back to true when the last of them ends.
    /// </summary>
    IEnumerator SetSwipe()
    {
       
            
            // The lock is taken only when this first wait resumes, not in the frame that started
            // the coroutine.
            yield return new WaitForSeconds(0);
            Is_CanSwipe = false;
            _swipeLocks++;
            yield return new WaitForSeconds(InputDelay);
            _swipeLocks--;
            if (_swipeLocks == 0)
                Is_CanSwipe = true;
        

        
    }

    /// <summary>
    /// Faces yaw 90 and, unlike Punch_L and the swipe moves, starts no SetSwipe lock.
    /// </summary>
    public void Punch_R()
    {
        right = true;
        left = false;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        
        // _nextPunch alternates between 0 and 1, so repeated taps switch between the "punch" and
        // "punchl" animations whatever side is tapped.
        if (_nextPunch == 0)
        {
            GetComponent<Animator>().SetBool("punch", true);
            
            _nextPunch = 1;
        }
        else
        {
            GetComponent<Animator>().SetBool("punchl", true);
            
            _nextPunch = 0;
        }
    }

    /// <summary>
    /// Faces yaw 243 and locks touch input through SetSwipe. It shares _nextPunch with Punch_R, so
    /// the punch/punchl alternation carries across sides.
    /// </summary>
    public void Punch_L()
    {
        right = false;
        left = true;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);

        // The coroutine is started by its name string, so renaming SetSwipe breaks this and every
        // other StartCoroutine call without a compile error.
        StartCoroutine("SetSwipe");

        if (_nextPunch == 0)
        {
            GetComponent<Animator>().SetBool("punch", true);
            _nextPunch = 1;
        }
        else
        {
            _nextPunch = 0;
            GetComponent<Animator>().SetBool("punchl", true);
        }
        
    }
    /// <summary>
    /// Schedules KickFalse itself at 1.5 s, in addition to the 0.5 s resets that Update schedules
    /// once the Animator enters kickRight.
    /// </summary>
    public void Swipe_Right()
    {
        right = true;
        left = false;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");

        
        GetComponent<Animator>().SetBool("kickRight", true);
        Invoke("KickFalse",1.5f);
    }

    /// <summary>
    /// Up swipes on either side share the "hook" bool; only the right/left flags and facing differ.
    /// </summary>
    public void Swipe_RightUp()
    {
        right = true;
        left = false;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");
        
        GetComponent<Animator>().SetBool("hook", true);
    }

    public void Swipe_LeftUp()
    {
        right = false;
        left = true;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        StartCoroutine("SetSwipe");
        GetComponent<Animator>().SetBool("hook", true);
    }

    /// <summary>
    /// Down swipes on either side share the "hitstomach" bool, which Update clears 0.5 s after the
    /// state is seen.
    /// </summary>
    public void Swipe_RightDown()
    {
        right = true;
        left = false;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");

        GetComponent<Animator>().SetBool("hitstomach", true);
    }

    public void Swipe_LeftDown()
    {
        right = false;
        left = true;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        StartCoroutine("SetSwipe");

        GetComponent<Animator>().SetBool("hitstomach", true);
    }

    /// <summary>
    /// Uses the same kickRight bool as Swipe_Right but schedules no KickFalse of its own; the reset
    /// comes only from Update.
    /// </summary>
    public void Swipe_Left()
    {
        right = false;
        left = true;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        StartCoroutine("SetSwipe");
        GetComponent<Animator>().SetBool("kickRight", true);

    }
    /// <summary>
    /// Sets the downkick bool, which Update clears 1 s after the Animator enters that state.
    /// </summary>
    public void Swipe_Left_DownCorner()
    {
        right = false;
        left = true;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        StartCoroutine("SetSwipe");
        GetComponent<Animator>().SetBool("downkick", true);
    }

    public void Swipe_Left_UpCorner()
    {
        right = false;
        left = true;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        GetComponent<Animator>().SetBool("kickRight", true);
        StartCoroutine("SetSwipe");
    }

    public void Swipe_Right_DownCorner()
    {
        right = true;
        left = false;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");
        GetComponent<Animator>().SetBool("downkick", true);
    }

    public void Swipe_Right_UpCorner()
    {
        right = true;
        left = false;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");
        GetComponent<Animator>().SetBool("kickRight", true);
        Invoke("KickFalse", 1.5f);
        // SetSwipe is started twice here, so _swipeLocks rises by 2; both copies must finish,
        // about InputDelay later, before Is_CanSwipe turns true again.
        StartCoroutine("SetSwipe");


    }







    //TIMER
    public void PunchFalse()
    {
        // Each *False method clears one Animator bool. They are reached by name through Invoke, so
        // renaming one breaks its Invoke strings silently.
        GetComponent<Animator>().SetBool("punch", false);
    }
    public void PunchlFalse()
    {
        GetComponent<Animator>().SetBool("punchl", false);

    }
    public void KickFalse()
    {
        GetComponent<Animator>().SetBool("kickRight", false);
    }
    public void HookFalse()
    {
        GetComponent<Animator>().SetBool("hook", false);

    }
    public void DownKickFalse()
    {
        GetComponent<Animator>().SetBool("downkick", false);

    }
    public void HitStomachFalse()
    {
        GetComponent<Animator>().SetBool("hitstomach", false);
    }
    /// <summary>
    /// Each *EffectTrue method spawns a new copy of the particles prefab at its marker's position
    /// and rotation; the copies are neither tracked nor destroyed here.
    /// </summary>
    public void RightEffectTrue()
    {
        Instantiate(particles, handPosRight.transform.position, handPosRight.transform.rotation);
        
    }

    public void LeftEffectTrue()
    {
        Instantiate(particles, handPosLeft.transform.position, handPosLeft.transform.rotation);
       
    }

    public void LeftEffectFalse()
    {
        // Deactivates the leftEffect object, not any copy made by LeftEffectTrue.
        leftEffect.gameObject.SetActive(false);
    }

    public void LegEffectTrue()
    {
        Instantiate(particles, legPos.transform.position, legPos.transform.rotation);
        
    }

    public void LegEffectFalse()
    {
        // Deactivates the legEffect object, not any copy made by LegEffectTrue.
        legEffect.gameObject.SetActive(false);
    }
}
