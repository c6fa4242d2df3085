/*
 * Two static flags on the type, read and set without any gameplay object; Engine.NewScene leaves
 * them as they are.
 */
using UnityEngine;

public class gameplay : MonoBehaviour {

	public static bool gameEnd;
	public static bool lvlfail;
}
