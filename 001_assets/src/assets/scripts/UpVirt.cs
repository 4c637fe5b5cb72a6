/*
 * Static handlers for the diffvirt program. stopper acts only while diffvirt is selected on the CD
 * reader: it deactivates the reader and closes the three scan cards. timer and addLG show an error
 * unless VarG.debug is set.
 */
using UnityEngine;

public class UpVirt {

	static public void stopper()
	{
		if (ActionsF.lecteurCD.programSelected == ProgramsTypes.diffvirt) {
			ActionsF.lecteurCD.desactivation ();
			ActionsF.carteScannDiffer0.fermer();
			ActionsF.carteScannDiffer1.fermer();
			ActionsF.carteScannDiffer2.fermer();
		}
	}

	static public void timer()
	{
		if (VarG.debug) {
			if(ActionsF.lecteurCD.programSelected == ProgramsTypes.diffvirt) {
				
			}
		}
	else
		{
			ActionsF.commandes.affErreur ();}
	}

	static public void executer()
	{
	}

	static public void addLG(string LGnom)
	{
		if (VarG.debug) {
			
			if(ActionsF.lecteurCD.programSelected == ProgramsTypes.diffvirt) {
				LyokoGuerrier LG = LyokoGuerrier.getByName(LGnom);
				
				// The warrior qualifies only if it is available and is not transforming, scanning,
				// virtualised or at the front.
				if(LG.isTransf() == false && LG.isScann() == false && LG.isVirt() == false && LG.isFront() == false && LG.isDisponible() == true)
					{
					if(LG.setInScanAndCheck() == true)
					{
						
					}
				}
			}
		}
		else
			ActionsF.commandes.affErreur ();
	}
}
