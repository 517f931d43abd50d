/*
 * Dialog outcomes numbered 0 to 5, from YES through CLOSED.
 */
using UnityEngine;

#region  AndroidDialogType:
public enum AndroidDialogResult  {

	YES = 0, NO = 1, RATED = 2, REMIND = 3, DECLINED = 4, CLOSED = 5
}
#endregion
