/// <summary>
/// Activity result codes, with OK as -1, canceled as 0 and the first user code as 1.
/// </summary>
public enum AdroidActivityResultCodes  
{
	RESULT_OK = -1,  
	RESULT_CANCELED = 0,  
	RESULT_FIRST_USER = 1,
}
