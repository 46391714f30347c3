/*
 * Popup that announces the seasonal skins for the current month. PrepareForSeason fills the title
 * and a date line with the month's first and last day, takes two cats from SailorPool dressed in
 * that month's pair of seasonal skins, places them above the canvas, and starts confetti and
 * sounds. Back returns both cats to the pool and hides the popup. Reuse restores the canvas
 * sorting order captured in Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class SeasonPopup : Popup
{
  #region objects
  public static SeasonPopup instance;

  public Text titleText;
  public Transform catContainer1;
  public Transform catContainer2;
  public Canvas canvas;
  public Text seasonDateText;
  public ParticleSystem confeti;

  #endregion

  #region variables
  private Cat cat1;
  private Skin skin1;
  private Cat cat2;
  private Skin skin2;
  private int initialSorting;
  #endregion

  #region mono
  #endregion

  #region instance
  public override void OnPopupReuse()
  {
    // Undoes any ForceSortingOrder call made while the popup was last shown.
    ForceSortingOrder(initialSorting);
    base.OnPopupReuse();
  }

  public override void Suscribe()
  {
    BackStackAndroid.Stack(this);
    base.Suscribe();
  }

  public override void Back()
  {
    WoloAudio.WEvent("button");
    UIController.instance.ClosedMenu();
    CoinPool.instance.RestartPool();

    // Both pooled cats go back to the pool and their references are cleared, so PrepareForSeason
    // takes fresh ones next time.
    SailorPool.ReturnSailor(cat1, skin1);
    SailorPool.ReturnSailor(cat2, skin2);
    cat1 = null;
    skin1 = null;
    cat2 = null;
    skin2 = null;

    gameObject.SetActive(false);
    active = false;
    base.Back();
  }

  public void ForceSortingOrder(int order)
  {
    canvas.sortingOrder = order;
  }

  private void Awake()
  {
    instance = this;
    canvas.worldCamera = Camera.main;
    initialSorting = canvas.sortingOrder;
  }


  public void PrepareForSeason()
  {
    titleText.text = Localization.GetText("season_popup", DateTime.Now.Month + 2);//Meses en el array empiezan en 0
    //Texto de la fecha de cambio
    string diaMañana = "";
    string diaDespués = "";

    // English gets ordinals: 31 becomes "31st" and 30 becomes "30th", with "1st" for the first
    // day. Language 1 uses plain numbers. Any other language leaves both days empty.
    int daysOfMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
    if ( Options.language.content == 0)
    {
      if ( daysOfMonth % 10 == 1)
      {
        diaDespués = daysOfMonth + "st";
      }
      else
      {
        diaDespués = daysOfMonth + "th";
      }

      diaMañana = "1st";
    }
    else if(Options.language.content == 1)
    {
      diaMañana = "1";
      diaDespués = "" + daysOfMonth;
    }

    // {0} is the first day, {1} is the last day of this month, and {2} is the month name from
    // "months" indexed from 0.
    seasonDateText.text = Localization.GetText( "season_popup", 2 ).Replace( "{0}", diaMañana ).Replace( "{1}", diaDespués ).Replace( "{2}", Localization.GetText( "months", DateTime.Now.Month - 1) );

    // Each month owns two consecutive entries in seasonalSkins. March uses 4 and 5, so a full year
    // needs 24 entries.
    skin1 = SailorPool.GetSkin(GameControl.instance.seasonalSkins[(DateTime.Now.Month - 1) * 2]);
    cat1 = SailorPool.GetManiqui();
    cat1.SetupSkin(skin1);
    cat1.transform.SetParent(catContainer1);
    // The cats sort one above the canvas and share its layer, so they draw over the popup.
    cat1.SetupOrder(canvas.sortingOrder + 1);
    cat1.SetupLayer(canvas.sortingLayerName);
    cat1.transform.localScale = Vector3.one;
    cat1.transform.localPosition = Vector3.zero;

    skin2 = SailorPool.GetSkin(GameControl.instance.seasonalSkins[(DateTime.Now.Month - 1) * 2 + 1]);
    cat2 = SailorPool.GetManiqui();
    cat2.SetupSkin(skin2);
    cat2.transform.SetParent(catContainer2);
    cat2.SetupOrder(canvas.sortingOrder + 1);
    cat2.SetupLayer(canvas.sortingLayerName);
    cat2.transform.localScale = Vector3.one;
    cat2.transform.localPosition = Vector3.zero;


    confeti.gameObject.SetActive(true);
    WoloAudio.WEvent("open_gacha");
    WoloAudio.WEvent("open_gacha_wee");
    WoloAudio.WEvent("open_gacha_new");

  }
  #endregion
  #region Buttons
  public void Close()
  {
    Back();
  }

  public void CloseOutside()
  {
    // Outside taps close the popup only after the base class's closeCooldown has run out.
    if (closeCooldown <= 0f)
    {
      Back();
    }
  }
  #endregion
}
