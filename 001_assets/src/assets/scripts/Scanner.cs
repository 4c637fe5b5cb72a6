using System.Collections.Generic;

// Un scanner de l'usine : branché ou non, vide ou occupé par un lyokoguerrier (transfert, scan, dévirtualisation)
public class Scanner
{
	public static class ETAT
	{
		public const int eteint = 0;//vide
		public const int occupe = 1;//un lyokoguerrier transféré ou scanné y attend
		public const int devirt = 2;//dévirtualisation en cours vers ce scanner
	}

	/// <summary>
	/// Every constructed scanner adds itself here. Lookups return the first match, so a duplicate
	/// id or occupant name is never reached.
	/// </summary>
	public static List<Scanner> liste = new List<Scanner>();

	public int id;
	public int etat = ETAT.eteint;
	public string nomOccupant = string.Empty;
	public int puissance;//charge du scanner pour son occupant (0 à 100)
	public bool activable = true;//branché

	public Scanner(int ID)
	{
		id = ID;
		liste.Add(this);
	}

	public static Scanner getScanner(int a)
	{
		foreach (Scanner s in liste)
		{
			if (s.id == a)
			{
				return s;
			}
		}
		return null;
	}

	public static Scanner getScannerByName(string nom)
	{
		foreach (Scanner s in liste)
		{
			if (s.nomOccupant == nom)
			{
				return s;
			}
		}
		return null;
	}

	/// <summary>
	/// A scanner counts as free only when it is plugged in, in state eteint and at puissance 0; raz
	/// sets the last two.
	/// </summary>
	public static bool isThereBrancher_et_Libre()
	{
		foreach (Scanner s in liste)
		{
			if (s.activable && s.etat == ETAT.eteint && s.puissance == 0)
			{
				return true;
			}
		}
		return false;
	}

	public static void restartALL()
	{
		liste.Clear();
	}

	/// <summary>
	/// Unlike restartALL, this keeps the scanners and plugs each one back in, since raz leaves
	/// activable unchanged.
	/// </summary>
	public static void vraieRAZ_all()
	{
		foreach (Scanner s in liste)
		{
			s.raz();
			s.activable = true;
		}
	}

	public void brancher(bool feedback)
	{
		activable = true;
		if (feedback)
		{
			MSG.aff("powerScanner");
		}
		ActionsF.scanners.animerscannerpower(id);
	}

	public void debrancher(bool feedback)
	{
		// An occupied scanner cannot be unplugged: the message is shown even without feedback, and
		// activable stays true.
		if (nomOccupant != string.Empty)
		{
			MSG.aff("depowerScannerImpoPeople");
			return;
		}
		activable = false;
		if (feedback)
		{
			MSG.aff("depowerScanner");
		}
		ActionsF.scanners.animerscannerpower(id);
	}

	public void activer_transf(string nom)
	{
		occuper(nom, ETAT.occupe);
	}

	public void activer_scann(string nom)
	{
		occuper(nom, ETAT.occupe);
	}

	public void activer_devirt(string nom)
	{
		occuper(nom, ETAT.devirt);
		ActionsF.scanners.animerBarreVirtDevirt(id);
	}

	private void occuper(string nom, int nouvelEtat)
	{
		nomOccupant = nom;
		etat = nouvelEtat;
		puissance = 100;
		ActionsF.scanners.animerscannerpower(id);
	}

	// l'occupant sort du scanner (virtualisé ou revenu sur terre)
	public void vider()
	{
		raz();
		ActionsF.scanners.killBarreVirt(id);
		ActionsF.scanners.animerscannerpower(id);
	}

	/// <summary>
	/// This only resets the occupant; vider adds the bar and power animations.
	/// </summary>
	public void raz()
	{
		nomOccupant = string.Empty;
		etat = ETAT.eteint;
		puissance = 0;
	}
}
