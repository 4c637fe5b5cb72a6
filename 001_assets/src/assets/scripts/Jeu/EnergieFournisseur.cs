/*
 * Keeps one camp's energy balance in tauxACTUEL and moves amounts between that balance and
 * EnergieNeeder consumers. sendTo checks the balance and, if the transfer is allowed, suite
 * deducts the amount and credits the needer through recevoir. getBack credits energy that a needer
 * returns. Every constructed instance joins a private static list, so razALL can zero every pool.
 * Camp 1 is the only camp whose changes refresh the energy displays. appel_Energie charges camp 1
 * for a climsc needer and, if that leaves the balance negative, shuts down or empties needers
 * until the balance is back to zero or more.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnergieFournisseur
{
    /// <summary>
    /// This field is public and is also written directly by suite, getBack and appel_Energie, not
    /// only through set and raz.
    /// </summary>
    public int tauxACTUEL = 0;
    /// <summary>
    /// Index of the camp, used with VarG.campNames. The value 1 switches on display refreshes,
    /// transfer animations and messages.
    /// </summary>
    public int camp = 0; 

    public EnergieFournisseur(int IDcamp)
    {
        camp = IDcamp;
        // Entries are only ever added to this private list here, so razALL reaches every pool that
        // has been created.
        liste.Add(this);
    }
    #region methodes de la classe Energie de source 2014


    static List<EnergieFournisseur> liste = new List<EnergieFournisseur>();

    public void set(int a)
    {
        tauxACTUEL = a;

        if (camp == 1)
        {
            ActionsF.commandes.affEnergie();
            ActionsF.energieStat.majEnergieAff();
        }
    }

    public void raz()
    {
        tauxACTUEL = 0;

        if (camp == 1)
        {
            ActionsF.commandes.affEnergie();
            ActionsF.energieStat.majEnergieAff();
        }
    }

    /// <summary>
    /// The comparison is inclusive: a balance of 50 with a request of 50 returns true.
    /// </summary>
    public bool hasEnoughEnergie(int a)
    {
        if (tauxACTUEL >= a)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void getBack(int a, string typeNeeder)
    {
        // An amount of zero or less leaves the balance unchanged, but camp 1 still gets the
        // display refresh below.
        if (a > 0)
        {
            Debug.Log("retour énergie pour " + VarG.campNames[camp] + " d'une valeur de " + a + typeNeeder + "camp");

            tauxACTUEL += a;
        }

        if (camp == 1)
        {
            if (typeNeeder == "tour" || typeNeeder == "skidbladnir")
            {
				ActionsF.energieTransfert.extraire();
            }
            ActionsF.commandes.affEnergie();
            ActionsF.energieStat.majEnergieAff();
        }
    }

    public bool sendTo(EnergieNeeder eN, int a)
    {
        bool envoye = false;
        // A climsc needer never passes this test, so it takes the else branch and shows the
        // not-enough-energy message even when the balance would be enough.
        if (hasEnoughEnergie(a) && eN.typeNeeder != "climsc")
        {
			// When camp 1 sends to a tower, the transfer is refused if Tour.getByID reports that
			// tower as KO.
			if ((camp == 1 && eN.typeNeeder == "tour"))
			{
				if (Tour.getByID(eN.typeNeederTOURID).isKo())
				{
                    if (camp == 1)
                        MSG.aff("agirTourImpoIsKo");
					envoye = false;
				}
				else
				{
					suite(eN, a);
					envoye = true;
				}
			}
			else
			{
				suite(eN, a);
				envoye = true;
			}
        }
        else
        {
            MSG.aff("pasAssezEnergie");
            envoye = false;
        }

        return envoye;
    }

    void suite(EnergieNeeder eN, int a)
    {
        // hasEnoughEnergie has already passed, so a non-negative amount cannot push the balance
        // below zero. The upper bound catches a large negative amount instead: 100 - (-9950) =
        // 10050, which is reset to 0 through set.
        tauxACTUEL = tauxACTUEL - a;

        if (tauxACTUEL < 0 || tauxACTUEL > 9999)
        {
            set(0);
        }

        // The needer is credited in the slot for this camp's index, after the deduction.
        eN.recevoir(a, camp);

        if (camp == 1)
        {
            if (eN.typeNeeder == "tour" || eN.typeNeeder == "skidbladnir")
            {
                ActionsF.energieTransfert.envoyer();
            }
            ActionsF.commandes.affEnergie();
            ActionsF.energieStat.majEnergieAff();
        }
    }

    public void appel_Energie(EnergieNeeder eN)
    {
        if (camp == 1)
        {
            if (eN.typeNeeder == "climsc")
            {
                tauxACTUEL = tauxACTUEL - DepensesEnergetiques.climsc.bonus;
            }

            // For a deficit, needers are handled in registration order. Overvehicles are
            // dematerialised. Decryption stops only if its timer is running and its tower is
            // activated by jeremie. Towers activated by jeremie are deactivated. Any other tower
            // returns only its minor camp's share. The loop stops as soon as those returns bring
            // the balance to zero or more.
            if (tauxACTUEL < 0)
            {
                MSG.aff("manqueEnergieProgOFF");
                ActionsAnomalie.executionMultiple("manqueEnergieEnergieNeeder_appel");

                foreach (EnergieNeeder item in EnergieNeeder.liste)
                {
                    if ((item.typeNeeder == "Overbike" || item.typeNeeder == "Overboard" || item.typeNeeder == "Overwing"))
                    {
                        ActionsOvervehicule.getByName(item.typeNeeder).dematerialiser(false);
                    }
                    if (tauxACTUEL >= 0)
                    {
                        break;
                    }

                    if (item.typeNeeder == "decryptage")
                    {
                        if (ActionsF.journalDecrypt.TDecryptage.IsRunning() && Tour.getByID(ActionsF.journalDecrypt.tourDecryptage_IDuniv).isActivatedBy("jeremie"))
                        {
                            ActionsF.journalDecrypt.TDecryptage.Stop();
                        }
                    }
                    else
                    {
                        if (item.typeNeeder == "tour")
                        {
                            if (Tour.getByID(item.typeNeederTOURID).isActivatedBy("jeremie"))
                            {
                                Tour.getByID(item.typeNeederTOURID).desactiver("lyoko");
                            }
                            else
                            {
                                item.rendreEnergie(true, false);
                            }
                        }

                        if (tauxACTUEL >= 0)
                        {
                            break;
                        }
                    }
                }
            }
            // The displays are refreshed on every camp 1 call, with or without a deficit.
            ActionsF.commandes.affEnergie();
            ActionsF.energieStat.majEnergieAff();
        }
    }

    /// <summary>
    /// Each pool is reset through raz, so the camp 1 pool also refreshes its displays.
    /// </summary>
    public static void razALL()
    {
        foreach (EnergieFournisseur item in liste)
        {
            item.raz();
        }
    }

    #endregion
}
