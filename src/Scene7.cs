/*
 * Runs a baking step in which a call to pin_work lights the fire particles, turns the pin and the
 * sui object, and starts a timed sequence. About four seconds later the change_jali coroutine
 * fades cool_jali and pizzaa, turns both objects back, and after one more second stops the timer
 * sound, slides next in, swaps fire for stars and plays a sound. Escape returns to Scene6, and
 * go_to_next_scene stops the fire and loads Scene8.
 */
using UnityEngine;
using System.Collections;

public class Scene7 : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		// Awake places Pizza and pane before any Start in the scene runs.
		GameObject.Find("Pizza").transform.position = new Vector2(2.74f,1.47f);
		GameObject.Find("pane").transform.position = new Vector2(-12.63146f,0.009300321f);
	}

	void Start(){

		// Sorting orders 2 and 20 draw the star particles in front of the fire particles.
		GameObject.Find("Fire_Particle").GetComponent<Renderer>().sortingOrder = 2;
		GameObject.Find("Stars_Particle").GetComponent<Renderer>().sortingOrder = 20;
		// The negative x scale mirrors ind while it pulses.
		iTween.ScaleTo (GameObject.Find ("ind"), iTween.Hash ("scale", new Vector3 (-1.2f, 1.2f, 1f), "time", 0.3f, "looptype", iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("Scene6");
			Destroy(GameObject.Find("Pizza"));
		}
	}


	public void pin_work()
	{

		GameObject.Find("Fire_Particle").GetComponent<ParticleSystem>().Play();
		
		iTween.RotateTo(GameObject.Find("switch_pin1"), iTween.Hash("Rotation",new Vector3(0f,0f,-93.2f), "time", 2f, "easetype", iTween.EaseType.linear));   

		iTween.RotateTo(GameObject.Find("sui"), iTween.Hash("Rotation",new Vector3(0f,0f,-93.2f), "time", 5f, "delay", 1f, "easetype", iTween.EaseType.linear));

		

		StartCoroutine ("change_jali");

		GameObject.Find ("ind").transform.position = new Vector2 (10f, 0f);

		
		// A disabled collider no longer receives raycast or mouse hits, so the pin cannot be hit
		// again after this point.
		GameObject.Find ("switch_pin1").GetComponent<BoxCollider> ().enabled = false;

		// The isPlaying check keeps a second call from restarting the timer sound.
		if (!GameObject.Find ("time").GetComponent<AudioSource> ().isPlaying)
			GameObject.Find ("time").GetComponent<AudioSource> ().Play ();
	}

	void go_to_next_scene()
	{
		GameObject.Find("Fire_Particle").GetComponent<ParticleSystem>().Stop();
		Application.LoadLevel("Scene8");
	}


	IEnumerator change_jali()
	{
		yield return new WaitForSeconds(4f);
		
		// Keeps RGB at white and lowers alpha by 0.6; an opaque sprite goes from 1 to 0.4.
		GameObject.Find("cool_jali").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("cool_jali").GetComponent<tk2dSprite>().color.a - 0.6f);
		iTween.RotateTo(GameObject.Find("switch_pin1"), iTween.Hash("Rotation",new Vector3(0f,0f,0f), "time", 2f));  
		iTween.RotateTo(GameObject.Find("sui"), iTween.Hash("Rotation",new Vector3(0f,0f,0f), "time", 3f, "delay", 1f));   
		
		// Alpha drops by 0.5, for example from 1 to 0.5.
		GameObject.Find("pizzaa").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("pizzaa").GetComponent<tk2dSprite>().color.a - 0.5f);
		yield return new WaitForSeconds(1f);
		Debug.Log ("checking rotation");
		
		GameObject.Find("time").GetComponent<AudioSource>().Stop();
		
		// Slides next to (3.56, -1.9) over one second, about five seconds after pin_work.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",3.56f,"y", -1.9f,"time", 1f, "easetype", iTween.EaseType.easeInOutBack));
		
		GameObject.Find("Stars_Particle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Fire_Particle").GetComponent<ParticleSystem>().Stop();
		
		GameObject.Find("gud_job").GetComponent<AudioSource>().Play();
		
		
	}
}
