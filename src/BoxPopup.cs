/// <summary>
/// A popup that adds nothing to what it inherits from Popup.
/// </summary>
public class BoxPopup : Popup
{
}
