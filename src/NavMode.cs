/*
 * Declares an enum of three navigation modes: Third, Cockpit and None.
 */
using UnityEngine;

public enum NavMode { Third, Cockpit, None };
