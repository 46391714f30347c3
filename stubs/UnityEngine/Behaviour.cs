// Stand-in for the engine's Behaviour.
namespace UnityEngine;

public class Behaviour : Component
{
  bool isEnabled = true;
  internal bool awoken, live, started;

  public bool enabled
  {
    get { return isEnabled; }
    set
    {
      isEnabled = value;
      if ( awoken ) Sync();
    }
  }

  internal bool running => !destroyed && awoken && isEnabled && gameObject.activeInHierarchy;

  // Awake the first time the object is active; OnEnable/OnDisable when `running` changes.
  internal void Sync()
  {
    if ( !awoken && gameObject.activeInHierarchy )
    {
      awoken = true;
      Host.Send( this, "Awake" );
    }
    bool want = running;
    if ( want == live ) return;
    live = want;
    Host.Send( this, want ? "OnEnable" : "OnDisable" );
  }
}
