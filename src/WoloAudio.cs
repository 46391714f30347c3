/// <summary>
/// Posts sound events to the sound engine.
/// </summary>
public class WoloAudio
{
	public static void WEvent(string eventName)
	{
		SoundEngine.Post(eventName);
	}
}
