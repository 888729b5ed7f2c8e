// Stand-in for NGUI's UISprite and UILabel widgets: the fields that the game's scripts set and
// read. Nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;
	public float fillAmount = 1;
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}
