/*
 * One static int on the type, shared by all code and kept across Engine.NewScene.
 */
using UnityEngine;

public class Taxi : MonoBehaviour {

	public static int park;
}
