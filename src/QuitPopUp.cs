/// <summary>
/// A popup adding nothing to Popup's inherited behaviour.
/// </summary>
public class QuitPopUp : Popup
{
}
