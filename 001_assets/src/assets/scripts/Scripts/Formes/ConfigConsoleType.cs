/// <summary>
/// Four console configuration kinds; a field left at its default holds nothing.
/// </summary>
public enum ConfigConsoleType { nothing, rvlp, lyoko, inhib }
