using UnityEngine;
using System.Collections;


public class Main_menu : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Change sorting order of system particles, becase by default they would be rendered behind
		// board with white background and become invisible.

		GameObject.Find("Smoke_Particle1").GetComponent<Renderer>().sortingOrder = 10;
		GameObject.Find("Smoke_Particle2").GetComponent<Renderer>().sortingOrder = 10;

		iTween.ScaleTo(GameObject.Find("More_Btn"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "time", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.loop));
		// onCompleteTarget is needed because iTween otherwise calls OnComplete on chef_eye, which
		// lacks play_chef_anim. The sprite animation starts only after the one-second move ends.
		iTween.MoveTo(GameObject.Find("chef_eye"), iTween.Hash("x", -1.858397f, "y", -0.4632265f, "time", 1f, "easetype", iTween.EaseType.linear, "OnComplete", "play_chef_anim", "onCompleteTarget", this.gameObject));

		//play wind sound on menu
		if(!GameObject.Find("BG_sound").GetComponent<AudioSource>().isPlaying)
		{
			Debug.Log("play");
			GameObject.Find("BG_sound").GetComponent<AudioSource>().Play();
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
			// Disabling Play keeps it from being pressed while the exit dialog is shown.
			GameObject.Find("Play_Btn").GetComponent<tk2dButton>().enabled = false;
		}
	}

	void play_chef_anim()
	{
		GameObject.Find("chef_eye").GetComponent<tk2dSpriteAnimator>().Play();
	}

	void More_Btn()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}	

	void play_next()
    {
        StartCoroutine("play_game");
    }

	IEnumerator play_game()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("Scene1");
	}

}
