/// <summary>
/// Theme indices in the order LoadLevel opens Theme1..Theme3.
/// </summary>
public enum ThemeNumber { CITY_THEME = 0, DESERT_THEME = 1, FOREST_THEME = 2 }
