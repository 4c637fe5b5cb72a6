/*
 * A button in a card command menu. init binds it to an ActionsComCarte, a menu type, a label and
 * an optional cross. Clicks forward the menu type, index and action to that controller, and
 * hovering shows or hides attack info only during an active combat turn.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BtnCom : MonoBehaviour
{
	[HideInInspector] public ActionsComCarte acc;

	public TypeButtonAction buttonAction;
	[HideInInspector] public TypeMenu typeParentMenu;

	public GameObject cross;
	public GameObject btn;
	public int index;
	public Text txt;
	public bool isSecondary = false;

	/// <summary>
	/// With withCross, the child named "cross" is looked up and hidden. Otherwise cross keeps its
	/// inspector value. The object is activated if it was inactive.
	/// </summary>
	public void init(ActionsComCarte a, TypeMenu typeM = TypeMenu.principal, string nom = "", bool withCross = false)
    {
		acc = a;
		typeParentMenu = typeM;
		if (withCross)
        {
			cross = transform.Find("cross").gameObject;
			cross.SetActive(false);
		}
        setName(nom, false);
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

	/// <summary>
	/// The text colour changes only when a cross exists: white with the cross shown, otherwise
	/// accTextColor.
	/// </summary>
	public void setName(string n, bool crossON = false)
    {
        txt.text = n;
        if (cross != null)
        {
            cross.SetActive(crossON);
            if (crossON)
            {
                txt.color = Color.white;
            }
            else
            {
                txt.color = GameScene.colorParameters.accTextColor;
            }
        } 
    }

	/// <summary>
	/// Attack info appears only outside the secondary menu, while combat is in progress and the
	/// guide is not waiting for its battle turn. OnPointerExit uses the same condition.
	/// </summary>
	public void OnPointerEnter()
    {
		if(!acc.inSecondaryMenu && acc.guideCible.en_combatEnCours && !acc.guideCible.attendsBattleTurn)
        {
			acc.affInfoAttaque(index);
		}
	}

	public void OnPointerExit()
    {
		if(!acc.inSecondaryMenu && acc.guideCible.en_combatEnCours && !acc.guideCible.attendsBattleTurn)
        {
			acc.desaffInfoAttaque();
		}
	}

	public void CrossBtn()
    {
		acc.BTNcross(typeParentMenu, buttonAction);
	}

	public void Btn()
    {
		acc.BTN(typeParentMenu, index, buttonAction);
	}
	
}
