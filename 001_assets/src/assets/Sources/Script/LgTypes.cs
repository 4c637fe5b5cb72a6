/// <summary>
/// Kinds of guide; Xana uses LyokoGuerrier to find heroes and xanatified warriors.
/// </summary>
public enum LgTypes { LyokoGuerrier, Monstre, Overv }
