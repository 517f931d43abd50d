/*
 * Leaderboard time spans 0 to 2, and collection types with global 0 and friends 1.
 */
using UnityEngine;
using SA.Common.Models;





public enum GPBoardTimeSpan {
	TODAY = 0x00,
	WEEK  = 0x01,
	ALL_TIME = 0x02
}

public enum GPCollectionType {
	GLOBAL = 0x00,
	FRIENDS = 0x01
}
