/*
 * Builds every object the game needs in code and wires its public and private fields before any
 * component wakes. Make creates each root object inactive, so its components' Awake waits for
 * SetActive(true); a child made with a parent only follows the parent's state. Build therefore
 * fills fields first and then activates objects group by group. The popups are assigned to
 * PopupPool before the pool wakes, and the Director is active before the products are built.
 * Product, Buttons and Label repeat the same child layout across many objects, and Set reaches
 * private fields through reflection.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code, as the engine would load it: each object is built inactive,
/// its serialized fields are set, then it is activated.
/// </summary>
public static class Scene
{
  public static void Build( )
  {
    // Registers the store's items with AppStore first; shells1, baits1 and resources1 are the SKUs
    // given to the Shells, DailyBaits and DailyResources products in Market.
    AppStore.Add( "sailorcats.pack1", "$4.99", "USD" );
    AppStore.Add( "shells1", "$1.99", "USD" );
    AppStore.Add( "baits1", "$0.99", "USD" );
    AppStore.Add( "resources1", "$0.99", "USD" );

    GameObject camera = Make( "Main Camera" );
    camera.tag = "MainCamera";
    camera.AddComponent<Camera>( );
    camera.AddComponent<CameraController>( );
    camera.AddComponent<FillCamera>( );
    camera.SetActive( true );

    GameObject events = Make( "EventSystem" );
    // A single EventSystem is added and handed to DragThresholdUtil in one statement, so both live
    // on the same object.
    events.AddComponent<DragThresholdUtil>( ).eventSystem = events.AddComponent<EventSystem>( );
    events.SetActive( true );

    GameObject coins = Make( "Coins" );
    CoinsController coinsController = coins.AddComponent<CoinsController>( );
    coinsController.canvas = coins.AddComponent<Canvas>( );
    // The three counters are children of Coins, and CoinsController.StartAnim flies coins toward
    // their positions.
    coinsController.coinsCounter = Make( "CoinsCounter", coins ).transform;
    coinsController.woodCounter = Make( "WoodCounter", coins ).transform;
    coinsController.shellsCounter = Make( "ShellsCounter", coins ).transform;
    coins.AddComponent<CoinPool>( );
    GameObject ui = Make( "UI" );
    ui.AddComponent<UIController>( ).coinsController = coinsController;
    Veil veil = ui.AddComponent<Veil>( );
    // The veil child starts hidden even after UI activates, because a child switched off stays off
    // whatever its parent does.
    veil.veil = Make( "Veil", ui );
    veil.veil.AddComponent<Image>( );
    veil.veil.SetActive( false );
    // Coins activates only after its fields are set, and from here on CoinPool.instance is filled
    // by CoinPool's Awake.
    coins.SetActive( true );
    ui.SetActive( true );

    // The four builders return inactive popups, which are all activated here, before the pool
    // object.
    GameObject[] popups = { ResourcesPopup( ), SeasonPopup( ), FishingPopup( ), SkinPopup( ) };
    foreach ( GameObject popup in popups ) popup.SetActive( true );
    GameObject pool = Make( "PopupPool" );
    // The array is assigned before the pool activates, because PopupPool.Awake wraps every entry
    // of popups.
    pool.AddComponent<PopupPool>( ).popups = popups;
    pool.SetActive( true );

    GameObject control = Make( "GameControl" );
    GameControl game = control.AddComponent<GameControl>( );
    game.seasonalSkins = new SkinMeta[ 24 ];
    // Copies the first 24 skins of GeneralStats.idSkins; Array.Copy throws if that array holds
    // fewer than 24.
    System.Array.Copy( GeneralStats.idSkins, game.seasonalSkins, 24 );
    game.consent = Consent( );
    control.SetActive( true );

    Market( );

    GameObject slot = Make( "BoatSlot" );
    slot.AddComponent<BoatSlot>( );
    slot.SetActive( true );
    GameObject bubble = Make( "Bubble" );
    // The bubble gets the slot created just above, read back through GetComponent.
    bubble.AddComponent<Bubble>( ).slot = slot.GetComponent<BoatSlot>( );
    bubble.SetActive( true );

    GameObject anchor = Make( "Anchor" );
    anchor.AddComponent<AnchorObjectFX>( );
    anchor.SetActive( true );

    GameObject debug = Make( "DebugMenu" );
    debug.AddComponent<Hedron.DebugMenu>( );
    debug.SetActive( true );
  }

  static GameObject ResourcesPopup( )
  {
    GameObject go = Make( "ResourcesPopup" );
    go.tag = "Resources";
    ResourcesPopup popup = go.AddComponent<ResourcesPopup>( );
    popup.canvas = go.AddComponent<Canvas>( );
    popup.coins = Label( "Coins", go );
    popup.woods = Label( "Wood", go );
    // The centers are the labels' own transforms, not separate objects.
    popup.coinsCenter = popup.coins.transform;
    popup.woodsCenter = popup.woods.transform;
    popup.niceButton = Make( "NiceButton", go );
    popup.getMoreButton = Make( "GetMoreButton", go );
    popup.getMoreButtonText = Label( "GetMoreText", popup.getMoreButton );
    // A linear curve from (0, 0) to (1, 1), so output equals input: 0.25 gives 0.25.
    popup.transition = new AnimationCurve( new Keyframe( 0f, 0f ), new Keyframe( 1f, 1f ) );
    // Private fields, set by name; both arrays hold three entries, and the probabilities add up to
    // 1.
    Set( popup, "rewardProbs", new float[] { .5f, .3f, .2f } );
    Set( popup, "rewardFactors", new int[] { 2, 3, 4 } );
    return go;
  }

  static GameObject SeasonPopup( )
  {
    GameObject go = Make( "SeasonPopup" );
    go.tag = "Season";
    SeasonPopup popup = go.AddComponent<SeasonPopup>( );
    popup.canvas = go.AddComponent<Canvas>( );
    popup.titleText = Label( "Title", go );
    popup.seasonDateText = Label( "Dates", go );
    popup.catContainer1 = Make( "Cat1", go ).transform;
    popup.catContainer2 = Make( "Cat2", go ).transform;
    GameObject confeti = Make( "Confeti", go );
    popup.confeti = confeti.AddComponent<ParticleSystem>( );
    // Confetti starts hidden; activating its parent does not show it.
    confeti.SetActive( false );
    return go;
  }

  static GameObject FishingPopup( )
  {
    GameObject go = Make( "FishingPopup" );
    go.tag = "Fished";
    FishingPopup popup = go.AddComponent<FishingPopup>( );
    popup.canvas = go.AddComponent<Canvas>( );
    popup.amount = Label( "Amount", go );
    popup.center = popup.amount.transform;
    popup.coinIcon = Make( "CoinIcon", go );
    popup.woodIcon = Make( "WoodIcon", go );
    popup.hardIcon = Make( "ShellIcon", go );
    return go;
  }

  static GameObject SkinPopup( )
  {
    GameObject go = Make( "SkinPopup" );
    go.tag = "Skin";
    SkinPopup popup = go.AddComponent<SkinPopup>( );
    popup.canvas = go.AddComponent<Canvas>( );
    popup.catContainer = Make( "Cat", go ).transform;
    popup.newMark = Make( "New", go );
    // The NEW! label lives under newMark, so SkinPopup.PrepareFor shows or hides both through
    // newMark alone.
    Label( "NewText", popup.newMark ).text = "NEW!";
    return go;
  }

  /// <summary>
  /// The consent dialog stays inactive until GameControl shows it.
  /// </summary>
  static GameObject Consent( )
  {
    GameObject go = Make( "Consent" );
    Hedron.Consent consent = go.AddComponent<Hedron.Consent>( );
    consent.step1 = Make( "Step1", go );
    consent.step2 = Make( "Step2", go );
    // stepRect is step2's RectTransform, added here because Make gives a plain Transform.
    consent.stepRect = consent.step2.AddComponent<RectTransform>( );
    consent.texts = new Text[] { Label( "Title", consent.step1 ), Label( "Question", consent.step1 ), Label( "Title", consent.step2 ), Label( "Body", consent.step2 ) };
    // Only step1 shows at first; step2 stays off even after the dialog is activated.
    consent.step2.SetActive( false );
    return go;
  }

  /// <summary>
  /// The products are built and activated before the market, which refreshes them when it opens.
  /// </summary>
  static void Market( )
  {
    GameObject go = Make( "Market" );
    Market market = go.AddComponent<Market>( );
    market.canvas = go.AddComponent<Canvas>( );
    // The Director holding the market activates before any product exists, so Director.instance is
    // already set while the products are built and activated.
    GameObject director = Make( "Director" );
    director.AddComponent<Director>( ).market = market;
    director.AddComponent<Purchases>( );
    director.SetActive( true );

    // Each product is a root object that stays inactive until the loop at the end of Market.
    StoreProduct_Free free = Product<StoreProduct_Free>( "FreeGift", market );
    free.receiveText = Label( "Receive", free.gameObject );
    free.item = new GameObject[] { Make( "CoinIcon", free.gameObject ), Make( "WoodIcon", free.gameObject ) };
    Buttons( free.gameObject, out free.button, out free.check );
    // Colour channels run from 0 to 1, with alpha 1.
    free.coinColor = new Color( 1f, .8f, 0f, 1f );
    free.woodColor = new Color( .6f, .4f, .2f, 1f );

    StoreProduct_Video video = Product<StoreProduct_Video>( "VideoShells", market );
    video.receiveText = Label( "Receive", video.gameObject );
    video.videosText = Label( "Videos", video.gameObject );
    Buttons( video.gameObject, out video.button, out video.check );

    StoreProduct_Skin skin = Product<StoreProduct_Skin>( "DailySkin", market );
    skin.spendText = Label( "Price", skin.gameObject );
    GameObject maniqui = Make( "Maniqui", skin.gameObject );
    maniqui.AddComponent<SpriteRenderer>( );
    // The mannequin gets its SpriteRenderer before Cat, because Cat's methods fetch it with
    // GetComponent.
    skin.maniqui = maniqui.AddComponent<Cat>( );
    Buttons( skin.gameObject, out skin.button, out skin.check );

    StoreProduct_Pack pack = Product<StoreProduct_Pack>( "Pack", market );
    pack.price = Label( "Price", pack.gameObject );
    pack.title = Label( "Title", pack.gameObject );
    pack.title.text = "Starter pack";
    pack.time = Label( "Time", pack.gameObject );
    pack.notification = Make( "New", pack.gameObject );
    Buttons( pack.gameObject, out pack.button, out pack.check );

    Shell_StoreProduct shells = Product<Shell_StoreProduct>( "Shells", market );
    shells.sku = "shells1";
    shells.normalQtyText = Label( "Price", shells.gameObject );

    StoreProduct_DailyBaits baits = Product<StoreProduct_DailyBaits>( "DailyBaits", market );
    baits.sku = "baits1";
    baits.price = Label( "Price", baits.gameObject );
    baits.description = Label( "Description", baits.gameObject );
    Buttons( baits.gameObject, out baits.button, out baits.check );

    StoreProduct_DailyResources resources = Product<StoreProduct_DailyResources>( "DailyResources", market );
    resources.sku = "resources1";
    resources.price = Label( "Price", resources.gameObject );
    resources.resource1 = Label( "Coins", resources.gameObject );
    resources.resource2 = Label( "Wood", resources.gameObject );
    Buttons( resources.gameObject, out resources.button, out resources.check );

    // This array order is the order in which the products activate, so it is also the order of
    // their Awake calls.
    market.products = new StoreProduct[] { free, video, skin, pack, shells, baits, resources };
    foreach ( StoreProduct product in market.products ) product.gameObject.SetActive( true );
    go.SetActive( true );
  }

  /// <summary>
  /// productID is the object's name; every product shares the market's canvas but gets its own
  /// CanvasGroup.
  /// </summary>
  static T Product<T>( string _name, Market _market ) where T : StoreProduct, new()
  {
    GameObject go = Make( _name );
    T product = go.AddComponent<T>( );
    product.productID = _name;
    product.canvas = _market.canvas;
    product.canvasGroup = go.AddComponent<CanvasGroup>( );
    return product;
  }

  static void Buttons( GameObject _parent, out GameObject _button, out GameObject _check )
  {
    _button = Make( "Button", _parent );
    _check = Make( "Check", _parent );
    // Every Check child carries an OK label; the names Button and Check repeat under each product
    // and differ only by their parent path.
    Label( "CheckText", _check ).text = "OK";
  }

  /// <summary>
  /// A new object, inactive when it has no parent.
  /// </summary>
  static GameObject Make( string _name, GameObject _parent = null )
  {
    GameObject go = new GameObject( _name );
    // Root objects start inactive so their components wait to wake; a child stays active itself
    // and follows its parent.
    if ( _parent == null ) go.SetActive( false );
    else go.transform.SetParent( _parent.transform );
    return go;
  }

  static Text Label( string _name, GameObject _parent )
  {
    return Make( _name, _parent ).AddComponent<Text>( );
  }

  /// <summary>
  /// Sets a private serialized field, as the engine does from the scene.
  /// </summary>
  static void Set( object _target, string _field, object _value )
  {
    // GetField with NonPublic finds only fields of the runtime type itself, not a base class's
    // private fields; a wrong name makes it return null, and SetValue then throws
    // NullReferenceException.
    _target.GetType( ).GetField( _field, BindingFlags.Instance | BindingFlags.NonPublic ).SetValue( _target, _value );
  }
}
