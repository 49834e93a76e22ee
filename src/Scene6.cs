/*
 * Runs a pizza-topping scene in which the player picks one ingredient and then clicks on the pizza
 * to place copies of it. Selection is held in shared GameManager.Instance flags, where false means
 * the ingredient is chosen and true means it is not. Each *_work method sets its own flag false
 * and all the others true. Update then spawns the chosen prefab at the click point under the
 * Pizza2 object. Refresh1 removes every placed piece, and Next moves on to Scene7 after a
 * one-second delay.
 */
using UnityEngine;
using System.Collections;

public class Scene6 : MonoBehaviour {
	public GameObject RedPaste,Olive,Cheese,Chili,Meat,Green_leaf,Tomato,Mashroom,Green_chili,Refresh,Onion,Red_chili;
	/// <summary>
	/// Last left-click point in world x,y with z forced to 0; Update rewrites it on each click
	/// before spawning.
	/// </summary>
	public Vector3 Position;

	// Use this for initialization
	void Start () {
		// Start clears every selection by setting all flags to true, so clicks on the pizza spawn
		// nothing until one of the *_work methods has run.
		GameManager.Instance.Red_Paste=true;
		GameManager.Instance.Olive=true;

		GameManager.Instance.Cheese=true;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;

		// Pulses the object between its current scale and 1.2 on x and y, with z kept at 1, going
		// back and forth for as long as the scene runs; ind takes 0.3 s per leg and the two
		// buttons below take 0.4 s.
		iTween.ScaleTo(GameObject.Find("ind"),iTween.Hash ("scale", new Vector3 (1.2f, 1.2f,1f), "time", 0.3f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeOutBack)); 

		iTween.ScaleTo(GameObject.Find("Next"),iTween.Hash ("scale", new Vector3 (1.2f, 1.2f,1f), "time", 0.4f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeOutBack)); 

		iTween.ScaleTo(GameObject.Find("refresh"),iTween.Hash ("scale", new Vector3 (1.2f, 1.2f,1f), "time", 0.4f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeOutBack)); 


	}
	
	private void Refresh1() {
		// Destroy only takes effect at the end of the frame, so childCount stays fixed and
		// GetChild(i) stays valid for the whole loop. Every child placed under Pizza2 is removed,
		// while Pizza2 itself is kept.
		for(int i = 0; i < GameObject.Find("Pizza2").transform.childCount; i++) {
			Destroy(GameObject.Find("Pizza2").transform.GetChild(i).gameObject);
		}
	}

	private void Next() {
		// Starts the coroutine below by its name and returns at once; the scene switch happens
		// about one second later.
		StartCoroutine("next");
	}

