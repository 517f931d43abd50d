/*
 * Invitation types for real-time and turn-based play.
 */
using UnityEngine;






public enum GP_InvitationType {
	INVITATION_TYPE_REAL_TIME,
	INVITATION_TYPE_TURN_BASED
}
