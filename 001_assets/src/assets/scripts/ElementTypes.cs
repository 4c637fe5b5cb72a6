public enum ElementTypes { Tour, LyokoGuide, Limite }
