/*
 * Walks a character toward target while Cage.pickpatient is set, and toward target1 while Cage.end
 * is set, deactivating helicoptercontrol during either walk. FixedUpdate copies the walking flag
 * to the Animator's Walk bool. Touching a Player-tagged collider sets manreceive, reactivates
 * helicoptercontrol and clears Cage.pickpatient, which ends the first walk; touching a droptarget
 * sets passdrop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class passengermvmnt : MonoBehaviour {

	public static int manreceive = 0;

	public Transform target;
	public Transform target1;
	public float speed;
	public Animator anim;
	public GameObject helicoptercontrol;

	bool walking;
	bool no;
	public static int passdrop;

	// Use this for initialization
	void Start ()
	{
		walking = false;
		anim = GetComponent<Animator> ();
		// Static fields outlive the scene, so Start resets them for each new instance.
		passdrop = 0;
		manreceive = 0;
		helicoptercontrol.SetActive (true);

	}

	// Update is called once per frame
	void Update () {
		Debug.Log (Cage.pickpatient);
		if (Cage.pickpatient) {

		
			walking = true;
			helicoptercontrol.SetActive (false);
			transform.LookAt (target);
			// The step is 0.5 units per frame, so the distance covered each second rises with the
			// frame rate.
			float step = .5f;
			transform.position = Vector3.MoveTowards (transform.position, target.position, step);
		}
		if (Cage.end) {

		
			Cage.drop = false;
			walking = true;
			helicoptercontrol.SetActive (false);
			transform.LookAt (target1);
			float step = .5f;
			transform.position = Vector3.MoveTowards (transform.position, target1.position, step);
		}


	}

	void FixedUpdate()
	{
		anim.SetBool ("Walk", walking);
	}

	IEnumerator OnTriggerEnter(Collider col)
	{

		Taxi.park = 0;

		if (col.gameObject.tag == "Player") {
			Debug.Log ("abc");
			manreceive = 1;
			helicoptercontrol.SetActive (true);
			Cage.pickpatient = false;
			yield return new WaitForSeconds (0.5f);

		}

		if (col.gameObject.tag == "droptarget") {


			passdrop = 1;


		}
	}

}
