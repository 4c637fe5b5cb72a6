/*
 * Resets game state. by_restart clears nearly every system for a new start, while by_rvlp is a
 * lighter reset that spares monsters still using their power. Both run virt, transferts and
 * scanners_devirt in that order, and withoutMessages mutes the scanner reset messages.
 */
using UnityEngine;
using Pathfinding;
using UnityEngine.SceneManagement;

public class RAZ : MonoBehaviour
{
    public static bool withoutMessages = false;
    public static void transferts()
    {
        foreach (Scanner s in Scanner.liste)
        {
            // Resets occupied scanners (etat 1 or 2) unless their occupant is being devirtualized;
            // those are left to scanners_devirt.
            if (s.etat == 1 || s.etat == 2)
            {
                if (!LyokoGuerrier.getByName(s.nomOccupant).isInDevirt()){s.raz(); ActionsF.scanners.animerscannerpower(s.id, false); ActionsF.scanners.killBarreVirt(s.id); }
            }
        }
        VarG.scannliste.Clear();VarG.transfertliste.Clear();
        if (ActionsF.transition.etat != Etat.ferme) { ActionsF.transition.updateCasesNoms(); }
        if (!withoutMessages) { MSG.aff2(MSG.getWord("razScanSave")); }
        if (!withoutMessages) { MSG.aff2(MSG.getWord("razScanProgress")); }
    }
    public static void scanners_devirt()
    {
        foreach (Scanner s in Scanner.liste)
        {
            // Complements transferts: an etat 2 scanner whose occupant is being devirtualized
            // drops back to etat 1 and loses its bar. Run in this order, the two calls together
            // handle every etat 2 scanner.
            if (s.etat == 2 && LyokoGuerrier.getByName(s.nomOccupant).isInDevirt())
            {
                s.etat = 1; ActionsF.scanners.killBarreVirt(s.id);
            }
        }
        VarG.devirtliste.Clear();
        if (ActionsF.transition.etat != Etat.ferme) { ActionsF.transition.updateCasesNoms(); }
    }
    public static void virt(bool onlyLyokoGuerrier = false, bool fromRVLP = false)
	{
		VarG.devirtliste.Clear();
		for (int i = 0; i < LyokoGuide.listeFMD.Count; i++){
			// Recyclable entries are skipped. Warriors go through setInDevirt with fromRVLP passed
			// along; vehicles and monsters are devirtualized directly.
			if (!LyokoGuide.listeFMD[i].recyclable){
				if (LyokoGuide.listeFMD[i].lgType==LgTypes.LyokoGuerrier){LyokoGuerrier.getByName(LyokoGuide.listeFMD[i].nom).setInDevirt(false,false,false,fromRVLP); }
                else if (LyokoGuide.listeFMD[i].isVehicule()) { (LyokoGuide.listeFMD[i]).devirtualiser(); }
                else if (LyokoGuide.listeFMD[i].lgType==LgTypes.Monstre)
                {
                    // On an RVLP reset, a meduse using its power or a gardien holding a warrior
                    // under control is spared. A full restart passes fromRVLP false and removes
                    // them too.
                    if (fromRVLP && LyokoGuide.listeFMD[i].nom == "meduse" && VarG.meduseFonction.isUsingItsPower()) { Debug.Log("meduse non détruite par le rvlp car elle utilise son pouvoir"); }
                    else if (fromRVLP && LyokoGuide.listeFMD[i].nom == "gardien" && VarG.gardienFonction.LGunderControl != null) { Debug.Log("gardien non détruit par le rvlp car il utilise son pouvoir"); }
                    else { LyokoGuide.listeFMD[i].devirtualiser(); }
                }
			}
		}
		VarG.virtliste.Clear();
	}
    public static void frontiere()
	{

		VarG.frontiereliste.Clear();
		VarG.perdusliste.Clear();
    }
	public static void procedures(){
		foreach (Procedure p in Procedure.liste){
				// terminer acts only on active procedures, so only those print the end message.
				p.terminer();
		}
	}
	public static void overvehicules()
    {
        // Each overvehicle is dematerialized with true before its action is closed.
        ActionsF.overwing.dematerialiser(true);
        ActionsF.overbike.dematerialiser(true);
        ActionsF.overboard.dematerialiser(true);
        ActionsF.overwing.fermer();
        ActionsF.overbike.fermer();
        ActionsF.overboard.fermer();
	}
	public static void by_restart()
    {
        Debug.Log("-----------------------RAZ CALL-----------------------");
        // Windows close first, and the game is paused and the continuous guide check turned off
        // before any list is cleared.
        closeAllDirectly();
        ActionsF.superscan.autoSuperscanner(false, true);
        Transporteur.raz();
        VarG.meduseFonction.RAZ(false);
        VarG.gardienFonction.RAZ(false);
        VarG.kolosseFonction.RAZ(false);
        VarG.kalamarFonction.RAZ(false);
        foreach (CreatureUnique cu in CreatureUnique.liste) { cu.razCompteur(); }
        VarG.modePause = true;
        LyokoGuide.verifContinuelleON = false;

        // transferts and scanners_devirt read isInDevirt, which virt changes through setInDevirt,
        // so they must run after it.
        frontiere();
        virt();
        transferts();
        scanners_devirt();
        TrapsGuides.raz();
		procedures ();
		Tour.desactiverAll ();
		MissionGestion.deleteAll ();
		// Clearing mission mode also makes the justthisonceeverybodylives console command
		// available again.
		VarG.ModeMission = false;
        ActionsComCarte.deleteAll ();
		ActionsF.scanners.raz();
		ActionsF.journalDecrypt.raz();
        ActionsF.reseauElectrique.raz();
		ActionsF.clonageLG.raz();
		ActionsF.camerasUsine.debrouillageALL ();
		ActionsF.monteCharge.deplacementDirect (0);

		LyokoGuerrier.raz ();
		BarreTransfert.raz ();
        Scanner.vraieRAZ_all();
        ActionsComCarte.razLock();
        EnergieFournisseur.razALL();
        Supercalculateurs.razALL ();
        ActionsF.energieTransfert.raz();
        Tour.razAllTours (false);
		Territoire.razAll ();
        MondeVirtuel.razALL ();
		Camps.xana.raz();
		Fenetre.razAll ();
		ActionsF.climSc.razClim ();
		ActionsF.connexionLyoko.raz ();
        EnergieNeeder.razALL();
        ActionsF.commandes.raz();
        GameScene.gVirtData.raz();
        ActionsOvervehicule.razAll ();
        LyokoGuide.razAll();
        FCarteScannPrefab.razListe();
        ActionsCarteScann.razListe();
        ScannerObject.razListe();
        ActionsAnomalie.liste.Clear();
        ActionsCombat.liste.Clear();

    }
	public static void by_rvlp()
    {
        Debug.Log("RAZbyRVLP");
        Transporteur.raz();
        // The only call that passes fromRVLP true, so powered meduse and gardien monsters survive
        // this reset.
        virt(false, true);
        transferts();
        scanners_devirt();
        TrapsGuides.raz();
        ActionsF.carthageElementZoom.fermerTunnel();
        ActionsF.reboot.razRVLP();
		// Towers and xana are reset with true here, whereas a full restart passes false or no
		// argument.
		Tour.razAllTours (true);
		Camps.xana.raz(true);
		ActionsF.reseauElectrique.raz();
		ActionsF.clonageLG.raz();
		// When codeTerreObligatoire is set, aelita is virtualized again right after the reset.
		if (LyokoGuerrier.codeTerreObligatoire){VarG.aelita.virtDirecteAuPif();}
        Supercalculateurs.razALL();
        ActionsF.commandes.raz();
        GameScene.gVirtData.raz();
    }
    public static void closeAllDirectly()
    {
        // The count is read once before the loop, so windows added during deletion are not
        // visited.
        for (int nb = Fenetre.liste.Count, i = 0; i < nb; i++) { Fenetre.liste[i].GetComponent<Fenetre>().suppression(true); }
    }
}
