using UnityEngine;

//trouve un sprite d'une planche par son nom
public class SpriteSheet
{
    public static Sprite getByName(Sprite[] planche, string nom)
    {
        foreach (Sprite s in planche)
        {
            if (s.name == nom)
            {
                return s;
            }
        }
        return null;
    }
}
