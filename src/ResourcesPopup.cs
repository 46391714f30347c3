/*
 * Popup that shows a coin and wood reward. PrepareFor branches on RewardLocation. Fish and Video
 * rewards run a counting animation, and Update advances it each frame. Bottle, Spin, Quest, NPC
 * and Code rewards show the amounts at once and pick a random multiplier for the ad button.
 * PubliButton plays a rewarded ad. On success it grants (factor − 1) times the amounts, logs the
 * video, closes this popup, and queues it again as a Video reward so the bonus counts up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ResourcesPopup : Popup
{
  #region objects
  public static ResourcesPopup instance;

  public Canvas canvas;
  public Text coins;
  public Text woods;
  public Transform coinsCenter;
  public Transform woodsCenter;
  public GameObject niceButton;
  public GameObject getMoreButton;
  public Text getMoreButtonText;

  /// <summary>
  /// The index GetProbArray draws from rewardProbs is used into rewardFactors, so the two arrays
  /// are read in parallel.
  /// </summary>
  [SerializeField]
  [Tooltip("Array con las probabilidades de que aparezcan los factores de rewardFactors")]
  private float[] rewardProbs;
  [SerializeField]
  [Tooltip("Array con los diferentes factores de recompensa")]
  private int[] rewardFactors;
  #endregion

  #region variables
  public AnimationCurve transition;

  private bool makeAnimationText;
  /// <summary>
  /// Static flag set once the ad button is shown while an ad is ready. PrepareFor clears it, and
  /// Update uses it so the buttons are switched only once.
  /// </summary>
  public static bool activePubli;
  private bool popUpWithPubli;
  private int woodQty;
  private int coinQty;

  /// <summary>
  /// Floating counters shown during the animation; they move from their start values toward coinQty
  /// and woodQty.
  /// </summary>
  private float prevWoodQty;
  private float prevCoinQty;


  private Vector3 coinsTextInitialScale;
  private Vector3 woodTextInitialScale;
  private const float max =1.5f;
  private float prog;
  private float value;

  [SerializeField]
  private float updateResourceTextTime = .75f;
  private float time = 0f;
  private int rewardFactor = 2;

  /// <summary>
  /// Per-frame increments set by CalculateAnimationValues.
  /// </summary>
  private float coinToAdd = 1f;
  private float woodToAdd = 1f;
  #endregion

  #region mono
  public override void Update()
  {
    // While visible, the ad button pulses between 0.9 and 1.1 scale, one full cycle per second; it
    // returns to 1 when hidden.
    getMoreButton.transform.localScale = Vector3.one * ( getMoreButton.activeSelf ? Mathf.Lerp( .9f, 1.1f, Mathf.PingPong( Time.timeSinceLevelLoad * 2f, 1f ) ) : 1f );

    // Covers an ad that becomes ready after a popup that offers one has opened.
    if ( (Hedron.Publi.ready) && (!activePubli) && popUpWithPubli )
    {
      ActivePubliButtons( true );
    }

    if ( makeAnimationText )
    {
      prevCoinQty += coinToAdd;
      prevWoodQty += woodToAdd;

      // Clamping stops the last step from overshooting, so both counters land exactly on their
      // targets and the equality check below can end the animation.
      prevCoinQty = Mathf.Clamp( prevCoinQty, 0f, coinQty );
      prevWoodQty = Mathf.Clamp( prevWoodQty, 0f, woodQty );

      coins.text = ( (int)prevCoinQty ).ToString();
      woods.text = ( (int)prevWoodQty ).ToString();

      time += Time.deltaTime;
      // prog runs from 1 down to 0 over updateResourceTextTime, then goes negative.
      prog = 1 - ( time / updateResourceTextTime );

      // The curve value picks a text scale between .33 and .495. A curve value of 1 gives value
      // 1.5 and a scale of .495.
      value = Mathf.Lerp( 1f, max, transition.Evaluate( prog ) );
      coins.transform.localScale = new Vector3( .33f * value, .33f * value, 1 );
      woods.transform.localScale = new Vector3( .33f * value, .33f * value, 1 );

      if ( prevCoinQty == coinQty && prevWoodQty == woodQty )
      {
        makeAnimationText = false;
      }
    }

    base.Update();
  }
  private void Awake()
  {
    instance = this;

    coinsTextInitialScale = coins.transform.localScale;
    woodTextInitialScale = woods.transform.localScale;

    canvas.worldCamera = Camera.main;
  }
  #endregion

  #region instance
  public override void Suscribe()
  {
    BackStackAndroid.Stack( this );
    base.Suscribe();
  }
  public override void Back()
  {
    WoloAudio.WEvent( "button" );
    UIController.UnRegisterCoinsController( canvas );
    UIController.instance.ClosedMenu();
    // Releases the coins controller registration made in OnPopupReuse before the popup hides.
    CoinPool.instance.RestartPool(); 
    gameObject.SetActive( false );
    active = false;

    base.Back();
  }

  public override void OnPopupReuse( )
  {
    UIController.RegisterCoinsController( canvas, true );
    base.OnPopupReuse( );
  }

  public void PrepareFor( int coinsQty, int woodsQty, RewardLocation poppedBy )
  {
    this.woodQty = woodsQty;
    this.coinQty = coinsQty;
    // Both ad flags start cleared, so only the branches below can show the ad button.
    activePubli = popUpWithPubli = false;

    switch ( poppedBy )
    {
      case RewardLocation.Fish:
      case RewardLocation.Video:
      {
        makeAnimationText = true;
        // A fish reward counts from 0. After a video the count starts from the amount already
        // shown: prev is the original 100 coins and the bonus is 200 at x3, so the count runs from
        // 100 to 300.
        if ( poppedBy == RewardLocation.Fish ) prevCoinQty = prevWoodQty = 0f;
        // Targets are the start value plus the new amount, so a Video bonus ends at the full
        // total.
        CalculateAnimationValues( (int)prevCoinQty + coinsQty, (int)prevWoodQty + woodsQty );
        if ( getMoreButton.activeSelf ) getMoreButton.SetActive( false );
        if ( !niceButton.activeSelf ) niceButton.SetActive( true );
        break;
      }
      case RewardLocation.Bottle:
      case RewardLocation.Spin:
      case RewardLocation.Quest:
      case RewardLocation.NPC:
      case RewardLocation.Code:
      {
        popUpWithPubli = true;
        coins.text = coinsQty.ToString();
        woods.text = woodsQty.ToString();
        // The ad button is chosen right away if an ad is ready; otherwise only the nice button
        // shows until Update sees readiness.
        ActivePubliButtons( true );
        break;
      }
      default:
      {
        //Si es una compra no tiene ningun boton de recompensa (No debería entrar aqui)
        break;
      }
    }

    // Animate coins!
    UIController.instance.coinsController.StartAnim( 1, coinsCenter.position, coinsQty );
    // Coin and wood fly-in animations start for every location, including the default branch.
    UIController.instance.coinsController.StartAnim( 2, woodsCenter.position, woodsQty );
  }


  //Funciones para el textUpdate
  private void CalculateAnimationValues( int coinEnd, int woodEnd )
  {
    woodQty = woodEnd;
    coinQty = coinEnd;
    time = 0f;

    // The step uses the current frame's deltaTime. For 300 coins, 0.75 seconds and 0.0167 seconds
    // per frame, the step is about 6.7, or roughly 45 frames; a different frame rate changes the
    // real duration.
    woodToAdd = ( (woodEnd - prevWoodQty) * Time.deltaTime / updateResourceTextTime );
    coinToAdd = ( (coinEnd - prevCoinQty) * Time.deltaTime / updateResourceTextTime );
  }

  private void ActivePubliButtons( bool state )
  {

    if ( niceButton.activeSelf ) niceButton.SetActive( !state );

    if ( Hedron.Publi.ready )
    {
      activePubli = true;
      if ( !getMoreButton.activeSelf ) getMoreButton.SetActive( state );
    }
    else
    {
      if ( getMoreButton.activeSelf ) getMoreButton.SetActive( !state );
      //show the back button if private ad is not ready
      if ( !niceButton.activeSelf ) niceButton.SetActive( state );
    }

    // A new multiplier is drawn on each call, and its label shows as "x" plus the factor.
    rewardFactor = rewardFactors[ Fishing.GetProbArray( rewardProbs ) ];
    getMoreButtonText.text = "<size=26>x</size><size=15> </size>" + rewardFactor;
  }

  public enum RewardLocation { Fish, Video, Bottle, Spin, Quest, NPC, Code, Purchase }

  #region Buttons
  public void PubliButton()
  {
    if ( Hedron.Publi.ready )
    {
      WoloAudio.WEvent( "button" );
      Hedron.Publi.ShowRewardedAd(
      //Si clica el botón se le da la recompensa
      () =>
      {
        GeneralStats.AddWood( woodQty * ( rewardFactor - 1 ) );
        // Adds only the extra part. At factor 3 with 100 coins, this adds 200.
        GeneralStats.AddCoins( coinQty * ( rewardFactor - 1 ) );
        StaticAnalytics.VideoLocation videoLocation;

        // Factors other than 2, 3 or 4 are logged as x2.
        switch ( rewardFactor )
        {
          case 2: videoLocation = StaticAnalytics.VideoLocation.Resourcesx2; break;
          case 3: videoLocation = StaticAnalytics.VideoLocation.Resourcesx3; break;
          case 4: videoLocation = StaticAnalytics.VideoLocation.Resourcesx4; break;
          default: videoLocation = StaticAnalytics.VideoLocation.Resourcesx2; break;
        }

        StaticAnalytics.SeenVideo( videoLocation, woodQty + coinQty );
        // Inserting at index 0 puts the bonus popup first in the UI queue. Setting prev to the
        // original amounts makes the Video animation count up from them.
        UIController.instance.queue.Insert( 0, () =>
        {
          WoloAudio.WEvent( "popup" );
          prevWoodQty = woodQty;
          prevCoinQty = coinQty;
          PopupPool.Instance.ReusePopup<ResourcesPopup>().PrepareFor( coinQty * ( rewardFactor - 1 ), woodQty * ( rewardFactor - 1 ), ResourcesPopup.RewardLocation.Video );
        } );
        // Closes this instance after queuing; the queued action reuses a pooled ResourcesPopup.
        Back();
      },
      // Si no pues ya verás
      () =>
      {
        Veil.instance.ActiveVeilWithTimer( 5f );
      },
      () =>
      {
        Veil.instance.DisableVeil();
      }
      );
    }
  }

  #endregion
  #endregion
}
