/*
 * Holds two UI behaviours. Consent shows the legal text split into localized parts and, on each
 * answer, reports the choice to Legal, destroys itself and raises onEnded. DebugMenu keeps a
 * static list of sections and toggles visibility after five taps on an invisible top-left square,
 * saving that state in a local pref. Each frame it updates every section, and in OnGUI it draws a
 * tab row and the chosen section.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Hedron
{
  public class Consent : MonoBehaviour
  {
    public GameObject step1;
    public GameObject step2;
    public RectTransform stepRect;
    /// <summary>
    /// Raised after Less16, Yes or No, once the consent object has been destroyed.
    /// </summary>
    public static Action onEnded;

    public Text[] texts;

    public void OnEnable()
    {
      ChargeTexts();
    }

    public void Less16()
    {
      Legal.HitMinor( );
      GameObject.Destroy( gameObject );
      if ( onEnded != null ) onEnded( );
    }
    public void ChargeTexts()
    {
      string completeText;
      // Consent text is split on '$' into one entry per language. Content of "n" or "N" switches
      // to the localized "legal" text instead.
      if ( Legal.consentText.content != "n" && Legal.consentText.content != "N" )
      {
        string[] rawLangTexts = Legal.consentText.content.Split( new char[] { '$' } );
        // An out-of-range language index falls back to entry 0. For "A$B" with language 2, the
        // text is "A".
        completeText = rawLangTexts[ Options.language.content < rawLangTexts.Length ? Options.language.content : 0 ];
      }
      else
      {
        //Si el mensaje lo ha mandado el sistema
        completeText = Localization.GetText( "legal", 1 );
      }

      string[] textos = completeText.Split( new char[] { '|' } );
      // Text element i gets the i-th '|' segment, so the text needs at least as many segments as
      // there are elements.
      for ( int i = 0; i < texts.Length; i++ )
      {
        texts[ i ].text = textos[ i ];
      }
    }

    public void More16( )
    {
      step1.SetActive( false );
      step2.SetActive( true );
      // Rebuilds the layout right away so stepRect is sized for step2 once it becomes active.
      UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate( stepRect );
    }
    public void Yes()
    {
      Legal.HitConsent( );
      GameObject.Destroy( gameObject );
      if ( onEnded != null ) onEnded( );
    }
    public void No()
    {
      Legal.HitNoConsent();
      GameObject.Destroy( gameObject );
      if ( onEnded != null ) onEnded( );
    }
    public void Privacy()
    {
      Application.OpenURL( "http://studio.example/legal/privacy_sailorcats.html" );
    }
  }

  public class DebugMenu : MonoBehaviour
  {
    private const string build = "2018_12_05_03";
    public const bool debug = false;

    public static List<DebugSection> sections;
    private static PrefBool m_debugActive;

    /// <summary>
    /// -1 means no section is chosen: every section gets `_active` false, and OnGUI draws none.
    /// </summary>
    static int currentSection = -1;

    public static bool active
    { get { return false; } }
    private static PrefBool debugActive
    {
      get
      {
        // Created lazily on first use and stored under a local pref key, with false as the
        // default.
        if ( m_debugActive == null ) m_debugActive = new PrefBool( "hedron_debugActive", Pref.MergeType.Local, false );
        return m_debugActive;
      }
    }

    static int open = 0;
    static EventSystem eventSystem;
    public static bool showing;
    static int page;
    static GUIStyle hidden = new GUIStyle( "none" );

    public static void Initiate()
    {
      sections = new List<DebugSection> { new DebugMenu_Data( ) };
      currentSection = -1;
      open = 0;
      // Restores the visible state saved by the last toggle.
      showing = debugActive.content;
    }

    /// <summary>
    /// Five taps on the hidden corner show or hide the menu.
    /// </summary>
    public static void TickOpen( )
    {
      open++;
      if ( open < 5 ) return;

      open = 0;
      showing = !showing;
      debugActive.SetValue( showing );
    }

    public void Update()
    {
      // Every section is updated each frame, not only the current one; `_active` tells each
      // section whether it is current.
      for ( int i = 0; i < sections.Count; i++ ) sections[ i ].Update( Time.deltaTime, i == currentSection );
    }

    /// <summary>
    /// The hidden corner is the top left square; while showing, the section tabs fill the rest of
    /// that row and the current section is drawn under it.
    /// </summary>
    private void OnGUI( )
    {
      float corner = Screen.width * .1f;
      if ( GUI.Button( new Rect( 0f, 0f, corner, corner ), string.Empty, hidden ) ) TickOpen( );
      if ( !showing ) return;

      float x = corner;
      float y = 0f;
      for ( int i = 0; i < sections.Count; i++ )
      {
        // Tabs share the row to the right of the corner. On a 1000-pixel-wide screen with one
        // section, the corner is 100 and the tab is 900 wide.
        if ( DebugSection.Button( ref x, ref y, ( Screen.width - corner ) / sections.Count, corner, sections[ i ].title ) )
        {
          // The previous section exits before the new one enters. Clicking the current tab exits
          // and re-enters it, which resets DATA's tap counters.
          if ( currentSection >= 0 ) sections[ currentSection ].Exit( );
          currentSection = i;
          sections[ i ].Enter( );
        }
      }

      // After the last tab, x reaches the screen width and Button wraps, so y equals corner and
      // the section draws under the tab row.
      if ( currentSection >= 0 ) sections[ currentSection ].Draw( y );
    }
  }
}
