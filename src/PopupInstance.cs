/*
 * Wraps a popup GameObject for reuse: the constructor caches its transform, hides it and, if a
 * Popup component exists, marks it inactive. Reuse shows it again and lets the Popup reset first.
 * GetPopupType looks up a specific popup component by string tag.
 */
using UnityEngine;

public class PopupInstance
{
	public GameObject popupGO;
	Transform transform;
 	/// <summary>
 	/// Set once in the constructor so Reuse skips repeated GetComponent lookups.
 	/// </summary>
 	bool hasPopupComponent;
	public Popup popup;
	private bool active;
	public PopupInstance(GameObject popupGameObject)
	{
		popupGO = popupGameObject;
		transform = popupGO.transform;
		popupGO.SetActive(false);
		if(popupGO.GetComponent<Popup>())
		{
			hasPopupComponent = true;
			popup = popupGO.GetComponent<Popup>();
			popup.active = false;
		}
	}

	public void Reuse()
	{
		if(hasPopupComponent)
		{
			// Runs before SetActive(true) and before active becomes true.
			popup.OnPopupReuse();
		}
		popupGO.SetActive(true);
		if(hasPopupComponent)
		{
			popup.active = true;
		}
	}

	public void SetParent(Transform parentTransform)
	{
		transform.SetParent(parentTransform);
	}

	public Component GetPopupType(string tag)
	{
		switch (tag)
		{
			case "Skin":
				return popupGO.GetComponent<SkinPopup>();
			case "Cat":
				return popupGO.GetComponent<CatPopup>();
			case "SocialCat":
				return popupGO.GetComponent<SocialCatPopup>();
			case "Fished":
				return popupGO.GetComponent<FishingPopup>();
			case "Quit":
				return popupGO.GetComponent<QuitPopUp>();
			case "Relic":
				return popupGO.GetComponent<RelicPopup>();
			case "Season":
				return popupGO.GetComponent<SeasonPopup>();
			case "Rate":
				return popupGO.GetComponent<RatePopup>();
			case "Box":
				return popupGO.GetComponent<BoxPopup>();
			case "Resources":
				return popupGO.GetComponent<ResourcesPopup>();
			// Unknown tags return null, as does a known tag whose component is absent.
			default:
				return null;
		}
	}
}
