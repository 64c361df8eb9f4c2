/*
 * Match states: None is 0, so an unset value reads as None, followed by Ready, Playing and
 * Finished.
 */
namespace Evdebex.PromoterMatch
{
	public enum MatchState
	{
		None = 0,
		Ready,
		Playing,
		Finished,
	}
}
