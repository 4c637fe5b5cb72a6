/// <summary>
/// Four tower actions passed to agirTour, such as destroySector.
/// </summary>
public enum ActionTour { codeLyoko, codeEarth, destroySector, retrieveData }
