using UnityEngine;

/// <summary>
/// The game's start: the debug menu, the consent dialog, analytics and the season popup.
/// </summary>
public class GameControl : MonoBehaviour
{
	public static GameControl instance;

	/// <summary>
	/// Two skins a month, January's first.
	/// </summary>
	public SkinMeta[] seasonalSkins;
	public GameObject consent;

	static PrefInt seasonSeen = new PrefInt("season_seen", Pref.MergeType.Local);

	void Awake()
	{
		instance = this;
		Hedron.DebugMenu.Initiate();
		Hedron.DebugMenu.sections.Add(new DebugMenu_Notifications());
		Hedron.DebugMenu.sections.Add(new DebugMenu_SailorCats());
	}

	void Start()
	{
		// The dialog shows until the player answers it.
		if(Hedron.Legal.consent.content == 0)
		{
			Hedron.Consent.onEnded = GoOn;
			consent.SetActive(true);
		}
		else
			GoOn();
	}

	// The cloud save syncs on its own once its period has passed.
	void Update()
	{
		Hedron.Octahedron.Check(false);
	}

	void GoOn()
	{
		StaticAnalytics.Initialize();

		// The season popup shows once a month.
		int month = System.DateTime.Now.Year * 12 + System.DateTime.Now.Month;
		if(seasonSeen.content != month)
		{
			seasonSeen.SetValue(month);
			UIController.instance.queue.Add(delegate
			{
				PopupPool.Instance.ReusePopup<SeasonPopup>().PrepareForSeason();
			});
		}
	}

	void OnApplicationPause(bool paused)
	{
		if(paused)
		{
			StaticAnalytics.LeftApplication();
			NotificationsManager.Schedule();
		}
		else
			StaticAnalytics.ReturnedApplication();
	}
}
