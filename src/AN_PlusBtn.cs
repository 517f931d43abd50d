/*
 * Two enums for a plus button: annotation style (none, bubble, inline) and four sizes.
 */
using SA.Common.Util;
using UnityEngine;
#region  AndroidDialogType:
public enum AN_PlusBtnAnnotation {
	ANNOTATION_NONE, ANNOTATION_BUBBLE, ANNOTATION_INLINE
}

public enum AN_PlusBtnSize {
	
	SIZE_SMALL, SIZE_MEDIUM, SIZE_TALL, SIZE_STANDARD
}
#endregion
