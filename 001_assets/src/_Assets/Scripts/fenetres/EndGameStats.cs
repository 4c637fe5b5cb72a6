// Statistiques de la partie pour l'écran de fin
public static class EndGameStats {

    public static int timelineCreated;
}
