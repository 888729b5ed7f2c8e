/*
 * Raises the alpha of the UISprite on Al by about 1 per second, shows title with its Animator
 * after 0.5 s, then menuPlayer after 1.5 s.
 */
using UnityEngine;

public class Alpha : MonoBehaviour {

	public GameObject Al;
	public GameObject menuPlayer;
	public GameObject title;

	void Start ()
	{
		Invoke("Player",1.5f);
		Invoke("Title",0.5f);
	}
	
	void Update ()
	{
	UISprite sprite=Al.GetComponent<UISprite>();
		sprite.color = sprite.color + new Color (0, 0, 0, 0.1f) * Time.deltaTime*10;
	}


	public void Player ()
	{
		menuPlayer.SetActive(true);
	}

	public void Title ()
	{
		title.SetActive(true);
	    title.GetComponent<Animator>().enabled=true;
	}
	
}
