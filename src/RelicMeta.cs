/// <summary>
/// One relic, whose owned count is saved under a zone-and-id key and registered with SaveCentral.
/// </summary>
public class RelicMeta
{
	public enum Zone { Zero, One, Two, Three }

	public Zone zone;
	public PrefInt owned;

	public RelicMeta(Zone zone, int id)
	{
		this.zone = zone;
		owned = new PrefInt("relic_" + (int)zone + "_" + id, Pref.MergeType.Greater);
		SaveCentral.AddPref(owned);
	}

	public void AddOne()
	{
		owned.Add(1);
	}
}
