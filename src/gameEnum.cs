/// <summary>
/// PlayerPrefs key names of the level-editor game.
/// </summary>
public class gameEnum {
	public const string Score = "Score";
	public const string Earnedcash = "Earnedcash";
	public const string LevelsUnlocked = "LevelsUnlocked";
	// Unlock strings: one char a slot, '1' owned.
	public const string Bikesunlocked = "Bikesunlocked";
	public const string Helmetsunlocked = "Helmetsunlocked";
	public const string Jerseyunlocked = "Jerseyunlocked";
	public const string Packsunlocked = "Packsunlocked";
	public const string Trouserunlocked = "Trouserunlocked";
	// Free-coin and coin-pack flags, "true" or "false".
	public const string Likeus = "Likeus";
	public const string Share = "Share";
	public const string Download = "Download";
	public const string Booster = "Booster";
	public const string Pro = "Pro";
	public const string Super = "Super";
	public const string Mega = "Mega";
	public const string Pleasewaitfortheadtoload = "Pleasewaitfortheadtoload";
	public const string CBAds = "CBAds";
	public const string RVVideoCount = "RVVideoCount";
}
