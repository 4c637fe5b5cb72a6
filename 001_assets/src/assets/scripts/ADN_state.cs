// Etats ADN d'un LyokoGuerrier (LyokoGuerrier.get_ADN_state).
public static class ADN_state {
    public const int ADN_DevirtMortelle_ACTIVE = 1;
}
