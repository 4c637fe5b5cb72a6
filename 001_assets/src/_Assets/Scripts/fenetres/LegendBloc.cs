using UnityEngine;
using UnityEngine.UI;

//une ligne de la légende de la carte virtuelle
public class LegendBloc : MonoBehaviour
{
    public Image fond;
    public Image symbole;
    public Text nom;
}
