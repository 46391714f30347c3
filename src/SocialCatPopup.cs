/// <summary>
/// A popup that keeps Popup's behaviour unchanged.
/// </summary>
public class SocialCatPopup : Popup
{
}
