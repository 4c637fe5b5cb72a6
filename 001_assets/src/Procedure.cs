/*
 * Models a named on/off procedure that adds itself to a static list when built. initialiser,
 * stopper and terminer change etat only from the opposite state and show a message only then, so
 * repeated calls stay silent. For example, a second initialiser does nothing, and msg_deja_init
 * must be called separately to report it. Messages read as the name, then " : ", then the
 * localized words.
 */
using System.Collections.Generic;
using UnityEngine;

public class Procedure{
	public bool etat;
	public string nom = string.Empty;
	public Procedure (string NAME){
		nom = NAME;
		etat = false;
		liste.Add (this);
	}
	public static List<Procedure> liste = new List<Procedure>();
	public bool isActivated(){
		return etat;
	}
	public string stringEnCours(){
        return nom+" : "+MSG.getWord("procedure")+" "+MSG.getWord("enCours");
	}
	public void msg_pas_init()
    {
        MSG.aff2(nom + " : " + MSG.getWord("procedure") + " " + MSG.getWord("noinit"));
    }
	public void initialiser(){
		if (!etat) {
			etat = true;
            MSG.aff2(nom + " : " + MSG.getWord("procedure") + " " + MSG.getWord("init"));
        }
    }
	public void msg_deja_init()
    {
        MSG.aff2(nom + " : " + MSG.getWord("procedure") + " " + MSG.getWord("deja") + " " + MSG.getWord("init"));
    }
    public void stopper() { if (etat) { etat = false; MSG.aff2(nom + " : " + MSG.getWord("procedure") + " " + MSG.getWord("annuler")); } }
    public void terminer() { if (etat) { etat = false; MSG.aff2(nom + " : " + MSG.getWord("procedure") + " " + MSG.getWord("terminer")); } }
}
