/*
 * Debug tab titled DATA. It shows the countdown to the next Octahedron sync and can sync right
 * away or after bumping the save counter. It also erases local prefs, cloud data, or both, and
 * then quits. Each erase button needs repeated taps, with the countdown shown in its label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Hedron
{
  public class DebugMenu_Data : DebugSection
  {
    private int sureLocal;
    private int sureCloud;
    private int sureAll;

    /// <summary>
    /// With sureLocal at 3, taps show "? 3", "? 2" and "? 1"; the fourth tap erases. So an erase
    /// takes four taps after Enter.
    /// </summary>
    const int maxTaps = 3;

    public DebugMenu_Data() : base( "DATA" ) { }

    public override void Enter( )
    {
      // Entering the tab rearms all three erase confirmations.
      sureLocal = maxTaps;
      sureCloud = maxTaps;
      sureAll = maxTaps;
    }

    public override void Draw( float _y = 0f, float _x = 0f )
    {
    float x = _x;
    float y = _y;
    float width = Screen.width * .3334f;
    float heigth = Screen.height * .1f;

    // Seconds until the timed sync, syncPeriod after lastTime. The value is negative once overdue.
    float secs = Octahedron.syncPeriod - ( Octahedron.realtimeSinceStartup - Octahedron.lastTime );
    if (Button(ref x, ref y, 2 * width, heigth, 
      "Next sync: " + Tools.SecondsToText(Mathf.CeilToInt(secs),true,true)
      + "\nAllowed: " + Octahedron.allowed.ToString()
      + " Delayed: " + (Octahedron.delayedResult != null).ToString()
      + "\nSYNC NOW"))
    {
      Octahedron.Check(true);
    }

    if ( Button( ref x, ref y, width, heigth, "FORCE SYNC" ) )
    {
      SaveCentral.saveCount.SetValue( SaveCentral.saveCount.content + 1, false );
      Octahedron.Check(true);
    }

    if ( Button( ref x, ref y, width, heigth, "ERASE LOCAL" + ( sureLocal < maxTaps ? "? " + ( sureLocal + 1 ) : string.Empty ) ) )
    {
      if ( sureLocal == 0 )
      {
        PlayerPrefs.DeleteAll( );

        Quit();
      }

      sureLocal--;
    }

    if ( Button( ref x, ref y, width, heigth, "ERASE CLOUD" + ( sureCloud < maxTaps ? "? " + ( sureCloud + 1 ) : string.Empty ) ) )
    {
      if ( sureCloud == 0 )
      {
        Octahedron.Erase( );

        // After the cloud erase, the counter rearms because the app keeps running.
        sureCloud = maxTaps;
      }
      else
        sureCloud--;
    }

    if ( Button( ref x, ref y, width, heigth, "ERASE ALL" + ( sureAll < maxTaps ? "? " + ( sureAll + 1 ) : string.Empty ) ) )
    {
      if ( sureAll == 0 )
          Octahedron.Erase( ()=>
          {
              PlayerPrefs.DeleteAll( );

              Quit();
          });

      sureAll--;
    }
  }
    public static void Quit()
    {
      Application.Quit( );
    }
  }
}
