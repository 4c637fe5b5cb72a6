/*
 * Keeps the phone window's call state in appel, the name of the warrior on the line, where an
 * empty string means no call. Picking up sets appel from LyokoGuerrier.liste. Hanging up, whether
 * from the button, the window closing or verif_isInTransition for the caller, clears it. MAJphone
 * and MAJstatJauge look the warrior up by that name, and call razPhoneElements when no call is
 * active.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ActionsTelephone : ActionsF
{

    #region definition

    //-----------------------------------acces elements

    public FTelephonePrefab graph;//reference
    public bool brouilleur;
    public string imitationVoix;
    /// <summary>
    /// Compared against string.Empty throughout, so "no call" means empty.
    /// </summary>
    public string appel = string.Empty;




    public ActionsTelephone(string REFfcp = "", float crdX = 0, float crdY = 0, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0)
 : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {



    }
    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FTelephonePrefab>();
    }

    /// <summary>
    /// Closing the window always hangs up.
    /// </summary>
    public override void onCloseFinished()
    {
        raccrocher();



    }

    public override void onOpenStarted()
    {

    }
    public override void onOpenFinished()
    {

    }






    //------------------------------------------------------------------------------------------------------------------------
    public void reduireAgrandir_checkSound() //appelé depuis animations
    {


    }





    public void arreteranims()//n'arrete pas les loopSound
    {




    }

    public void MAJstatJauge()
    {
        if (appel != string.Empty)
        {
            LyokoGuerrier lyokoG = LyokoGuerrier.getByName(appel);
            // A warrior with zero time left before returning to the factory gets its phone
            // elements reset.
            if (lyokoG.tps_Avant_Retour_A_Usine != 0)
            {

            }
            else
            {
                razPhoneElements();
            }

        }
        else
        {
            razPhoneElements();

        }

    }

    public void MAJphone()
    {

        if (appel != string.Empty)
        {
            LyokoGuerrier lyokoG = LyokoGuerrier.getByName(appel);
            // Only the bus-blocked case writes the info text.
            if (lyokoG.blocageBus == true)
            {
                graph.texteInfo.text = string.Empty + MSG.getWord("blocageBus");
            }
        }
        else
        {
            razPhoneElements();

        }


    }

    //envoi le guerrier actuellement dans le telephon
    void clicViens()
    {
        if (appel != string.Empty)
        {
            LyokoGuerrier lyokoG = LyokoGuerrier.getByName(appel);
            lyokoG.envoyerAUsine();
            MAJphone();


        }
    }





    public void razPhoneElements()
    {



    }








    //--- appelé fonctions------------------------------------------------------------------------////
    public void boutondecrocher()
    {

        decroche();
    }


    public void decroche()
    {
        // Every warrior is assigned in turn, so appel ends up holding the last name in the list.
        // An empty list leaves appel unchanged.
        foreach (LyokoGuerrier guerrier in LyokoGuerrier.liste)
        {
            appel = guerrier.nom;
            MAJtextesMvoix();
            MAJphone();
        }

        return;


    }

    public void changeVoix(string nomvoix, int t)
    {




        return;
    }






    public void telephone_boutonraccrocher()
    {
        raccrocher();
    }

    void raccrocher()
    {
        appel = string.Empty;

        MAJtextesMvoix();
        return;

    }

    public void verif_isInTransition(string nomLG)
    {
        // Hangs up only when the warrior in transition is the one on the line.
        if (appel == nomLG)
        {
            raccrocher();
        }
    }

    public void setImitation(VoixAppel va)
    {

        MAJtextesMvoix();
    }

    public void deleteImitation()
    {
        // Sets the field to null rather than an empty string.
        imitationVoix = null;
        MAJtextesMvoix();
    }

    public void MAJtextesMvoix()
    {

    }

    #endregion

}
