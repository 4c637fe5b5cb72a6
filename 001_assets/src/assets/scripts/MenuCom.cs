/*
 * Drives one command-menu panel on the map. ActionsComCarte hands itself in through
 * initialisation. affichage then slides the panel in, blanks every BtnCom and calls textUpdate,
 * which relabels and shows buttons from the selected guide's state. desaffichage clears the
 * buttons and slides the panel back out. textUpdate picks its layout from typeM, from whether the
 * guide is in a battle and from acc.chosenSMenu. The panel reports whether it is a secondary menu
 * through acc.inSecondaryMenu, which the mouse handlers read, and input stays off through the
 * CanvasGroup until a slide-in tween finishes.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class MenuCom : MonoBehaviour
{
    /// <summary>
    /// Sets the panel's role: a principal panel rests at x -212 and marks acc as not in a secondary
    /// menu, and any other value rests at x 209 and marks acc as in one.
    /// </summary>
    public TypeMenu typeM;
    [HideInInspector]
    public Vector2 baseCRD;
    [HideInInspector]
    public Vector2 moveCRD;
    /// <summary>
    /// Controls clicks: interactable and blocksRaycasts are off while the panel is hidden or
    /// sliding in, and on once it is shown.
    /// </summary>
    public CanvasGroup cg;

    /// <summary>
    /// Owning controller, null until initialisation runs, so every other method needs that call
    /// first.
    /// </summary>
    private ActionsComCarte acc;
    /// <summary>
    /// Buttons in display order; textUpdate treats the index as the slot, e.g. slot 4 is the
    /// actions entry of the principal menu outside battle.
    /// </summary>
    public List<BtnCom> btnList = new List<BtnCom>();


    /// <summary>
    /// Must run before any other method: stores the controller, gives each button an empty label
    /// for this menu type and sets the rest positions. The panel stays non-interactive until
    /// affichage turns input on.
    /// </summary>
    public void initialisation(ActionsComCarte ACC)
    {
        cg.interactable = false;
        cg.blocksRaycasts = false;
        acc = ACC;
        foreach (BtnCom b in btnList)
        {
            b.init(acc, typeM, string.Empty);
        }

        if (typeM == TypeMenu.principal)
        {
            baseCRD = new Vector2(-212, 0);
        }
        else
        {
            baseCRD = new Vector2(209, 0);
        }
        moveCRD = new Vector2(0, 0);


    }

    /// <summary>
    /// Releasing the mouse over the panel closes an open secondary menu, except while the selected
    /// guide is inside a tower, where the secondary menu stays up.
    /// </summary>
    public void OnMouseUp()
    {
        if (acc.inSecondaryMenu && !acc.guideCible.INtour)
        {
            acc.quitMenuSecondaire();
        }
    }
    /// <summary>
    /// Same rule on pointer exit: leaving the panel closes the secondary menu unless the guide is
    /// in a tower.
    /// </summary>
    public void OnMouseExit()
    {
        if (acc.inSecondaryMenu && !acc.guideCible.INtour)
        {
            acc.quitMenuSecondaire();
        }
    }

    /// <summary>
    /// Refreshes labels and visibility from the selected guide and does nothing when acc.guideCible
    /// is null or its nom is empty. Some branches only turn on the buttons they fill and leave the
    /// rest alone, so affichage blanks and hides every button first.
    /// </summary>
    public void textUpdate()
    {
        if (acc.guideCible != null)
        {
            if (acc.guideCible.nom != string.Empty)
            {
                // The battle layout applies only while the guide is in a battle and
                // attendsBattleTurn is false; otherwise the map layout below is used.
                if (acc.guideCible.en_combatEnCours && !acc.guideCible.attendsBattleTurn)
                {
                    List<string> attaques = RefLyokoLife.get(acc.guideCible.nom).attaquesListe;
                    if (typeM == TypeMenu.principal)
                    {
                        // The third action button is enabled only once the special-attack gauge
                        // reaches 100.
                        if (LyokoGuerrier.getByName(acc.guideCible.nom).jaugeAttaqueSpeciale >= 100)
                        {
                            acc.btnaction3set(true);
                        }
                        else
                        {
                            acc.btnaction3set(false);
                        }
                        for (int i = 0; i < btnList.Count; i++)
                        {
                            // The last entry of the attack list gets no button. With four attacks,
                            // slots 0 to 2 show the first three, each labelled with the difficulty
                            // parameter of the same index, e.g. "name (param)". Buttons past those
                            // are not changed here.
                            if (i < attaques.Count - 1)
                            {
                                btnList[i].setName(attaques[i] + " (" + VarG.difficultyAtk[VarG.difficultyLEVEL].parametres[i] + ")");
                                if (!btnList[i].gameObject.activeSelf)
                                {
                                    btnList[i].gameObject.SetActive(true);
                                }
                            }
                        }
                    }
                    else if (typeM == TypeMenu.secondaire)
                    {
                        if (acc.chosenSMenu == SecondaryMenu.cibleAllies || acc.chosenSMenu == SecondaryMenu.cibleEnnemis)
                        {
                            List<LyokoGuide> teamLg;
                            // The enemy and ally target lists come from the same battle query and
                            // differ only in its boolean argument.
                            if (acc.chosenSMenu == SecondaryMenu.cibleEnnemis)
                            {
                                teamLg = LyokoGuide.GetAllFighters_FromIdenticBattle(acc.guideCible, true);
                            }
                            else
                            {
                                teamLg = LyokoGuide.GetAllFighters_FromIdenticBattle(acc.guideCible, false);
                            }
                            // List pattern used several times here: one button per entry in list
                            // order, and leftover buttons are blanked and hidden. The activeSelf
                            // checks skip buttons that are already in the right state.
                            for (int i = 0; i < btnList.Count; i++)
                            {
                                if (i < teamLg.Count)
                                {
                                    if (!btnList[i].gameObject.activeSelf)
                                    {
                                        btnList[i].gameObject.SetActive(true);
                                    }
                                    btnList[i].setName(teamLg[i].nomTraduit);
                                }
                                else
                                {
                                    if (btnList[i].gameObject.activeSelf)
                                    {
                                        btnList[i].setName(string.Empty);
                                        btnList[i].gameObject.SetActive(false);
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    if (typeM == TypeMenu.principal)
                    {
                        // Map layout of the principal menu: slot 0 is locations, 1 warriors, 2
                        // monsters, 3 overvehicles, 4 actions and 5 strategies. Slots 0 to 3 show
                        // the current objective's own name, with the second setName argument true,
                        // when the objective is of that slot's kind, and the generic word
                        // otherwise.
                        for (int i = 0; i < btnList.Count; i++)
                        {
                            if (i == 0)
                            {
                                if (acc.guideCible.AI.target != null)
                                {
                                    // A tower or boundary objective takes the locations slot.
                                    if (acc.guideCible.objectif.elementType == ElementTypes.Tour || acc.guideCible.objectif.elementType == ElementTypes.Limite)
                                    {
                                        btnList[i].setName(acc.guideCible.objectif.nomTraduit, true);
                                    }
                                    else
                                    {
                                        btnList[i].setName(MSG.getWord("emplacements"));
                                    }
                                }
                                else
                                {
                                    btnList[i].setName(MSG.getWord("emplacements"));
                                }
                            }
                            else if (i == 1)
                            {
                                // The elementType check comes before the cast, so only a
                                // LyokoGuide objective is cast here.
                                if (acc.guideCible.AI.target != null && acc.guideCible.objectif.elementType == ElementTypes.LyokoGuide)
                                {
                                    LyokoGuide lgObjectif = (LyokoGuide)acc.guideCible.objectif;
                                    if (lgObjectif.lgType == LgTypes.LyokoGuerrier)
                                    {
                                        btnList[i].setName(lgObjectif.nomTraduit, true);
                                    }
                                    else
                                    {
                                        btnList[i].setName(MSG.getWord("lyokoguerriers"));
                                    }
                                }
                                else
                                {
                                    btnList[i].setName(MSG.getWord("lyokoguerriers"));
                                }
                            }
                            else if (i == 2)
                            {
                                if (acc.guideCible.AI.target != null && acc.guideCible.objectif.elementType == ElementTypes.LyokoGuide)
                                {
                                    LyokoGuide lgObjectif = (LyokoGuide)acc.guideCible.objectif;
                                    if (lgObjectif.lgType == LgTypes.Monstre)
                                    {
                                        btnList[i].setName(lgObjectif.nomTraduit, true);
                                    }
                                    else
                                    {
                                        btnList[i].setName(MSG.getWord("monstres"));
                                    }
                                }
                                else
                                {
                                    btnList[i].setName(MSG.getWord("monstres"));
                                }
                            }
                            else if (i == 3)
                            {
                                if (acc.guideCible.AI.target != null && acc.guideCible.objectif.elementType == ElementTypes.LyokoGuide)
                                {
                                    LyokoGuide lgObjectif = (LyokoGuide)acc.guideCible.objectif;
                                    if (lgObjectif.lgType == LgTypes.Overv)
                                    {
                                        btnList[i].setName(lgObjectif.nomTraduit, true);
                                    }
                                    else
                                    {
                                        btnList[i].setName(MSG.getWord("overvehicule"));
                                    }
                                }
                                else
                                {
                                    btnList[i].setName(MSG.getWord("overvehicule"));
                                }
                            }
                            else if (i == 4)
                            {
                                btnList[i].setName(MSG.getWord("actions"));
                            }
                            else if (i == 5)
                            {
                                // The strategies slot shows only while
                                // GameScene.strategiesAvailable is set, and it is hidden again
                                // once that flag clears.
                                if (GameScene.strategiesAvailable)
                                {
                                    btnList[i].setName(MSG.getWord("strategies"));
                                    if (!btnList[i].gameObject.activeSelf)
                                    {
                                        btnList[i].gameObject.SetActive(true);
                                    }
                                }
                                else
                                {
                                    if (btnList[i].gameObject.activeSelf)
                                    {
                                        btnList[i].gameObject.SetActive(false);
                                    }
                                }

                            }
                            // Slots 0 to 4 are always shown, and every slot after 5 is hidden.
                            if (i <= 4)
                            {
                                if (!btnList[i].gameObject.activeSelf)
                                {
                                    btnList[i].gameObject.SetActive(true);
                                }
                            }
                            if (i > 5)
                            {
                                if (btnList[i].gameObject.activeSelf)
                                {
                                    btnList[i].gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                    else if (typeM == TypeMenu.secondaire || typeM == TypeMenu.secondaireD)
                    {
                        if (acc.chosenSMenu == SecondaryMenu.actions)
                        {
                            // offset shifts the action buttons: -1 moves each item up one slot to
                            // fill an absent first entry, and 0 keeps it in place. It starts at
                            // -1, and in the outside-tower branch it is only ever set to 0.
                            int offset = -1;
                            for (int l = 0; l < btnList.Count; l++)
                            {

                                if (!acc.guideCible.INtour)
                                {
                                    // Outside a tower, the enter-tower button exists only when a
                                    // tower nearby can be entered; that sets offset to 0 so the
                                    // button keeps slot 0.
                                    if (acc.guideCible.proximité_tour_entrable)
                                    {
                                        offset = 0;
                                    }
                                    // Up to three nearby overvehicles each get a mount button,
                                    // with vehicle n going to slot n+offset. E.g. two vehicles and
                                    // no tower give buttons 0 and 1; with a tower, 0 is enter and
                                    // 1 and 2 are mount.
                                    List<LyokoGuide> listeOverv = acc.guideCible.GetAllLgProx(LgTypes.Overv);
                                    switch (l)
                                    {

                                        case 0:
                                            if (offset == 0)
                                            {
                                                btnList[l].buttonAction = TypeButtonAction.entrerTour;
                                                btnList[l].init(acc, typeM, MSG.getWord("entrerT"));
                                            }
                                            break;
                                        case 1:
                                            if (listeOverv.Count >= 1)
                                            {
                                                btnList[(l + offset)].buttonAction = TypeButtonAction.monterOverV;
                                                btnList[(l + offset)].init(acc, typeM, MSG.getWord("monter") + " " + listeOverv[0].nomTraduit);
                                            }

                                            break;
                                        case 2:
                                            if (listeOverv.Count >= 2)
                                            {
                                                btnList[(l + offset)].buttonAction = TypeButtonAction.monterOverV;
                                                btnList[(l + offset)].init(acc, typeM, MSG.getWord("monter") + " " + listeOverv[1].nomTraduit);
                                            }
                                            break;
                                        case 3:
                                            if (listeOverv.Count >= 3)
                                            {
                                                btnList[(l + offset)].buttonAction = TypeButtonAction.monterOverV;
                                                btnList[(l + offset)].init(acc, typeM, MSG.getWord("monter") + " " + listeOverv[2].nomTraduit);
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // Inside a tower, offset is 0 when the tower's passage flag is
                                    // set. That adds change-sector at slot 1 and moves data
                                    // retrieval to slot 2. Without passage, retrieval takes slot 1
                                    // and aelita gets code Lyoko at slot 2.
                                    if (Tour.getByID(acc.guideCible.id_UNIV_tourEntrable).passage)
                                    {
                                        offset = 0;
                                    }
                                    else
                                    {
                                        offset = -1;
                                    }
                                    switch (l)
                                    {
                                        case 0:
                                            btnList[l].buttonAction = TypeButtonAction.sortirTour;
                                            btnList[l].init(acc, typeM, MSG.getWord("sortirT"));
                                            break;
                                        case 1:
                                            if (offset == 0)
                                            {
                                                btnList[l].buttonAction = TypeButtonAction.changeSector;
                                                btnList[l].init(acc, typeM, MSG.getWord("changeT"));
                                            }
                                            else
                                            {
                                                // init runs only when the slot's action changes,
                                                // while setName runs on every refresh, so the label
                                                // follows isRetrievingData without setting the
                                                // button up again.
                                                if (btnList[l].buttonAction != TypeButtonAction.retrieveData)
                                                {
                                                    btnList[l].buttonAction = TypeButtonAction.retrieveData;
                                                    btnList[l].init(acc, typeM, MSG.getWord("retrieveData"), acc.guideCible.isRetrievingData);
                                                }
                                                btnList[l].setName(MSG.getWord("retrieveData"), acc.guideCible.isRetrievingData);
                                            }
                                            break;
                                        case 2:
                                            if (offset == 0)
                                            {
                                                if (btnList[l].buttonAction != TypeButtonAction.retrieveData)
                                                {
                                                    btnList[l].buttonAction = TypeButtonAction.retrieveData;
                                                    btnList[l].init(acc, typeM, MSG.getWord("retrieveData"), acc.guideCible.isRetrievingData);
                                                }
                                                btnList[l].setName(MSG.getWord("retrieveData"), acc.guideCible.isRetrievingData);
                                            }
                                            else
                                            {
                                                if (acc.guideCible.nom == "aelita")
                                                {
                                                    btnList[l].buttonAction = TypeButtonAction.codeLyoko;
                                                    btnList[l].init(acc, typeM, MSG.getWord("codeLyoko"));
                                                }
                                            }
                                            break;
                                    }
                                    // With passage, aelita also gets code Lyoko in slot 3, code
                                    // Earth in slot 4 and, only while
                                    // GameScene.destroySectorAvailable is set, destroy sector in
                                    // slot 5.
                                    if (acc.guideCible.nom == "aelita" && offset == 0)
                                    {
                                        switch (l)
                                        {
                                            case 3:
                                                btnList[l].buttonAction = TypeButtonAction.codeLyoko;
                                                btnList[l].init(acc, typeM, MSG.getWord("codeLyoko"));
                                                break;
                                            case 4:
                                                btnList[l].buttonAction = TypeButtonAction.codeEarth;
                                                btnList[l].init(acc, typeM, MSG.getWord("codeEarth"));
                                                break;
                                            case 5:
                                                if (GameScene.destroySectorAvailable)
                                                {
                                                    btnList[l].buttonAction = TypeButtonAction.destroySector;
                                                    btnList[l].init(acc, typeM, MSG.getWord("destroySector"));
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // Location list: one button per location of the guide's current territory.
                        if (acc.chosenSMenu == SecondaryMenu.emplacement)
                        {
                            for (int i = 0; i < btnList.Count; i++)
                            {
                                if (i < acc.guideCible.territoire.listeEmplacements.Count)
                                {
                                    if (!btnList[i].gameObject.activeSelf)
                                    {
                                        btnList[i].gameObject.SetActive(true);
                                    }
                                    btnList[i].setName(acc.guideCible.territoire.listeEmplacements[i].nomTraduit);
                                }
                                else
                                {
                                    if (btnList[i].gameObject.activeSelf)
                                    {
                                        btnList[i].setName(string.Empty);
                                        btnList[i].gameObject.SetActive(false);
                                    }
                                }
                            }

                        }
                        // The unit lists come from the guide's territory filtered by type, with
                        // guideCible passed in along with the type.
                        if (acc.chosenSMenu == SecondaryMenu.lyokowarriors || acc.chosenSMenu == SecondaryMenu.monsters || acc.chosenSMenu == SecondaryMenu.overvehicules)
                        {
                            List<LyokoGuide> teamLg;
                            if (acc.chosenSMenu == SecondaryMenu.lyokowarriors)
                            {
                                teamLg = LyokoGuide.GetAllLgIn(acc.guideCible.territoire, LgTypes.LyokoGuerrier, acc.guideCible);
                            }
                            else if (acc.chosenSMenu == SecondaryMenu.monsters)
                            {
                                teamLg = LyokoGuide.GetAllLgIn(acc.guideCible.territoire, LgTypes.Monstre, acc.guideCible);
                            }
                            else
                            {
                                teamLg = LyokoGuide.GetAllLgIn(acc.guideCible.territoire, LgTypes.Overv, acc.guideCible);
                            }
                            for (int i = 0; i < btnList.Count; i++)
                            {
                                if (i < teamLg.Count)
                                {
                                    if (!btnList[i].gameObject.activeSelf)
                                    {
                                        btnList[i].gameObject.SetActive(true);
                                    }
                                    btnList[i].setName(teamLg[i].nomTraduit);
                                }
                                else
                                {
                                    if (btnList[i].gameObject.activeSelf)
                                    {
                                        btnList[i].setName(string.Empty);
                                        btnList[i].gameObject.SetActive(false);
                                    }
                                }
                            }

                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Hides the panel: blanks and hides every button, resets each action to nothing and turns
    /// input off. If the panel is already inactive, only a call without animation does anything,
    /// forcing the fill to 0 and the object inactive.
    /// </summary>
    public void desaffichage(bool withAnim = true)
    {
        if (gameObject.activeSelf)
        {
            cg.interactable = false;
            cg.blocksRaycasts = false;
            foreach (BtnCom b in btnList)
            {
                b.setName(string.Empty);
                b.gameObject.SetActive(false);
                b.btn.SetActive(false);
                b.buttonAction = TypeButtonAction.nothing;
            }

            // The animated path empties the image fill and slides back to baseCRD, and the object
            // is deactivated only when that tween completes.
            if (withAnim)
            {
                gameObject.SetActive(true);
                gameObject.GetComponent<UnityEngine.UI.Image>().DOFillAmount(0f, ActionsComCarte.menuAnimSpeed).SetEase(Ease.InOutSine);
                gameObject.GetComponent<RectTransform>().DOAnchorPos(baseCRD, ActionsComCarte.menuAnimSpeed, true).SetEase(Ease.InOutSine).OnComplete(() => setDisable());
            }
            else
            {
                gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
                gameObject.SetActive(false);
            }
        }
        else
        {
            if (!withAnim)
            {
                gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
                gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Completion callback of the slide-out tween.
    /// </summary>
    public void setDisable()
    {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Shows the panel: hides the attack info, records in acc whether a secondary menu is open,
    /// then blanks all buttons with their btn child enabled before textUpdate fills in the ones
    /// that apply.
    /// </summary>
    public void affichage(bool withAnim = true)
    {
        acc.desaffInfoAttaque();
        gameObject.SetActive(true);
        if (typeM == TypeMenu.principal)
        {
            acc.inSecondaryMenu = false;
        }
        else
        {
            acc.inSecondaryMenu = true;
        }
        if (withAnim)
        {
            // Snaps to the hidden position first so every slide-in starts from the same place.
            // Input is turned on only when the panel reaches moveCRD, so clicks during the slide
            // are ignored.
            gameObject.GetComponent<RectTransform>().anchoredPosition = baseCRD;
            gameObject.GetComponent<UnityEngine.UI.Image>().DOFillAmount(1f, ActionsComCarte.menuAnimSpeed).SetEase(Ease.InOutSine);
            gameObject.GetComponent<RectTransform>().DOAnchorPos(moveCRD, ActionsComCarte.menuAnimSpeed, true).SetEase(Ease.InOutSine).OnComplete(() => setInteractable());
        }
        else
        {
            gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount = 1f;
            gameObject.GetComponent<RectTransform>().anchoredPosition = moveCRD;
            cg.interactable = true;
            cg.blocksRaycasts = true;
        }
        // This reset has to come before textUpdate, because some of its branches only turn on the
        // buttons they use.
        foreach (BtnCom b in btnList)
        {
            b.setName(string.Empty);
            b.gameObject.SetActive(false);
            b.btn.SetActive(true);
        }
        textUpdate();
    }
    /// <summary>
    /// Completion callback of the slide-in tween.
    /// </summary>
    void setInteractable()
    {
        cg.interactable = true;
        cg.blocksRaycasts = true;
    }
}
