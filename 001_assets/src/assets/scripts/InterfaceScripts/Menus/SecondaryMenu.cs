public enum SecondaryMenu { actions, emplacements, emplacement, lyokowarriors, monsters, overvehicules, cibleAllies, cibleEnnemis, strategies }
