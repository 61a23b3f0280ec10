/// <summary>
/// PlayerPrefs key names of the ride game.
/// </summary>
public class MyGameprefs {
	// Written on the first completed level; until then the intro shows.
	public const string Is_GameNew = "Is_GameNew";
}
