// Etats de la fenêtre mémoire LyokoGuerrier (ActionsF.etat).
public static class EtatsMemLG {
    public const uint FERME = 0;
}
