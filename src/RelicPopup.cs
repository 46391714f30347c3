/// <summary>
/// A popup with nothing of its own beyond Popup.
/// </summary>
public class RelicPopup : Popup
{
}
