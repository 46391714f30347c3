/// <summary>
/// The older name of WoloAudio; both reach one WEvent.
/// </summary>
public class MelvovexAudio : WoloAudio
{
}
