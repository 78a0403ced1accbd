/// <summary>
/// Booster kinds; each value is its index in RaceCombos.combos (Money 0, Score 1).
/// </summary>
public enum BoosterType
{
	Money,
	Score
}
