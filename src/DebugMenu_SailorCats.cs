/*
 * Debug tab titled SAILOR with two screens: a main screen of cheat buttons and a shoal spawner.
 * The main screen resets the market or dailies, grants coins, wood, shells or a relic for the
 * current zone, and refreshes any open Market. The spawner lets the user cycle zone, uses and type
 * before spawning through ShoalSystem. The selected screen is kept in a field, so it persists
 * between Draw calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugMenu_SailorCats : Hedron.DebugSection
{
  private enum SubMenus { None, SpawnShoal }
  private SubMenus submenuSelected;
  private int zoneShoal;
  private int shoalUse = 3;
  private int shoalType = 3;
  private string shoalTypeName = string.Empty;

  public DebugMenu_SailorCats() : base( "SAILOR" ) { }

  public override void Draw( float _y = 0f, float _x = 0f )
  {
    float x = _x;
    float y = _y;
    // Button moves to a new row once x reaches the screen edge. Two w buttons or three w2 buttons
    // fill a row, because 3 × .3334 slightly exceeds the full width.
    float w = Screen.width * .5f;
    float w2 = Screen.width * .3334f;
    float h = Screen.height * .1f;

    switch ( submenuSelected )
    {
      case SubMenus.None:
      {
        if ( Button( ref x, ref y, w, h, "RESET MARKET" ) )
        {
          Director.instance.market.Reset();
          if ( Market.instance != null ) Market.instance.Refresh();
        }

        if ( Button( ref x, ref y, w, h, "SPAWN SHOAL" ) )
        {
          submenuSelected = SubMenus.SpawnShoal;
        }

        if ( Button( ref x, ref y, w2, h, "COINS\n10000" ))
        {
          GeneralStats.AddCoins( 10000 );
        }

        if ( Button( ref x, ref y, w2, h, "WOOD\n10000" ) )
        {
          GeneralStats.AddWood( 10000 );
        }

        if ( Button( ref x, ref y, w2, h, "SHELLS\n10" ) )
        {
          GeneralStats.AddHard( 10 );
        }

        if ( Button( ref x, ref y, w, h, "RESET DAILYS" ) )
        {
          DailySystem.SetNewStartTimeAndCheckIfMustUpdateQuests( true );
        }

        // The label shows how many relics this zone already has out of relicsPerZone. A tap adds
        // one only when a relic exists for the zone.
        if ( Button( ref x, ref y, w, h, "ADD RELIC " + RelicSystem.TotalRelicsZone( GeneralStats.currentZone.content ) + "/" + RelicSystem.relicsPerZone ) )
        {
          var rel = RelicSystem.GetRelicFromZone( GeneralStats.currentZone.content );

          if ( rel != null ) rel.AddOne();
        }

        if ( Button( ref x, ref y, w, h, "RESET MARKET FULL" ) )
        {
          Market.UnlockedZone();
          Director.instance.market.Reset();
          if ( Market.instance != null ) Market.instance.Refresh();
        }

        if ( Button( ref x, ref y, w, h, "RESET PACK" ) )
        {
          Market.UnlockedZone();
          if ( Market.instance != null )
          {
            Market.instance.ClearDailies();
            Market.instance.Refresh();
          }
        }

        break;
      }

      case SubMenus.SpawnShoal:
      {
        // Maps the shoalType index to the label shown on the TYPE button; the order matches the
        // 0–3 cycle below.
        switch (shoalType)
        {
          case 0: shoalTypeName = "Wood"; break;
          case 1: shoalTypeName = "Coins"; break;
          case 2: shoalTypeName = "Shells"; break;
          case 3: shoalTypeName = "Relic"; break;
          default: break;
        }

        if ( Button( ref x, ref y, w2, h, "ZONE: " + zoneShoal ) )
        {
          // Cycles through the unlocked zones only. With 3 unlocked, the zone goes 0, 1, 2, 0.
          zoneShoal = ( zoneShoal + 1 ) % GeneralStats.GetZonesUnlocked();
        }
        if ( Button( ref x, ref y, w2, h, "USES: " + shoalUse ) )
        {
          // Uses keep growing with each tap and never wrap.
          shoalUse++;
        }

        if ( Button( ref x, ref y, w2, h, "TYPE: " + shoalTypeName ) )
        {
          // The type wraps after 3, so taps give Relic, Wood, Coins, Shells, Relic starting from
          // the default 3.
          shoalType = ( shoalType + 1 ) % 4;
        }

        if ( Button( ref x, ref y, w, h, "BACK" ) )
        {
          submenuSelected = SubMenus.None;
        }

        if ( Button( ref x, ref y, w, h, "SPAWN" ) )
        {
          ShoalSystem.NewSelectedShoalAtZone( zoneShoal, int.MaxValue, shoalUse,shoalType );
          // After spawning, the menu returns to the main screen; zone, uses and type keep their
          // values for the next spawn.
          submenuSelected = SubMenus.None;
        }

        break;
      }
    }
  }
}
