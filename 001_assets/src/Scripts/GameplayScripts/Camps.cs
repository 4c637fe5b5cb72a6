/*
 * Defines the game's sides. init names a side, sets its tower colours, gives it its own
 * EnergieFournisseur set to the starting rate, and registers it in the static liste through
 * AddMany. getByName and updateTimers both walk liste, so a side is found or ticked only after its
 * init has run. The four static instances are created here but are not initialised here. Jeremie
 * overrides activerTour to choose how much energy a tower receives.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class Camps
{
	public static List<Camps> liste = new List<Camps>();

	public static Jeremie jeremie = new Jeremie();
	public static Xana xana = new Xana();
	public static Neutre neutre = new Neutre();
	public static Hopper hopper = new Hopper();

	public Color32 towerColor;
	public Color32 towerColorSuperscan;

	public string nom;

	public EnergieFournisseur energieMANAGER;

	public int tauxEnergieInitial;

	public void init(int tauxEnergieInitiale, int idEnergieFournisseur, string newName, Color32 setColor, Color32 setColorSPS)
	{
		nom = newName;

		energieMANAGER = new EnergieFournisseur(idEnergieFournisseur);
		energieMANAGER.set(tauxEnergieInitiale);

		tauxEnergieInitial = tauxEnergieInitiale;

		liste.AddMany(this);

		towerColor = setColor;
		towerColorSuperscan = setColorSPS;
	}

	/// <summary>
	/// Returns the first side whose nom matches. With no match, or an empty liste, it falls back to
	/// Camps.neutre.
	/// </summary>
	public static Camps getByName(string searchName = "neutre")
	{
		Camps foundCamp = Camps.neutre;
		foreach(Camps camp in Camps.liste)
		{
			if(camp.nom == searchName)
			{
				foundCamp = camp;
				break;
			}
		}

		return foundCamp;
	}

	public static void updateTimers()
	{
		foreach(Camps camp in liste)
		{
			camp.updateTimer();
		}
	}

	public virtual void updateTimer()
	{
	}

	public virtual void activerTour(int numTour = 0, bool immediat = false)
	{
	}

	public void controlerLLOpposante()
	{ 
	}
}

public class Jeremie : Camps
{
	public override void activerTour(int numTour = 0, bool immediat = false)
	{
		// A tower held by xana can be taken only while aelita is virtualised and the guide reports
		// her inside this very tower.
		if(Tour.getByID(numTour).isActivatedBy("xana"))
		{
			if(VarG.aelita.isVirt())
			{
				if(VarG.aelita.getGuide().INtour && VarG.aelita.getGuide().id_UNIV_tourEntrable == numTour)
				{
					energieMANAGER.sendTo(Tour.getByID(numTour).energieProfile, DepensesEnergetiques.tour.maintien);
				}

				else
				{
					MSG.aff("tour_control_SansAelita");
				}

			}

			else
			{
				MSG.aff("tour_control_SansAelita");
			}
		}
        
        //single tower activation
		else if(Tour.isThereActive("jeremie"))
		{
			// Re-activating Jeremie's own active tower sends half the upkeep, and any second tower
			// is refused.
			if(Tour.returnActive("jeremie") == numTour)
			{ 
				energieMANAGER.sendTo(Tour.getByID(numTour).energieProfile, DepensesEnergetiques.tour.maintien/2);
			}

			else
			{ 
				MSG.aff("doubleActivationImpo");
			}
		}

		else
		{
			energieMANAGER.sendTo(Tour.getByID(numTour).energieProfile, DepensesEnergetiques.tour.maintien);
		}
	}
}

public class Neutre : Camps
{
}

public class Hopper : Camps
{
}
