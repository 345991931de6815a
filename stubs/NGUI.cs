// Stand-in for the NGUI widgets that the screens use: a label, a sprite and a button that sends a message.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	// Sends functionName with its own GameObject to target.
	public void OnClick()
	{
		target.SendMessage(functionName, gameObject);
	}
}
