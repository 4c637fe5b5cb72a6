using UnityEngine;

public class FLegendPrefab : FContentPrefab
{
    public Transform conteneur;

    //ajoute à la légende la mini carte d'un élément de la carte virtuelle: son fond de couleur, son symbole, son nom
    public void createLegendBloc(string fond, string nom)
    {
        LegendBloc bloc = (Instantiate(Resources.Load("Autres/LegendBloc")) as GameObject).GetComponent<LegendBloc>();
        bloc.transform.SetParent(conteneur, false);
        bloc.fond.sprite = SpriteSheet.getByName(GameScene.miniCartes_sp, fond);
        bloc.symbole.sprite = SpriteSheet.getByName(GameScene.miniCartes_sp, "symbole_" + nom);
        bloc.nom.text = nom;
    }
}