	IEnumerator next()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("Scene7");
	}


	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, so this block repeats each frame until
		// the level change happens; it also destroys the object named Pizza.
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("Scene5");
			Destroy(GameObject.Find("Pizza"));
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			// The ray origin is used as the clicked world point; z is set to 0, so every spawned
			// piece lies on the z = 0 plane.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Position = new Vector3(ray.origin.x,ray.origin.y,0);
			
		
			// Only clicks with -3.96 < x < -0.35 and -2.05 < y < 0.94 place a topping. For
			// example, a click at (-2, 0) passes all four tests, while (0, 0) fails the second one
			// and spawns nothing.
			if(ray.origin.x > -3.96f)
			{
				if(ray.origin.x < -0.35f)
				{
					if(ray.origin.y >-2.05f)
					{
						if(ray.origin.y < 0.94f)
						{


								// Each block below runs when its flag is false. The *_work methods
								// leave at most one flag false, so a click spawns one piece. If
								// several flags were false at once, each would spawn a piece at
								// the same point.
								if(!GameManager.Instance.Red_Paste)
								{
									// After a piece is placed, text moves to (12, 1.74) and ind to
									// (-15.14, -0.63), away from the (-4.41, -0.63) spot that the
									// *_work methods give ind on selection.
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
									
									GameObject RedPastes = (GameObject)Instantiate(RedPaste, Position,transform.localRotation);
									// Parenting the copy under Pizza2 is what lets Refresh1 find
									// and remove it later.
									RedPastes.transform.parent = GameObject.Find("Pizza2").transform;

									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
								}


								if(!GameManager.Instance.Olive)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject Olives = (GameObject)Instantiate(Olive, Position,transform.localRotation);
									Olives.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}


								if(!GameManager.Instance.Cheese)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject Cheeses = (GameObject)Instantiate(Cheese, Position,transform.localRotation);
									Cheeses.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}


								if(!GameManager.Instance.Chili)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									// Chili, green leaf, mushroom, green chili, onion and red
									// chili get a random z rotation from 0 to 360 degrees; the
									// other ingredients copy this object's localRotation instead.
									GameObject Chilis = (GameObject)Instantiate(Chili, Position,Quaternion.Euler(0f,0f,UnityEngine.Random.Range(0f,360f)));
									Chilis.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}


								if(!GameManager.Instance.Meat)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject Meats = (GameObject)Instantiate(Meat, Position,transform.localRotation);
									Meats.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}


								if(!GameManager.Instance.Green_leaf)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject Green_leafs = (GameObject)Instantiate(Green_leaf, Position,Quaternion.Euler(0f,0f,UnityEngine.Random.Range(0f,360f)));
									Green_leafs.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}


								if(!GameManager.Instance.Tomato)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject Tomatos = (GameObject)Instantiate(Tomato, Position,transform.localRotation);
									Tomatos.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}


								if(!GameManager.Instance.Mashroom)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject Mashrooms = (GameObject)Instantiate(Mashroom, Position,Quaternion.Euler(0f,0f,UnityEngine.Random.Range(0f,360f)));
									Mashrooms.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}


								if(!GameManager.Instance.Green_chili)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject Green_chilis = (GameObject)Instantiate(Green_chili, Position,Quaternion.Euler(0f,0f,UnityEngine.Random.Range(0f,360f)));
									Green_chilis.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}
								
								
								if(!GameManager.Instance.Onion)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject Onions = (GameObject)Instantiate(Onion, Position,Quaternion.Euler(0f,0f,UnityEngine.Random.Range(0f,360f)));
									Onions.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}


								if(!GameManager.Instance.Red_chili)
								{
									GameObject.Find("text").transform.position = new Vector2(12f,1.74f);
									GameObject Red_chilis = (GameObject)Instantiate(Red_chili, Position,Quaternion.Euler(0f,0f,UnityEngine.Random.Range(0f,360f)));
									Red_chilis.transform.parent = GameObject.Find("Pizza2").transform;
									GameObject.Find("items_snd").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position = new Vector2(-15.14f,-0.63f);
								}


						}
					}	
				}
			}
			
		}
		
	}

	



	/// <summary>
	/// Selects red paste: it plays the selection sound, sets its own flag false and every other
	/// flag, Refresh included, true, then moves ind to (-4.41, -0.63).
	/// </summary>
	void RedPaste_work () {

		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Red_Paste = false;
		GameManager.Instance.Olive=true;

		GameManager.Instance.Cheese=true;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;


		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

	/// <summary>
	/// Same pattern as RedPaste_work, with olive as the one flag left false; the methods down to
	/// Red_chili_work differ only in which flag that is.
	/// </summary>
	void Olive_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Olive = false;
		GameManager.Instance.Red_Paste=true;

		GameManager.Instance.Cheese=true;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;


		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

	void Cheese_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Cheese = false;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Red_Paste=true;
		
		GameManager.Instance.Chili=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;


		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

	void Chili_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Chili = false;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Cheese=true;
		GameManager.Instance.Red_Paste=true;
		
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;

		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

	void Meat_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Meat = false;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Cheese=true;
		GameManager.Instance.Red_Paste=true;
		GameManager.Instance.Chili=true;
		
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;

		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

	void Green_leaf_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Green_leaf = false;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Cheese=true;
		GameManager.Instance.Red_Paste=true;
		GameManager.Instance.Meat=true;
		
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;

		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

	void Tomato_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Tomato = false;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Cheese=true;
		GameManager.Instance.Red_Paste=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;
		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

	void Mashroom_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Mashroom = false;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Cheese=true;
		GameManager.Instance.Red_Paste=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;

		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

	void Green_chili_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Green_chili = false;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Cheese=true;
		GameManager.Instance.Red_Paste=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;

		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

/// <summary>
/// Unlike the ingredient methods, this one clears every ingredient selection and leaves only
/// Refresh false; it plays no sound and does not move ind, so the next click on the pizza spawns
/// nothing.
/// </summary>
void Refresh_work () {
		GameManager.Instance.Refresh = false;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Cheese=true;
		GameManager.Instance.Red_Paste=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
	
		GameManager.Instance.Onion=true;
		GameManager.Instance.Red_chili=true;


	}

	void Onion_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Onion = false;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Cheese=true;
		GameManager.Instance.Red_Paste=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		
		GameManager.Instance.Red_chili=true;

		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}

	/// <summary>
	/// Last of the ingredient selectors; like the others, it restores every other flag, including
	/// Refresh, to true.
	/// </summary>
	void Red_chili_work () {
		GameObject.Find("items_selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.Red_chili = false;
		GameManager.Instance.Chili=true;
		GameManager.Instance.Olive=true;
		GameManager.Instance.Cheese=true;
		GameManager.Instance.Red_Paste=true;
		GameManager.Instance.Meat=true;
		GameManager.Instance.Green_leaf=true;
		GameManager.Instance.Tomato=true;
		GameManager.Instance.Mashroom=true;
		GameManager.Instance.Green_chili=true;
		GameManager.Instance.Refresh=true;
		GameManager.Instance.Onion=true;
		

		GameObject.Find("ind").transform.position = new Vector2(-4.41f,-0.63f);


	}
}
