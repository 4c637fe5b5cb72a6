/*
 * Holds inspector-set Color32 values for transfer buttons, tower states, guide colours and accent
 * text; it has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

// This class contains the color parameters for elements like buttons and strings.
public class ColorParameters : MonoBehaviour {
	
	public Color32 btnTransBase;

	public Color32 btnTransTransf;

	public Color32 btnTransScann;

	public Color32 towerNeutre;

	public Color32 towerJeremie;

	public Color32 towerXana;

	public Color32 towerHopper;

	public Color32 towerKo;

    public Color32 LGuideColorRed;

    public Color32 LGuideColorPurple;

    public Color32 LGuideColorYellow;

    public Color32 LGuideColorGreen;

    public Color32 LGuideColorWhite;

    public Color32 LGuideColorBlue;

    /// <summary>
    /// A second set of tower colours that mirrors the tower states above, one for one.
    /// </summary>
    public Color32 towerSuperSNeutre;

    public Color32 towerSuperSJeremie;

    public Color32 towerSuperSXana;

    public Color32 towerSuperSHopper;

    public Color32 towerSuperSKo;

    public Color32 accTextColor;
}
