// Etats d'une fenêtre d'action (ActionsF.etat) : fermée, ouverte après son animation de zoom.
public static class Etat {
    public const uint ferme = 0;
    /// <summary>
    /// The value 1 is one of the two states ActionsXanaTerrestre.annuler accepts, alongside 2.
    /// </summary>
    public const uint animzoom2 = 1;
}
