/// <summary>
/// A popup that relies entirely on what Popup provides.
/// </summary>
public class RatePopup : Popup
{
}
