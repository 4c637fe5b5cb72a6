/*
 * Represents a named voice with a grade and a list of opposing names. Each instance adds itself to
 * the static liste when it is constructed, and isAcontreVoix decides opposition from names and
 * grades.
 */
using UnityEngine;
using System.Collections.Generic;

public class VoixAppel {
    public uint id;
    public string nom = string.Empty;
    public static List<VoixAppel> liste = new List<VoixAppel>();
    public uint grade;
    public List<string> contreVoixAppel_ID = new List<string>();

    public VoixAppel(uint GRADE, string NOM, List<string> CONTREVoixAppelID) {
        VoixAppel.liste.Add(this);
        this.nom = NOM;
        this.grade = GRADE;
        this.contreVoixAppel_ID = CONTREVoixAppelID;
    }

    public string getNom() {
        return (this.nom);
    }

    /// <summary>
    /// True if a's name is in contreVoixAppel_ID, or if a has grade 0 and this voice has grade 2 or
    /// 3; e.g. this grade 3 against a grade 0 gives true.
    /// </summary>
    public bool isAcontreVoix(VoixAppel a) {
        bool isContre = false;
        foreach (string voix_name in contreVoixAppel_ID) {
            if (voix_name == a.getNom()) {
                isContre = true;
                break;
            }
        }
        if (this.grade == 2 || this.grade == 3) {
            if(a.grade == 0) {
                isContre = true;
            }
        }
        if (a.grade == 0) {
            if (this.grade == 2) {
                isContre = true;
            }
        }
        return (isContre);
    }
}
