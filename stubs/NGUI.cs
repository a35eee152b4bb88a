// Stand-in for NGUI: its widgets keep the fields that the scripts set and draw nothing.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public int width, height;
}

public class UILabel : MonoBehaviour
{
	public string text;
}
