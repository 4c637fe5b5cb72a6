/*
 * Runs the transporter between carthage and the surface territories through static state shared by
 * every caller. appel first checks that the carthage access and transporter procedures are both
 * ready and that no trip is running. It then either boards the warriors waiting in carthage and
 * sends them to the chosen surface territory, or, when carthage is the destination, hands over to
 * searchLG_atLimite. ActionsF.transporteur performs the trip; arriver then unloads the boarded
 * warriors, and fin ends the session.
 */
using UnityEngine;
using System.Collections.Generic;

public class Transporteur {

	/// <summary>
	/// Set while a session runs; appel refuses new calls until fin clears it.
	/// </summary>
	static public bool actif = false;

	static public List<LyokoGuerrier> lgToCarthage = new List<LyokoGuerrier>();
	static public List<LyokoGuerrier> lgToSurface = new List<LyokoGuerrier>();
	static public bool entreDeux = false;

	static public void raz()
	{
		actif = false;
		entreDeux = false;

		lgToSurface.Clear ();
		lgToCarthage.Clear ();

		ActionsF.transporteur.fermer ();

	}

	static public void appel(Territoire territoire) //de limite à la surface et de la surface vers surface
	{
		if (GameScene.gProcedures.carthageAccess.etat) {
			if (GameScene.gProcedures.transp.etat) {
				if (Transporteur.actif == false) {
				
					bool LGTertrouve = false;

					lgToSurface.Clear ();
					// A surface destination takes only warriors whose guide is in carthage and who
					// are virtualised, ready and not already aboard.
					if (territoire != VarG.carthage) {
						//LG vers limite
						foreach (LyokoGuerrier L in LyokoGuerrier.liste) {
							if (L.isVirt () == true && L.isReadyForTransporteur() == true && L.isInTransporteur() == false) {
								if(L.getGuide().territoire == VarG.carthage) {
									LGTertrouve = true;
									L.getGuide().getInTransporteur();
									lgToSurface.Add(L);
								}
							}
						}
						if (LGTertrouve == true) {
							Transporteur.actif = true;			
							ActionsF.transporteur.envoyer (VarG.carthage, territoire, false);
						} else {
							MSG.aff ("transpImpoCarthage");
							ActionsAnomalie.executionMultiple("transpInutile");
						}
					} else {
						LGTertrouve = false;
						foreach (LyokoGuerrier L in LyokoGuerrier.liste) {
							// Here warriors are only looked for, not boarded; boarding happens in
							// searchLG_atLimite.
							if (L.isVirt () == true && L.isReadyForTransporteur() == true && L.isInTransporteur() == false && L.isOnTerritoireDeSurface()) {
								LGTertrouve = true;
								break;
							}
						}

						if (LGTertrouve == true) {
							Transporteur.actif = true;			
							Transporteur.searchLG_atLimite ();
						} else {
							MSG.aff ("transpImpoSurface");
							ActionsAnomalie.executionMultiple("transpInutile");
						}
					}
				} else {
					Debug.Log ("transporteur déjà actif");
				}
			} else
				GameScene.gProcedures.transp.msg_pas_init ();	
		} else
			GameScene.gProcedures.carthageAccess.msg_pas_init ();
	}

	static public void searchLG_atLimite()
	{
		lgToCarthage.Clear ();

		bool LGTertrouve = false;
		Territoire territoire = null;

		foreach (LyokoGuerrier L in LyokoGuerrier.liste) {
			if (L.isVirt () == true && L.isReadyForTransporteur() == true  && L.isInTransporteur() == false && L.isOnTerritoireDeSurface()) {
				LGTertrouve = true;
				// Each call serves one surface territory, the one where the first eligible warrior
				// stands; warriors on other territories wait for a later call.
				territoire = L.getGuide().territoire;
				break;
			}
		}

		if (LGTertrouve == true) {
			         
			foreach (LyokoGuerrier L in LyokoGuerrier.liste) {
				if (L.isVirt () == true && L.isReadyForTransporteur() == true && L.isInTransporteur() == false && L.getGuide().territoire == territoire) {	

					L.getGuide().getInTransporteur();					
					lgToCarthage.Add(L);
				}
			}
			ActionsF.transporteur.envoyer (territoire, VarG.carthage, true);					

		} else {
			fin ();
		}
	}
	static public void fin()
	{
		Debug.Log ("fini - a pu de lyokoguerriers à aller chercher");
		Transporteur.actif = false;
		ActionsF.transporteur.majDot ();
		ActionsF.transporteur.endAnim ();

		if (ActionsF.transporteur.autoFermeture == true)
			ActionsF.transporteur.fermer ();
	}

	static public void arriver(Territoire secteur, bool finish = false)
	{
		entreDeux = false;
		// Every warrior in both lists is unloaded at the arrival sector.
		foreach (LyokoGuerrier L in lgToCarthage) {
			L.getGuide().getOutTransporteur(secteur);
		}
		foreach (LyokoGuerrier L in lgToSurface) {
			L.getGuide().getOutTransporteur(secteur);
		}
		ActionsF.transporteur.majDot ();
		if (finish == true)
			fin ();
	}
}
