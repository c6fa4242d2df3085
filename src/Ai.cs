/*
 * Declares enums for AI states and for how a target moves.
 */
using UnityEngine;

public enum AIState { Idle, Patrol, Attacking, TurnPosition };
public enum TargetBehavior {Static, Moving, Flying };
