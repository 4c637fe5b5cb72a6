// Etat de la fenêtre liée à la barre de transfert (ActionsF.etat) : fermée, ou ouverte en transition.
public static class CaseStatus {
    public const uint cNormal = 0;
    public const uint cTransition = 1;
}
