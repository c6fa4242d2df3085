/*
 * Declares an int-backed enum where Reliable is 0 and Unreliable is 1.
 */
using UnityEngine;

public enum GP_RTM_MessageType:int
{
	Reliable,Unreliable

}
