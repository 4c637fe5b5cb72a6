/*
 * Records how much energy each camp has put into one consumer, such as a tower, scanner or
 * territory. The amounts sit in listeTAUX, indexed by camp (getTauxByName maps xana to 0, jeremie
 * to 1, hopper to 2, and neutre or lyoko to 3). Every instance joins the static liste, which
 * EnergieFournisseur.appel_Energie walks. recevoir adds to a camp's slot. rendreEnergie and
 * rendreEnergieCamp zero slots and pass the amounts to that camp's energieMANAGER.getBack.
 * getCampDominant and getCampMineur rank the camps by stored amount, and for towers that ranking
 * controls the blipPriseDeControle flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnergieNeeder
{
    /// <summary>
    /// Passed to Tour.getByID for towers. getName shows it plus one for towers and scanners.
    /// </summary>
    public int typeNeederTOURID;
    public ActionsF classeParente = null;
    public string typeNeeder = string.Empty;
    private string typeNeederAddString = string.Empty;
    /// <summary>
    /// rendreEnergie indexes this list by position in Camps.liste, so Camps.liste must not hold
    /// more entries than this list does.
    /// </summary>
    public List<int> listeTAUX = new List<int>();

    #region methodes générales de la classe Energie de source 2014

    public EnergieNeeder(string typeNEEDER = "", int parametreAdditionelint = 0,string parametreAdditionelSTRING = "")
    {
        listeTAUX.AddMany(/*valeurs par défaut*/0,0,0,0);
        typeNeeder = typeNEEDER;
        typeNeederTOURID = parametreAdditionelint;
        typeNeederAddString = parametreAdditionelSTRING;
        liste.Add(this);
    }

    public static List<EnergieNeeder> liste = new List<EnergieNeeder>();

    public static void razALL()
    {
        // The loop walks a copy because each raz clears the static liste, which would break
        // enumeration of the original.
        foreach (EnergieNeeder item in new List<EnergieNeeder>(liste))
        {
            item.raz();
        }
    }

    /// <summary>
    /// Examples: a tour with id 0 gives "tour 1", and a territoire labelled X gives "t. X".
    /// </summary>
    public string getName()
    {
        if(typeNeeder == "tour" || typeNeeder == "scanner")
        {
            return  typeNeeder + " " + (typeNeederTOURID + 1);
        }
        else if(typeNeeder == "territoire")
        {
            return "t. " + typeNeederAddString;
        }
        else
        {
            return typeNeeder + " " + typeNeederAddString;
        }
    }

    public void raz()
    {
        listeTAUX.Clear();
        listeTAUX.AddMany(/*valeurs par défaut*/0, 0, 0, 0);
        // Clearing the whole static registry here means that after any single raz no needer stays
        // in liste until new ones are constructed.
        liste.Clear();
    }

    public void rendreEnergieCamp(int idCamp = 0)
    {
        Debug.Log("rendreEnergie_parCamp//////" + getName());

        int tauxRendu = listeTAUX[idCamp];
        // The slot is zeroed before getBack runs, so that camp's amount is handed back only once.
        listeTAUX[idCamp] = 0;

        if (tauxRendu != 0)
        {
            // getCampMineur returns 0 when no other camp holds energy, so this test also reads
            // slot 0 in that case.
            if (typeNeeder == "tour" && listeTAUX[getCampMineur()] == 0)
            {
                Tour.getByID(typeNeederTOURID).blipPriseDeControle = false;
            }
            Camps.liste[idCamp].energieMANAGER.getBack(tauxRendu, getName());
        }
    }

    /// <summary>
    /// With both flags true, every positive slot is returned. Otherwise the minor camp is returned
    /// only if it differs from the dominant one. Example: {50,100,0,0} with (true,false) gives
    /// dominant 1 and minor 0, so 50 is returned and 100 stays. The ranking is recomputed after
    /// each slot is zeroed.
    /// </summary>
    public void rendreEnergie(bool pourCampMineurs = true, bool pourCampMajeur = true)
    {
        for (int i = 0; i < Camps.liste.Count; i++)
        {
            int tauxRendu = listeTAUX[i];
            if (tauxRendu > 0)
            {
                if (pourCampMineurs && pourCampMajeur)
                {
                    Camps.liste[i].energieMANAGER.getBack(tauxRendu, getName());
                    listeTAUX[i] = 0;
                    ActionsF.energieStat.majEnergieAff();
                }
                else
                {
                    if (pourCampMineurs && getCampMineur() == i && getCampMineur() != getCampDominant())
                    {
                        Camps.liste[i].energieMANAGER.getBack(tauxRendu, getName());
                        listeTAUX[i] = 0;
                    }
                    if (pourCampMajeur && getCampDominant() == i)
                    {
                        Camps.liste[i].energieMANAGER.getBack(tauxRendu, getName());
                        listeTAUX[i] = 0;
                    }
                    Debug.Log("retourGENERAL_energieNeeder" + getName() + " // xana" + listeTAUX[0] + "jeremie" + listeTAUX[1] + "neutre" + listeTAUX[3]);
                }
            }
        }

        // Once the loop ends, the tower's blip is cleared if the minor camp holds nothing.
        if (typeNeeder == "tour" && listeTAUX[getCampMineur()] == 0)
        {
            Tour.getByID(typeNeederTOURID).blipPriseDeControle = false;
        }
    }

    public void recevoir(int tauxRecu,int camp)
    {
        // camp must be a valid slot index (0 to 3). For a tower, each deposit re-runs
        // testPriseDeControle.
        listeTAUX[camp] += tauxRecu;

        if (typeNeeder == "tour")
        {
            Tour.getByID(typeNeederTOURID).testPriseDeControle();
        }
    }

    public int getTauxByName(string a)
    {
        // An unrecognised name falls back to slot 0.
        int index = 0;
        if (a == "xana") {index = 0;}
        else if (a == "jeremie") {index = 1; }
        else if(a  == "hopper" ) {index = 2;}
        else if (a == "neutre" || a == "lyoko") { index = 3; }
        return listeTAUX[index];
    }

    public int getEnergieTotale()
    {
        int total = 0;
        foreach (int item in listeTAUX)
        {
            total += item;
        }
        return total;
    }

    public string getCampMineur_name()
    {
        return VarG.campNames[getCampMineur()];
    }
    public string getCampDominant_name()
    {
        return VarG.campNames[getCampDominant()];
    }
    public int getCampMineur_energie()
    {
        return listeTAUX[getCampMineur()];
    }
    public int getCampDominant_energie()
    {
        return listeTAUX[getCampDominant()];
    }

    //retourne l'index de la liste camps du camp ennemi 
    public int getCampMineur()
    {
        int result = 0;
        int memoire = 0;
        // The dominant camp is skipped and the slot must hold more than zero. Ties go to the
        // higher index. If no camp qualifies, the result is 0, the same value as when xana is the
        // minor camp.
        for (int i = 0; i < listeTAUX.Count; i++)
        {
            if (i != getCampDominant() && listeTAUX[i] >0 && listeTAUX[i] >= memoire)
            {
                memoire = listeTAUX[i];
                result = i;
            }
        }
        return result;
    }
    public int getCampDominant()
    {
        int result = 0;
        int memoire = 0;
        // The test is >=, so ties go to the higher index and all-zero slots give 3. Example:
        // {50,100,0,0} gives 1.
        for (int i = 0; i < listeTAUX.Count; i++)
        {
            if (listeTAUX[i] >= memoire)
            {
                memoire = listeTAUX[i];
                result = i;
            }
        }

        return result;
    }

    #endregion
}
