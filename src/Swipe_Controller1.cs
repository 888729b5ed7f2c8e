/*
 * Runs a twelve-step gesture tutorial for a fighter. Update reads mouse input every frame, and
 * touch input only while Is_Swipe and Is_CanSwipe are both set. Each release is classed as a tap
 * or as a swipe in one of eight directions, and an attack method runs only when tut_textCount is
 * on that gesture's step. Each attack turns the character to yaw 90 (right) or 243 (left), sets an
 * Animator bool, advances tut_textCount and schedules Tutorial_Display. Update clears each bool
 * once the Animator reaches the matching state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Swipe_Controller1 : MonoBehaviour
{
    /// <summary>
    /// Set to the most recently awoken instance, so other code can reach it through a static
    /// handle.
    /// </summary>
    public static Swipe_Controller1 myScript;

    #region Private
    /// <summary>
    /// Screen position where the current press began. The mouse and touch paths share it, along
    /// with secondPressPos, currentSwipe and IsSwiped.
    /// </summary>
    Vector2 firstPressPos;
    Vector2 secondPressPos;
    /// <summary>
    /// Release position minus press position. The mouse path normalizes it before classifying it;
    /// the touch path keeps it in pixels.
    /// </summary>
    Vector2 currentSwipe;
    /// <summary>
    /// A move of more than 100 pixels, as the touch branches need on an axis, is a swipe; a
    /// shorter one is a tap.
    /// </summary>
    float SwipeLength = 100f;
    #endregion

    #region Public
    public Touchpad Touch_Pad;
    public Swipe Swipe_Direction;
    public Tap Tap_Status;
    /// <summary>
    /// Gates Swipe_Touch in Update together with Is_CanSwipe; mouse input ignores both.
    /// </summary>
    public bool Is_Swipe;
    /// <summary>
    /// SetSwipe turns this off for InputDelay seconds and then back on.
    /// </summary>
    public bool Is_CanSwipe;
    /// <summary>
    /// Set on press and cleared on release, so a release counts only after a press has been seen.
    /// </summary>
    bool IsSwiped;
    /// <summary>
    /// Alternates between 0 and 1 so that successive punches switch between the punch and punchl
    /// bools.
    /// </summary>
    int _nextPunch;
    float start_time;
    float end_time;
    /// <summary>
    /// Start time minus end time, so it is zero or negative; e.g. a touch held for 0.1 seconds
    /// gives -0.1.
    /// </summary>
    float TouchTime;
    float temptouchtime;
    /// <summary>
    /// Seconds that SetSwipe keeps Is_CanSwipe false.
    /// </summary>
    public float InputDelay;
    /// <summary>
    /// Side the character last attacked toward. Each attack method sets one of right and left to
    /// true and the other to false.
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
    /// <summary>
    /// Indexed by tut_textCount, so it needs an entry at each index the tutorial reaches (0 to 11),
    /// or Tutorial_Display throws.
    /// </summary>
    public GameObject[] tutorial_ui;
    /// <summary>
    /// Current tutorial step. The gestures go in this order: 0 tap on right half, 1 swipe right, 2
    /// swipe up on right half, 3 swipe down on right half, 4 up-right diagonal, 5 down-right
    /// diagonal, 6 tap on left half, 7 swipe left, 8 swipe up on left half, 9 swipe down on left
    /// half, 10 up-left diagonal, 11 down-left diagonal. The last one leaves it at 11.
    /// </summary>
    public int tut_textCount = 0;
    #endregion

    #region Awake
    void Awake()
    {
        myScript = this;
    }
    #endregion

    #region Start
    public void Start()
    {
        // Shows the step-0 tutorial entry after 1.5 seconds.
        Invoke("Tutorial_Display", 1.5f);

    }
    #endregion
    void Update()
    {
        // Mouse and touch input stop while timeScale is 0.
        if (Time.timeScale == 0)
        {
            return;
        }
        Swipe_Mouse();
        if (Is_Swipe && Is_CanSwipe)
            Swipe_Touch();

        // While layer 0 stays in one of these states, every frame schedules another call to the
        // matching reset. The bool set by an attack is therefore cleared about 0.5 seconds (1
        // second for downkick) after the state is reached.
        if (this.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("punch"))
        {
            Invoke("PunchFalse", 0.5f);
        }
        else if (this.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("punchl"))
        {
            Invoke("PunchlFalse", 0.5f);
        }
        else if (this.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("downkick"))
        {
            Invoke("DownKickFalse", 1f);
        }
        else if (this.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hitstomach"))
        {
            Invoke("HitStomachFalse", 0.5f);
        }
        else if (this.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hook"))
        {
            Invoke("HookFalse", 0.5f);
        }
        else if (this.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("kickRight"))
        {
            Invoke("KickFalse", 0.5f);
        }
    }

    #region TouchPad == Left , Right , None
    public void TouchPad_Left()
    {
        Touch_Pad = Touchpad.Left;
    }
    public void TouchPad_Right()
    {
        Touch_Pad = Touchpad.Right;
    }
    #endregion

    #region DefaultState = None
    /// <summary>
    /// The classifier calls this right after setting Swipe_Direction or Tap_Status, so all three
    /// fields read None once a release has been handled.
    /// </summary>
    public void DefaultState()
    {
        Swipe_Direction = Swipe.None;
        Touch_Pad = Touchpad.None;
        Tap_Status = Tap.None;
    }
    #endregion

    #region Mouse Input
    public void Swipe_Mouse()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Clears the previous swipe and records where this press started.
            currentSwipe = Vector2.zero;
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            IsSwiped = true;
        }

        if (Input.GetMouseButtonUp(0) && IsSwiped == true)
        {
            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

            // A press and release within SwipeLength of each other fall through to the tap
            // branch.
            if (currentSwipe.magnitude > SwipeLength)
            {
                // After normalizing, the thresholds act as angles. |x| < 0.5 with y > 0 means
                // within 30 degrees of straight up, and both components beyond 0.5 means 30 to 60
                // degrees off the axes. E.g. a drag of (150, 150) becomes (0.707, 0.707) and takes
                // the up-right branch.
                currentSwipe.Normalize();

                if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
                {
                    // Up and down swipes choose a side by comparing the pointer's x at release
                    // with half the screen width (integer division). A release exactly on that
                    // line calls neither method.
                    if (Input.mousePosition.x > Screen.width / 2 && tut_textCount == 2)
                    {
                        Swipe_RightUp();
                    }
                    if (Input.mousePosition.x < Screen.width / 2 && tut_textCount == 8)
                    {
                        Swipe_LeftUp();
                    }

                    Swipe_Direction = Swipe.Up;
                    DefaultState();
                }
                else if (currentSwipe.y < 0 && currentSwipe.x > -0.5 && currentSwipe.x < 0.5f)
                {
                    if (Input.mousePosition.x > Screen.width / 2 && tut_textCount == 3)
                    {
                        Swipe_RightDown();
                    }
                    if (Input.mousePosition.x < Screen.width / 2 && tut_textCount == 9)
                    {
                        Swipe_LeftDown();
                    }

                    Swipe_Direction = Swipe.Down;
                    DefaultState();
                }
                else if (currentSwipe.y > 0.5f && currentSwipe.x > 0.5f)
                {
                    if (tut_textCount == 4)
                    {
                        Swipe_Right_UpCorner();
                    }

                    Swipe_Direction = Swipe.Up;
                    DefaultState();
                }
                else if (currentSwipe.y > 0.5f && currentSwipe.x < -0.5f)
                {
                    if (tut_textCount == 10)
                    {
                        Swipe_Left_UpCorner();
                    }

                    Swipe_Direction = Swipe.Up;
                    DefaultState();
                }
                else if (currentSwipe.x < 0 && currentSwipe.y > -0.5 && currentSwipe.y < 0.5f)
                {
                    if (tut_textCount == 7)
                    {
                        Swipe_Left();
                    }

                    Swipe_Direction = Swipe.Left;
                    DefaultState();
                }
                else if (currentSwipe.x > 0.5f && currentSwipe.y > -0.5 && currentSwipe.y < 0.5f)
                {
                    if (tut_textCount == 1)
                    {
                        Swipe_Right();
                    }

                    Swipe_Direction = Swipe.Right;
                    DefaultState();
                }

                // These two are separate ifs, not part of the else chain. A vector that passes
                // either one fails every branch above, so at most one branch runs per release. A
                // vector lying exactly on a boundary, such as x = 0.5, matches none.
                if (currentSwipe.y < -0.5f && currentSwipe.x > 0.5f)
                {
                    if (tut_textCount == 5)
                    {
                        Swipe_Right_DownCorner();
                    }

                    Swipe_Direction = Swipe.Down;
                    DefaultState();
                }
                if (currentSwipe.y < -0.5f && currentSwipe.x < -0.5f)
                {
                    if (tut_textCount == 11)
                    {
                        Swipe_Left_DownCorner();
                    }

                    Swipe_Direction = Swipe.Down;
                    DefaultState();
                }
            }
            else
            {
                // A tap on the right half punches at step 0; a tap on the left half punches at
                // step 6.
                if (Input.mousePosition.x > Screen.width / 2 && tut_textCount == 0)
                {
                    Punch_R();
                }
                if (Input.mousePosition.x < Screen.width / 2 && tut_textCount == 6)
                {
                    Punch_L();
                }

                Tap_Status = Tap.TapOn;
                Swipe_Direction = Swipe.None;
                DefaultState();
            }

            // Cleared so that another release without a new press is ignored.
            IsSwiped = false;
        }
    }
    #endregion

    #region Touch Input
    public void Swipe_Touch()
    {
        if (Input.touches.Length > 0)
        {
            // Only the first touch is tracked; other fingers are ignored.
            Touch t = Input.GetTouch(0);

            if (t.phase == TouchPhase.Began)
            {
                currentSwipe = Vector2.zero;
                firstPressPos = new Vector2(t.position.x, t.position.y);
                // Uses the unscaled real-time clock, so TouchTime measures real seconds.
                start_time = Time.realtimeSinceStartup;
                IsSwiped = true;
            }

            if (t.phase == TouchPhase.Ended && IsSwiped == true)
            {
                end_time = Time.realtimeSinceStartup;
                TouchTime = start_time - end_time;

                secondPressPos = new Vector2(t.position.x, t.position.y);

                // Kept in pixels, so the branches below test each component against 100. E.g. (80,
                // 150) is up and (120, 60) is right. (90, 90) is longer than SwipeLength but has
                // no component past 100, so it matches no branch and nothing fires.
                currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);


                if (currentSwipe.magnitude > SwipeLength)
                {
                    if (currentSwipe.y > 100 && currentSwipe.x > -100f && currentSwipe.x < 100f)
                    {
                        // The side is taken from Input.mousePosition, as in the mouse path, not
                        // from t.position.
                        if (Input.mousePosition.x > Screen.width / 2 && tut_textCount == 2)
                        {
                            Swipe_RightUp();
                        }
                        if (Input.mousePosition.x < Screen.width / 2 && tut_textCount == 8)
                        {
                            Swipe_LeftUp();
                        }
                        Swipe_Direction = Swipe.Up;
                        DefaultState();
                    }
                    else if (currentSwipe.y < -100f && currentSwipe.x > -100 && currentSwipe.x < 100f)
                    {
                        if (Input.mousePosition.x > Screen.width / 2 && tut_textCount == 3)
                        {
                            Swipe_RightDown();
                        }
                        if (Input.mousePosition.x < Screen.width / 2 && tut_textCount == 9)
                        {
                            Swipe_LeftDown();
                        }

                        Swipe_Direction = Swipe.Down;
                        DefaultState();
                    }
                    else if (currentSwipe.x < -100f && currentSwipe.y > -100f && currentSwipe.y < 100f)
                    {
                        if (tut_textCount == 7)
                        {
                            Swipe_Left();
                        }

                        Swipe_Direction = Swipe.Left;
                        DefaultState();
                    }
                    else if (currentSwipe.y > 100 && currentSwipe.x < -100)
                    {
                        if (tut_textCount == 10)
                        {
                            Swipe_Left_UpCorner();
                        }

                        Swipe_Direction = Swipe.Up;
                        DefaultState();
                    }

                    else if (currentSwipe.y < -100 && currentSwipe.x < -100)
                    {
                        if (tut_textCount == 11)
                        {
                            Swipe_Left_DownCorner();
                        }

                        Swipe_Direction = Swipe.Down;
                        DefaultState();
                    }

                    else if (currentSwipe.x > 100f && currentSwipe.y > -100f && currentSwipe.y < 100f)
                    {
                        if (tut_textCount == 1)
                        {
                            Swipe_Right();
                        }

                        Swipe_Direction = Swipe.Right;
                        DefaultState();
                    }

                    else if (currentSwipe.y > 100 && currentSwipe.x > 100)
                    {
                        if (tut_textCount == 4)
                        {
                            Swipe_Right_UpCorner();
                        }

                        Swipe_Direction = Swipe.Up;
                        DefaultState();
                    }


                    else if (currentSwipe.y < -100 && currentSwipe.x > 100)
                    {
                        if (tut_textCount == 5)
                        {
                            Swipe_Right_DownCorner();
                        }

                        Swipe_Direction = Swipe.Down;
                        DefaultState();
                    }
                }
                // Runs instead of the swipe branches: a release within 0.15 seconds that moved no
                // more than SwipeLength counts as a tap.
                else if (TouchTime >= -0.15f)
                {
                    if (Input.mousePosition.x > Screen.width / 2 && tut_textCount == 0)
                    {
                        Punch_R();
                    }
                    if (Input.mousePosition.x < Screen.width / 2 && tut_textCount == 6)
                    {
                        Punch_L();
                    }

                    Tap_Status = Tap.TapOn;
                    Swipe_Direction = Swipe.None;
                    DefaultState();
                }

                // Cleared so that a later Ended phase without a new Began phase is ignored.
                IsSwiped = false;
            }
        }
    }
    #endregion


    #region SetSwipe = false
    IEnumerator SetSwipe()
    {
        // The first wait puts off the lock until a later frame. After that, touch input stays off
        // for InputDelay seconds while mouse input keeps working.
        yield return new WaitForSeconds(0);
        Is_CanSwipe = false;
        yield return new WaitForSeconds(InputDelay);
        Is_CanSwipe = true;
    }
    #endregion


    /// <summary>
    /// Moves step 0 to 1 and faces yaw 90. The first call sets punch and sets _nextPunch to 1; the
    /// next call sets punchl. Unlike the other attacks, it does not start SetSwipe.
    /// </summary>
    public void Punch_R()
    {
        right = true;
        left = false;
        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        if (_nextPunch == 0)
        {
            this.GetComponent<Animator>().SetBool("punch", true);
            _nextPunch = 1;
        }
        else
        {
            this.GetComponent<Animator>().SetBool("punchl", true);
            _nextPunch = 0;
        }
        tut_textCount = 1;
        Invoke("Tutorial_Display", 1f);
    }
    /// <summary>
    /// Moves step 6 to 7, using the same alternation as Punch_R but facing yaw 243. _nextPunch is
    /// shared, so which bool is set depends on every punch before it, from either side.
    /// </summary>
    public void Punch_L()
    {

        right = false;

        left = true;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        StartCoroutine("SetSwipe");

        if (_nextPunch == 0)
        {
            this.GetComponent<Animator>().SetBool("punch", true);
            _nextPunch = 1;
        }
        else
        {
            _nextPunch = 0;
            this.GetComponent<Animator>().SetBool("punchl", true);
        }
        tut_textCount = 7;
        Invoke("Tutorial_Display", 1f);
    }
    /// <summary>
    /// Moves step 1 to 2. Besides Update's reset, it also schedules KickFalse 1.5 seconds out.
    /// </summary>
    public void Swipe_Right()
    {
        right = true;

        left = false;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");
        this.GetComponent<Animator>().SetBool("kickRight", true);
        Invoke("KickFalse", 1.5f);
        tut_textCount = 2;
        Invoke("Tutorial_Display", 1f);
    }

    /// <summary>
    /// Moves step 2 to 3 with a hook, facing right.
    /// </summary>
    public void Swipe_RightUp()
    {
        right = true;

        left = false;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");
        this.GetComponent<Animator>().SetBool("hook", true);
        tut_textCount = 3;
        Invoke("Tutorial_Display", 1f);
    }
    /// <summary>
    /// Moves step 8 to 9 with a hook, facing left.
    /// </summary>
    public void Swipe_LeftUp()
    {
        right = false;

        left = true;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        StartCoroutine("SetSwipe");
        this.GetComponent<Animator>().SetBool("hook", true);
        tut_textCount = 9;
        Invoke("Tutorial_Display", 1f);
    }

    /// <summary>
    /// Moves step 3 to 4.
    /// </summary>
    public void Swipe_RightDown()
    {
        right = true;

        left = false;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");
        this.GetComponent<Animator>().SetBool("hitstomach", true);
        tut_textCount = 4;
        Invoke("Tutorial_Display", 1f);
    }
    /// <summary>
    /// Moves step 9 to 10.
    /// </summary>
    public void Swipe_LeftDown()
    {
        right = false;

        left = true;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        StartCoroutine("SetSwipe");
        this.GetComponent<Animator>().SetBool("hitstomach", true);
        tut_textCount = 10;
        Invoke("Tutorial_Display", 1f);
    }

    /// <summary>
    /// Moves step 7 to 8, reusing the kickRight bool while facing left.
    /// </summary>
    public void Swipe_Left()
    {
        right = false;
        left = true;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        StartCoroutine("SetSwipe");
        this.GetComponent<Animator>().SetBool("kickRight", true);
        tut_textCount = 8;
        Invoke("Tutorial_Display", 1f);
    }

    /// <summary>
    /// The final step. It sets downkick facing left but leaves tut_textCount at 11 and schedules no
    /// tutorial update, so only this same gesture matches afterwards.
    /// </summary>
    public void Swipe_Left_DownCorner()
    {
        right = false;

        left = true;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        StartCoroutine("SetSwipe");
        this.GetComponent<Animator>().SetBool("downkick", true);
    }
    /// <summary>
    /// Moves step 10 to 11, setting kickRight while facing left.
    /// </summary>
    public void Swipe_Left_UpCorner()
    {
        right = false;

        left = true;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 243, transform.rotation.z);
        this.GetComponent<Animator>().SetBool("kickRight", true);
        StartCoroutine("SetSwipe");

        tut_textCount = 11;
        Invoke("Tutorial_Display", 1f);
    }
    /// <summary>
    /// Moves step 5 to 6.
    /// </summary>
    public void Swipe_Right_DownCorner()
    {
        right = true;

        left = false;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");
        this.GetComponent<Animator>().SetBool("downkick", true);
        tut_textCount = 6;
        Invoke("Tutorial_Display", 1f);
    }
    /// <summary>
    /// Moves step 4 to 5. Like Swipe_Right, it schedules KickFalse itself.
    /// </summary>
    public void Swipe_Right_UpCorner()
    {
        right = true;

        left = false;

        transform.rotation = Quaternion.Euler(transform.rotation.x, 90, transform.rotation.z);
        StartCoroutine("SetSwipe");
        this.GetComponent<Animator>().SetBool("kickRight", true);
        Invoke("KickFalse", 1.5f);

        tut_textCount = 5;
        Invoke("Tutorial_Display", 1f);
        StartCoroutine("SetSwipe");
    }


    /// <summary>
    /// These reset methods are reached by name through Invoke strings in Update and in the attacks,
    /// so renaming one means updating those strings too.
    /// </summary>
    public void PunchFalse()
    {
        this.GetComponent<Animator>().SetBool("punch", false);
    }

    public void PunchlFalse()
    {
        this.GetComponent<Animator>().SetBool("punchl", false);

    }
    public void KickFalse()
    {
        this.GetComponent<Animator>().SetBool("kickRight", false);
    }
    public void HookFalse()
    {
        this.GetComponent<Animator>().SetBool("hook", false);
    }
    public void DownKickFalse()
    {
        this.GetComponent<Animator>().SetBool("downkick", false);
    }
    public void HitStomachFalse()
    {
        this.GetComponent<Animator>().SetBool("hitstomach", false);
    }

    /// <summary>
    /// Spawns a copy of the particles prefab at the hand's current position and rotation. Nothing
    /// here tracks or destroys the copies.
    /// </summary>
    public void RightEffectTrue()
    {
        Instantiate(particles, handPosRight.transform.position, handPosRight.transform.rotation);
    }

    public void LeftEffectTrue()
    {
        Instantiate(particles, handPosLeft.transform.position, handPosLeft.transform.rotation);
    }

    /// <summary>
    /// Hides the assigned leftEffect object, not any copy spawned by the methods above.
    /// </summary>
    public void LeftEffectFalse()
    {
        leftEffect.gameObject.SetActive(false);
    }

    public void LegEffectTrue()
    {
        Instantiate(particles, legPos.transform.position, legPos.transform.rotation);
    }

    public void LegEffectFalse()
    {
        legEffect.gameObject.SetActive(false);

    }

    /// <summary>
    /// Hides every entry, then shows only the one at tut_textCount. A value outside 0 to 11 leaves
    /// them all hidden.
    /// </summary>
    public void Tutorial_Display()
    {
        for (int i = 0; i < tutorial_ui.Length; i++)
        {
            tutorial_ui[i].SetActive(false);
        }
        if (tut_textCount == 0)
        {
            tutorial_ui[0].SetActive(true);

        }
        if (tut_textCount == 1)
        {
            tutorial_ui[1].SetActive(true);
        }

        if (tut_textCount == 2)
        {
            tutorial_ui[2].SetActive(true);
        }
        if (tut_textCount == 3)
        {
            tutorial_ui[3].SetActive(true);
        }
        if (tut_textCount == 4)
        {
            tutorial_ui[4].SetActive(true);
        }
        if (tut_textCount == 5)
        {
            tutorial_ui[5].SetActive(true);
        }
        if (tut_textCount == 6)
        {
            tutorial_ui[6].SetActive(true);
        }
        if (tut_textCount == 7)
        {
            tutorial_ui[7].SetActive(true);
        }
        if (tut_textCount == 8)
        {
            tutorial_ui[8].SetActive(true);
        }
        if (tut_textCount == 9)
        {
            tutorial_ui[9].SetActive(true);
        }

        if (tut_textCount == 10)
        {
            tutorial_ui[10].SetActive(true);
        }
        if (tut_textCount == 11)
        {
            tutorial_ui[11].SetActive(true);
        }
    }

}
