/*
 * Three static flags on the type, shared by all code and kept across Engine.NewScene.
 */
using UnityEngine;

public class Cage : MonoBehaviour {

	public static bool pickpatient;
	public static bool end;
	public static bool drop;
}
