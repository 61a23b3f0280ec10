/// <summary>
/// PlayerPrefs key names of the coin store's pack flags ("true" once a pack was bought).
/// </summary>
public class GameEnums {
	public const string MiniPackBtn = "MiniPackBtn";
	public const string BoosterPackBtn = "BoosterPackBtn";
	public const string ProPackBtn = "ProPackBtn";
	public const string SuperPackBtn = "SuperPackBtn";
	public const string MegaPackBtn = "MegaPackBtn";
	public const string UltraPackBtn = "UltraPackBtn";
}
