/// <summary>
/// The costs of a zone's boat, one a level, from the remote config.
/// </summary>
public class BoatMeta
{
	public const int levels = 5;

	public ServerInt[] r_coinCosts = new ServerInt[levels];
	public ServerInt[] r_woodCosts = new ServerInt[levels];

	public BoatMeta(int zone)
	{
		for(int level = 0; level < levels; level++)
		{
			r_coinCosts[level] = new ServerInt("boat_" + zone + "_coins_" + level, 250 * (zone + 1) * (level + 1), ServerConfigs.ProviderType.Any);
			r_woodCosts[level] = new ServerInt("boat_" + zone + "_wood_" + level, 100 * (zone + 1) * (level + 1), ServerConfigs.ProviderType.Any);
		}
	}
}
