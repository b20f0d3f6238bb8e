/*
 * Holds the followed object; SetTar and SetTar2 point it at the police car or the dog.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	public GameObject target, policecar, policeDog;

	void SetTar () {
		target = policecar;
	}

	void SetTar2 () {
		target = policeDog;
	}
}
