/*
 * Game request types, with gift as 1 and wish as 2.
 */
using UnityEngine;





public enum GPGameRequestType {
	TYPE_GIFT = 1,
	TYPE_WISH = 2
}
