/*
 * The speaking state of a news item: not spoken yet, being spoken, or paused.
 */
namespace InfoNewsLib
{
	public enum SpeakStyle
	{
		None,
		Speak,
		Pause
	}
}
