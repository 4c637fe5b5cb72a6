/// <summary>
/// Button actions, starting with nothing; several share names with ActionTour, such as
/// destroySector.
/// </summary>
public enum TypeButtonAction { nothing, entrerTour, sortirTour, codeLyoko, codeEarth, changeSector, destroySector, retrieveData, monterOverV }
