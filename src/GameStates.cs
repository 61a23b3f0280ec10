/// <summary>
/// State of one ride: GameEnd once the rider died, so coins no longer count.
/// </summary>
public enum GameStates { GameStarted, GameEnd }
