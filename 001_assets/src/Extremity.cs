using UnityEngine;

// This class is used to handle limit of the Lyoko World. This class is used to make the area of the World
// more random.
public class Extremity : LyokoElement
{

    // Use this for initialization
    void Start()
    {
        elementType = ElementTypes.Limite;
    }

    public void initialisation()
    {
        nomTraduit = MSG.getWord("extremeTerritoire");
    }

    public Vector2 getCrdToVirt()
    {
        // Picks a random offset within 4 of the world position and floors it: x = 10.3 gives a
        // whole number from 6 to 14.
        float valEx = Mathf.Floor(Random.Range(gameObject.transform.position.x - 4f, gameObject.transform.position.x + 4f));
        float valEy = Mathf.Floor(Random.Range(gameObject.transform.position.y - 4f, gameObject.transform.position.y + 4f));
        return new Vector2(valEx, valEy);
    }
}
