/*
 * UI card for one LyokoGuerrier or LyokoGuide, whose background and portrait sprites are looked up
 * by name in GameScene sprite sheets. The name is built from the reference, its controleXana flag
 * or camp, and isCarteDechargement. Cards are ordered in BarreTransfert.cartes by
 * indexInBarreTransf, and setInFront restacks the neighbouring cards. maj turns PV and AP values
 * into numbered frames, while the other setters swap the portrait, material and modifier badge.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using GamepadInput;

public class CarteGraph : MonoBehaviour {
    public EffetPolymorphie effetPolymorphe;
    public ModificateurColors modificateur;
    public Image carteJeuVisuel;
    public Image DEF;
    public Image PV;
    public Image AP;
    public Image timerJauge;
    public Text timerTxt;
    public LyokoGuerrier LGref;
    public LyokoGuide GUIDEref;
    public int indexInBarreTransf;
    public Animator anim;
    /// <summary>
    /// Marks the blue card variant: Awake setup and maj skip it, and setLGref picks bleu sprites
    /// for it.
    /// </summary>
    public bool isCarteDechargement = false;
    public string polyName = string.Empty;
    public static Color superVGaugeColor = new Color(1f, 0.77f, 0.28f, 1f);
    public GameObject overLight;
    public Text modificateurNameTXT;
    public GameObject regainAP;
    public GameObject regainPV;
    public GameObject pertePV;
    public GameObject perteAP;
    public GameObject backFace;
    /// <summary>
    /// Hides the effect overlays on normal cards; the null check on regainAP covers all four
    /// gain/loss markers, so they are expected to be assigned together.
    /// </summary>
    public void Awake() {
        if (!isCarteDechargement) {
            anim = GetComponent<Animator>();
            effetPolymorphe.gameObject.SetActive(false);
            modificateur.gameObject.SetActive(false);

            if(regainAP != null) {
                regainAP.SetActive(false);
                regainPV.SetActive(false);
                pertePV.SetActive(false);
                perteAP.SetActive(false);
            }

            
        }
    }
    public void setTopTransf() {
        if (LGref != null) {
            BarreTransfert.carteIsOnTopTransf(this);
        }
    }
    public void callNextCard() {
        BarreTransfert.callNextCard(indexInBarreTransf);
    }
    /// <summary>
    /// For a card at index 3, cards 2 and 4 move to the end of the sibling order and cards 1 and 5
    /// move to the start. This card then moves last, so in UI order it draws above its neighbours,
    /// which draw above the rest.
    /// </summary>
    public void setInFront() {
        foreach (CarteGraph c in BarreTransfert.cartes) {
            if(c.indexInBarreTransf == indexInBarreTransf + 1 || c.indexInBarreTransf == indexInBarreTransf-1) {
                c.transform.SetAsLastSibling();
            } else if(c.indexInBarreTransf == indexInBarreTransf + 2 || c.indexInBarreTransf == indexInBarreTransf - 2) {
                c.transform.SetAsFirstSibling();
            }
        }
        this.transform.SetAsLastSibling();
    }
    /// <summary>
    /// Needs LGref set; the shortcut uses the cartev. prefix only when VarG.langage is exactly
    /// "FR", and vmap. otherwise.
    /// </summary>
    public void PointerClick() {
        if (VarG.langage == "FR") {
            ActionsF.commandes.CallFShortcut("cartev." + LGref.nom);
        } else {
            ActionsF.commandes.CallFShortcut("vmap." + LGref.nom);
        }
    }
    public void disableClick() {
        overLight.SetActive(false);
    }
    /// <summary>
    /// Camp 0 gives a red background and any other camp yellow. Lyoko guerriers show their costume
    /// portrait, while other guides use their own name. The back face sprite is loaded and then
    /// hidden.
    /// </summary>
    public void setGuideRef(LyokoGuide GUIDE) {
        GUIDEref = GUIDE;
        if (GUIDEref.camp == 0) {
            setFond("rouge");
        } else {
            setFond("jaune");
        }
        if (LyokoGuerrier.isLyokoGuerrier(GUIDE.nom)) {
            setVisuel(LyokoGuerrier.getByName(GUIDE.nom).getCostumeName());
        } else {
            setVisuel(GUIDE.nom);
        }
        backFace.GetComponent<Image>().sprite = SpriteSheet.getByName(GameScene.carteJeuBF_sp, "carteJeuBF_" + GUIDE.nom);
        backFace.SetActive(false);
    }
    /// <summary>
    /// A null reference shows the unknown portrait, on yellow or blue by card type. Otherwise a
    /// Xana-controlled guerrier gets the xana_ portrait on red, a normal card the costume on
    /// yellow, and a dechargement card the bleu_ costume on blue.
    /// </summary>
    public void setLGref(LyokoGuerrier LG) {
        LGref = LG;
        if (LGref == null) {
            if (!isCarteDechargement) {
                setFond("jaune");
                setVisuel("inconnu");
            } else {
                setFond("bleu");
                setVisuel("bleu_inconnu");
            }
        } else {
            if (!isCarteDechargement) {
                if (LGref.controleXana) {
                    setVisuel("xana_" + LGref.getCostumeName());
                    setFond("rouge");
                } else {
                    setVisuel(LGref.getCostumeName());
                    setFond("jaune");
                }
            } else {
                setVisuel("bleu_" + LGref.getCostumeName());
                setFond("bleu");
            }
        }
    }
    void setFond(string visualName) {
        GetComponent<Image>().sprite = SpriteSheet.getByName(GameScene.carteJeuFond_sp, "CarteJeuFond_" + visualName);
    }
    void setVisuel(string visualName) {
        carteJeuVisuel.GetComponent<Image>().sprite = SpriteSheet.getByName(GameScene.carteJeuVisuel_sp, visualName);
    }
    /// <summary>
    /// true swaps the material, stat frames, portrait and background to grey and needs LGref; false
    /// only restores the gauge colour and leaves any grey sprites in place.
    /// </summary>
    public void setToGrey(bool confirm) {
        Debug.Log("SETtoGREY" + confirm);
        if (confirm) {
            GetComponent<Image>().material = GameScene.greyMaterial;
            PV.sprite = SpriteSheet.getByName(GameScene.carteJeuAPPV_sp, "AP_PV_AnimBitmap_33");
            AP.sprite = SpriteSheet.getByName(GameScene.carteJeuAPPV_sp, "AP_PV_AnimBitmap_32");
            setVisuel("gris_" + LGref.getCostumeName());
            timerJauge.color = Color.grey;
            setFond("gris");
        } else {
            timerJauge.color = superVGaugeColor;
        }
    }
    /// <summary>
    /// Sets 100 PV and 8 AP, then clears the reference, which brings back the unknown portrait.
    /// </summary>
    public void raz() {
        maj(100, 8, false);
        setLGref(null);
    }
    /// <summary>
    /// The PV frame is PVV/5 + 9 with integer division: 100 gives frame 29, 52 gives 19 and 0 gives
    /// 9. AP uses APP as the frame number directly.
    /// </summary>
    public void maj(int PVV, int APP, bool ModeDef, string DEFname = "") {
        if (!isCarteDechargement) {
            PV.sprite = SpriteSheet.getByName(GameScene.carteJeuAPPV_sp, "AP_PV_AnimBitmap_" + ((PVV / 5) + 9));
            AP.sprite = SpriteSheet.getByName(GameScene.carteJeuAPPV_sp, "AP_PV_AnimBitmap_" + APP);
        }
    }
    public void polymorpher(string nom) {
        Debug.Log("EFFET POLYMORPHE SUR CARTEGRAPH");
        polyName = nom;
        effetPolymorphe.Call();
    }
    public void modeBackFace(bool actif) {
        backFace.SetActive(actif);
    }
    /// <summary>
    /// Reads the name stored by polymorpher, so that call must come first.
    /// </summary>
    public void changerIMG() {
        carteJeuVisuel.GetComponent<Image>().sprite = SpriteSheet.getByName(GameScene.carteJeuVisuel_sp, "clone_polymorphe_" + LyokoGuerrier.getByName(polyName).getCostumeName());
    }
    /// <summary>
    /// ID 1 hides the badge; any other ID shows its ADN state name and colour.
    /// </summary>
    public void MAJ_modificateur(int modifieurID = 1) {
        if (modifieurID == 1) {
            modificateur.gameObject.SetActive(false);
        } else {
            modificateur.gameObject.SetActive(true);
            modificateurNameTXT.text = LyokoGuerrier.get_ADN_stateName(modifieurID);
            modificateur.GetComponent<Image>().color = modificateur.GetNColor(modifieurID);
        }
    }
}
