/// <summary>
/// Holds one zone's BoatMeta, built from the zone number passed in.
/// </summary>
public class ZoneMeta
{
	public BoatMeta boat;

	public ZoneMeta(int zone)
	{
		boat = new BoatMeta(zone);
	}
}
