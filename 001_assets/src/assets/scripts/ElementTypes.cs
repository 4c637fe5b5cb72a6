/// <summary>
/// Three map element kinds: LyokoGuide, Tour and Limite.
/// </summary>
public enum ElementTypes { LyokoGuide, Tour, Limite }
