public class ScoreShadow
{
	/// <summary>
	/// The second check value stored beside a saved value (keys ending in 200).
	/// </summary>
	public static int iData200(int iValue)
	{
		return iValue * 200;
	}
}
