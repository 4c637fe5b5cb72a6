/*
 * Holds a goal's type, name and id string, and builds its displayed label from the type.
 */
using UnityEngine;
using DG.Tweening;

public class Objectif
{
    public int type = 0;
    string nom = string.Empty;
    string ids = string.Empty;

    public Objectif(string IDS = "", string NOM = "", int TYPE = 0)
    {
        nom = NOM;
        type = TYPE;
        ids = IDS;
    }
    public string getids() { return ids; }
    public void extendName(int a)
    {

    }
    public string getNom()
    {
        // Type 0 gives the word looked up for motTour followed by the name. Type 1 gives the word
        // for extremité territoire and ignores the name. Any other type gives the literal sansNOM.
        if (type == 0)
        {
            return (MSG.getWord("motTour") + " " + nom);
        }
        else if (type == 1)
        {
            return (MSG.getWord("extremité territoire"));
        }
        else
        {
            return ("sansNOM");
        }
    }
    public string getNom_traduit()
    {
        return ("test");
    }

    public void setIDS(string newIDS)
    {
        ids = newIDS;
    }
}
