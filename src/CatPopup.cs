/// <summary>
/// A popup with no behaviour beyond the one Popup provides.
/// </summary>
public class CatPopup : Popup
{
}
