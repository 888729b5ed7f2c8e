/*
 * Has an empty Start and a Test method that logs a fixed message.
 */
using UnityEngine;


public class TrailScript : MonoBehaviour
{
    
	public void Start()
	{
		
	}

    public void Test()
    {
        Debug.Log("hii");
    }
  
}
