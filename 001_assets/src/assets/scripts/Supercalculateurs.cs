using System.Collections.Generic;

// Un supercalculateur du monde et les dégâts que les spectres de xana y ont faits (0 à 100)
public class Supercalculateurs
{
	public static List<Supercalculateurs> liste = new List<Supercalculateurs>();

	public string nom;
	public int seuilDegats;

	public Supercalculateurs(string NOM)
	{
		nom = NOM;
		liste.Add(this);
	}

	public static Supercalculateurs getSC(int a)
	{
		return liste[a];
	}

	public static void razALL()
	{
		foreach (Supercalculateurs sc in liste)
		{
			sc.seuilDegats = 0;
		}
	}
}
