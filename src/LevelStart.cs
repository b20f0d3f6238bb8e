/*
 * Waits for a left click whose ray from cam through the cursor hits LSB, then hides MD, shows
 * Loading and starts the levelStart coroutine. Two seconds later it enables the pause collider,
 * movement, the enemy script and police car, then the dog and TimeController, messaging the main
 * camera; after a level-dependent wait it shows the failure dialog and freezes time.
 */
using UnityEngine;
using System.Collections;

public class LevelStart : MonoBehaviour {
	public GameObject MD;
	public GameObject LSB;
	public GameObject Loading;
	public GameObject moveControl;
	public GameObject policeDog;
	public GameObject policecar;

	public Camera cam;
	RaycastHit hit;
	Ray ray;

	// Use this for initialization
	void Start () {
		MD.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {

		ray = cam.ScreenPointToRay (Input.mousePosition);
		
		if(Input.GetMouseButtonDown(0))
		{
			// Raycast is checked first so hit is only read after a successful cast.
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == LSB)
			{
				MD.SetActive (false);

				Loading.SetActive (true);

				StartCoroutine ("levelStart");

			}
		}
	}

	IEnumerator levelStart(){
		yield return new WaitForSeconds (2);
		Loading.SetActive (false);

		GameObject.FindWithTag ("pause").GetComponent<BoxCollider> ().enabled = true;

		moveControl.SetActive (true);

		GameObject.FindWithTag ("enemy").GetComponent<CharterScript1> ().enabled=true;

		GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar");

		policecar.SetActive (true);

		yield return new WaitForSeconds (1f);
		
		GameObject.FindWithTag ("enemy").GetComponent<CharterScript1> ().enabled=true;

		yield return new WaitForSeconds (0.5f);

		policeDog.SetActive (true);

		policecar.gameObject.GetComponent<CharterScript> ().enabled = false;

		GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar2");

		GameObject.FindWithTag ("MainCamera").GetComponent<TimeController> ().enabled = true;


		// Level index 3 or 11 waits 50 seconds, any other 140; scaled time, so a zero timeScale
		// stalls it.
		if (Application.loadedLevel == 3 || Application.loadedLevel == 11) {
			yield return new WaitForSeconds (50f);
		} else {
			yield return new WaitForSeconds (140f);
		}


		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		// Zero timeScale stops scaled-time waits and physics until something restores it.
		Time.timeScale = 0f;


		moveControl.SetActive (false);
		
	}
}
