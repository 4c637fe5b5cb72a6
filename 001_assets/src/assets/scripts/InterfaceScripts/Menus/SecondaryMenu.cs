/// <summary>
/// Eight secondary menu kinds, from actions through strategies.
/// </summary>
public enum SecondaryMenu { actions, emplacement, lyokowarriors, monsters, overvehicules, cibleAllies, cibleEnnemis, strategies }
