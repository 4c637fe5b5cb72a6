/*
 * Registers each vehicle by name in a static list when it is constructed and finds it by linear
 * search. getByName returns the first match or null, so an entry with a duplicate name is never
 * found. The guide, and the action that dematerialiser delegates to, are looked up by the same
 * name.
 */
using System.Collections.Generic;
using UnityEngine;

public class Overvehicule{
	public string nom;
	public bool dematerialisation_en_cours;
	public bool materialisation_en_cours;

	public bool materialisation;
	public bool canMaterialize=true;

	public Overvehicule(string NOM){
		nom = NOM;
		liste.Add (this);
	}

    public LyokoGuide getGuide()
    {
        return LyokoGuide.getByName(nom);
    }

    public static List<Overvehicule> liste = new List<Overvehicule>();
	public static Overvehicule getByName(string nomLG){
		Overvehicule ov = null;
		foreach(Overvehicule o in liste){
			if (o.nom==nomLG){
				ov=o;
				break;
			}
		}
		return ov;
	}
	public static bool isOvervehicule(string nomOV){
		bool reponse = false;
		foreach(Overvehicule o in liste){
			if (o.nom==nomOV){
				reponse=true;
				break;
			}
		}
		return reponse;
	}

	public bool isMater(){
		return materialisation;
	}
    public void dematerialiser(bool rvlp)
    {
        ActionsOvervehicule.getByName(nom).dematerialiser(rvlp);
    }
}
