/// <summary>
/// Five kinds of battle text: attackName, victoire, defaite, egalite and combat.
/// </summary>
public enum BattletxtType { attackName, victoire, defaite, egalite, combat }
