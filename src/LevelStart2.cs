/*
 * Runs the same click-to-start flow as LevelStart: a left click whose ray hits LSB hides MD, shows
 * Loading and starts levelStart. After two seconds the coroutine hides Loading, enables the pause
 * collider and movement controls, sends SetTar2 only on listed level indices, and enables
 * TimeController, with no failure timer.
 */
using UnityEngine;
using System.Collections;

public class LevelStart2 : MonoBehaviour {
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
		
		// For example, loadedLevel 6 sends SetTar2, while loadedLevel 5 skips it.
		if (Application.loadedLevel == 4 || Application.loadedLevel == 6 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 13 || Application.loadedLevel == 16) {
						GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar2");
				}

		GameObject.FindWithTag ("MainCamera").GetComponent<TimeController> ().enabled = true;
		
		
	}
}
