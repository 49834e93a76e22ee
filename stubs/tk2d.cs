// Stand-in for the 2D Toolkit plug-in's sprites, sprite animator and buttons: state only, no drawing.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class tk2dSpriteAnimator : Playback
{
}

// A press sends the message to the target, while the button and the object's collider, if it has one, are enabled.
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void Update()
	{
		Collider collider = GetComponent<Collider>();
		if (Input.pressed == gameObject && (collider == null || collider.enabled))
			targetObject.SendMessage(messageName);
	}
}
