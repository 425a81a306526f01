public class Score
{
	/// <summary>
	/// The first check value stored beside a saved value (keys ending in 100).
	/// </summary>
	public static int iData100(int iValue)
	{
		return iValue * 100;
	}
}
