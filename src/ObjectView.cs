/*
 * Slides this object horizontally toward the entry of objects named by the PlayerPrefs index
 * "LevelSelected". MoveLeft and MoveRight step that index, keeping it within 0 to
 * objects.Length-1.
 */
using UnityEngine;

public class ObjectView : MonoBehaviour
{
    public static ObjectView obj_ref;
    public float minSwipeDistY;
    public float minSwipeDistX;

    private Vector2 startPos;

    public GameObject[] objects;
    public bool started;

    void Awake()
    {
        obj_ref = this;
    }
    void Update()
    {
       
            // Each frame closes the fraction deltaTime*5 of the remaining x gap, about 8% at 60
            // fps. LevelSelected must already be a valid index into objects.
            transform.position = Vector3.Lerp(transform.position, new Vector3(objects[PlayerPrefs.GetInt("LevelSelected")].transform.position.x, transform.position.y, transform.position.z), Time.deltaTime * 5.0f);
            
    }
    void Shrink()
    {
       
       
    }
    void Jump()
    {
       
    }
    public void MoveLeft()
    {
        if (PlayerPrefs.GetInt("LevelSelected") < objects.Length-1)
        {
            started = true;
            PlayerPrefs.SetInt("LevelSelected", PlayerPrefs.GetInt("LevelSelected") + 1);


        }
    }
    public void MoveRight()
    {
        if (PlayerPrefs.GetInt("LevelSelected") > 0)
        {
            started = true;
            PlayerPrefs.SetInt("LevelSelected", PlayerPrefs.GetInt("LevelSelected")-1);


        }
    }

}
