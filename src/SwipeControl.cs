/*
 * Reads mouse or single-touch drags and sorts them into eight swipe directions. Update records
 * press time and position, measures drag distance and speed on release, then calls SwipeDetection.
 * That method classifies the drag by angle and publishes it through the static direction and
 * directionname and the per-direction flags. Up, right, left and the two upper diagonals also mark
 * the player's kick as started. The static swipecontrol_Reference gives other scripts the current
 * instance.
 */
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
    public static SwipeControl swipecontrol_Reference;

    public GameObject paceball;
    public GameObject ball_Ref;
    public GameObject ball;
    public string Mode;
    private Vector2 currentSwipe;
    public Transform[] balls;
    public GameObject Run_Button;
    private Vector2 fingerStart;
    private Vector2 fingerEnd;
    public float minSwipeLength = 100f;
    private float factor = 34f;
    public bool up;
    public bool down;
    public bool left;
    public bool right;
    public bool topleft;
    public bool topright;
    public bool bottomleft;
    public bool bottomright;
    public bool instatiate_Bool = false;
    public static Swipes1 direction;
    public static bool balltouch;
    private float forceapply;
    private Vector3 fp;
    private Vector3 lp;
    private float dragDistance;
    public float power;
    private Vector3 footballPos;
    public int scorePlayer;
    public int scoreOpponent;
    public bool isGameOver;
    private Vector3 oppKickDir;
    public int shotsTaken;
    public bool canShoot = true;
    public bool isKickedPlayer;
    public bool isKickedOpponent;
    private bool returned = true;
    public static string directionname;
    public bool Loft;
    public bool ball_Enabled;
    public bool Insta_Ball;
    public bool Umpire_Six;
    public Vector2 startpos;
    public Vector2 endpos;
    public float starttime;
    public float difftime;
    public float distance;public float speed;


    void Awake()
    {
        resetonawake();
    }
    void Start()
    {
        resetonstart();
    }
    void resetonstart()
    {  
        ball_Enabled = true;
        // Awake and Start both set the static reference. Start also clears direction to None so no
        // swipe carries over.
        swipecontrol_Reference = this;
        direction = Swipes1.None;
    }
    void resetonawake()
    {

        swipecontrol_Reference = this;
    }
    void Update()
    {
      
        if (Input.GetMouseButtonDown(0))
        {
            startpos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            starttime = Time.time;
            instatiate_Bool = true; 
        }
        if (Input.GetMouseButtonUp(0))
        {
            endpos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // starttime is set only on press, so this is the press-to-release duration.
            difftime = Time.time - starttime;

            distance = Vector2.Distance(startpos, endpos);

            // Gives pixels per second. If press and release fall in the same frame, difftime is 0,
            // so speed becomes infinity, or NaN when distance is also 0.
            speed = distance / difftime;

            starttime = 0.0f;
          

        }
        // Runs after the timing code, so both parts read this frame's press and release events.
        SwipeDetection();

    }
    public void SwipeDetection()
    {


        if (Input.GetMouseButtonDown(0))
        {
            fingerStart = Input.mousePosition;
            fingerEnd = Input.mousePosition;
        }
        if (Input.GetMouseButtonUp(0))
        {

            fingerEnd = Input.mousePosition;

            // A release with no movement logs a tap, and it then fails the swipe length test
            // below.
            if (fingerStart == fingerEnd)
            {
                Debug.Log("tap");
            }

            // A drag counts as a swipe only if it moves more than minSwipeLength pixels (100 by
            // default) along at least one axis.
            if (Mathf.Abs(fingerEnd.x - fingerStart.x) > minSwipeLength || Mathf.Abs(fingerEnd.y - fingerStart.y) > minSwipeLength)
            {
                float swipeValueX = (fingerEnd.x - fingerStart.x) / Screen.height * factor;
                float swipeValueY = (fingerEnd.y - fingerStart.y) / Screen.height * factor;
                swipeValueY = Mathf.Clamp(swipeValueY, -21f, 21f);

                currentSwipe = new Vector2(fingerEnd.x - fingerStart.x, fingerEnd.y - fingerStart.y);
                if (currentSwipe.magnitude < minSwipeLength)
                {
                    directionname = null;
                    direction = Swipes1.None;
                    return;
                }
                // Dividing by pi maps the angle to -1..1, where 0 points right, 0.5 up and ±1
                // left. Each direction owns a band a quarter wide (45°). A drag of (100, 100), for
                // example, gives 0.25, which falls in the top-right band 0.125..0.375. A value
                // exactly on a band edge matches no branch and leaves direction unchanged.
                float AngleRot = (Mathf.Atan2(currentSwipe.y, currentSwipe.x)) / Mathf.PI;
               
                
                if (AngleRot > (.125f + .25f) && AngleRot < (.375f + .25f))//up
                {
                    direction = Swipes1.Up;
                    up = true;

                    Debug.Log("Up");
                    directionname = "up";
                }
                else if (AngleRot < -(.125f + .25f) && AngleRot > -(.375f + .25f))//down
                {
                    direction = Swipes1.Down;
                    down = true;
                    Debug.Log("Down");
                    directionname = "down";
                }
                else if (AngleRot < -(.625f + .25f) || AngleRot > (.625f + .25f))//LEFT
                {


                    direction = Swipes1.Left;
                    Debug.Log("Left");
                    left = true;
                    directionname = "left";

                }
                else if (AngleRot > -.125f && AngleRot < .125f)//right
                {
                    direction = Swipes1.Right;

                    right = true;
                    Debug.Log("Right");
                    directionname = "right";
                }
                else if (AngleRot > .125f && AngleRot < .375f)//top right
                {

                    direction = Swipes1.TopRight;
                    topright = true;
                    Debug.Log("top right");
                    directionname = "topright";
                }
                else if (AngleRot > .375f + .25f && AngleRot < .625f + .25f)//top left
                {

                    direction = Swipes1.TopLeft;
                    topleft = true;
                    Debug.Log("top left");
                    directionname = "topleft";
                }
                else if (AngleRot < -.125f && AngleRot > -.375f)//bottom right
                {
                    direction = Swipes1.BottomRight;
                    bottomright = true;
                    Debug.Log("bottom right");
                    directionname = "bottomright";
                }
                else if (AngleRot < -(.375f + .25f) && AngleRot > -(.625f + .25f))//bottom left
                {
                    direction = Swipes1.BottomLeft;
                    bottomleft = true;
                    Debug.Log("bottom left");
                    directionname = "bottomleft";

                }
            }

            // Tests the flags as fields on every release, even a tap, so a flag still true from an
            // earlier swipe also passes. Down and bottom-diagonal swipes set none of these flags
            // themselves.
            if (topright || right || topleft || left || up)
            {
                canShoot = false;
               
                   returned = false;
                   isKickedPlayer = true;
            }

        }
    }
}
