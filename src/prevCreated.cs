/// <summary>
/// Set when a level fetched from the level server waits to be placed in the editor scene.
/// </summary>
public class prevCreated {
	public static bool lvledit;
}
