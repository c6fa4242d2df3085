public enum GP_TBM_MatchesSortOrder:int{
	
	/* Sort the table of matches with the most recently updated matches at the top. */
	SORT_ORDER_MOST_RECENT_FIRST = 0,
	/* Sort the table of matches with the matches with your friends at the top. */
	SORT_ORDER_SOCIAL_AGGREGATION = 1
	
}

/// <summary>
/// Values are explicit and contiguous from 0, so an int from 0 to 4 casts to a named status.
/// </summary>
public enum GP_TBM_MatchStatus:int{
	
	MATCH_STATUS_AUTO_MATCHING = 0,
	MATCH_STATUS_ACTIVE = 1,
	MATCH_STATUS_COMPLETE = 2,
	MATCH_STATUS_EXPIRED = 3,
	MATCH_STATUS_CANCELED = 4
	
}
