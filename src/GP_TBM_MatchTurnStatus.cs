/// <summary>
/// Explicit values fix each status's integer, so reordering members cannot change them.
/// </summary>
public enum GP_TBM_MatchTurnStatus:int {
	/* You've been invited to join the match, but haven't decided if you want to play yet. */
	
	MATCH_TURN_STATUS_INVITED = 0,
	
	/* It's your turn and you can take actions. */
	
	MATCH_TURN_STATUS_MY_TURN = 1,
	
	/* It's the other player's turn. */
	
	MATCH_TURN_STATUS_THEIR_TURN = 2,
	 
	/* The match is complete, you have won, lost or tied. */
	MATCH_TURN_STATUS_COMPLETE =3
	
}
