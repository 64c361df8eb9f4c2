namespace Evdebex.NewReplay
{
	/// <summary>
	/// One round of a match.
	/// </summary>
	public class MatchRound
	{
		public enum eWinnerType
		{
			NONE = 0,
			PLAYER,
			ENEMY,
		}
	}
}
