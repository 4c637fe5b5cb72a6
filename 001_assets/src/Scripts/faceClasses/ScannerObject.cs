/*
 * Scanner gauge in the scanners window: SetMatchingScanner links it to a Scanner and adds it once
 * to a shared list, UpdateJauges can set it at once, and updateTimersFast moves each listed gauge
 * one percent per call toward its scanner's charge.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Un scanner dans la fenêtre des scanners : sa jauge suit la charge du scanner qu'il montre
public class ScannerObject : MonoBehaviour
{
	public Animator barre_green;
	public Animator barre_virt;
	public Animator cercleanim0;
	public Animator cercleanim1;
	public Animator cercleanim2;
	public Animator fxSelection;

	public Image jauge;
	public Text pourcentage;

	private static List<ScannerObject> liste = new List<ScannerObject>();

	private Scanner scanner;
	private int avancee;

	public void SetMatchingScanner(int indice)
	{
		scanner = Scanner.getScanner(indice);
		if (!liste.Contains(this))
		{
			liste.Add(this);
		}
	}

	public void UpdateJauges(bool direct)
	{
		if (direct)
		{
			// direct jumps the shown value to the charge; otherwise updateTimersFast catches up.
			avancee = scanner.puissance;
		}
		barre_green.gameObject.SetActive(scanner.activable);
		afficher();
	}

	public static void updateTimersFast()
	{
		foreach (ScannerObject so in liste)
		{
			if (so.avancee != so.scanner.puissance)
			{
				// One step per call: going from 40 to 43 takes three calls.
				so.avancee += so.avancee < so.scanner.puissance ? 1 : -1;
				so.afficher();
			}
		}
	}

	public static void razListe()
	{
		liste.Clear();
	}

	private void afficher()
	{
		jauge.fillAmount = avancee / 100f;
		pourcentage.text = avancee + "%";
	}
}
