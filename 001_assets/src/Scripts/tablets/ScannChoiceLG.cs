using System.Collections.Generic;
using UnityEngine;

// Le lyokoguerrier choisi dans la fenêtre de transition : le modèle 3D de la scène (transLG) et son costume
public class ScannChoiceLG : MonoBehaviour
{
	public List<Mesh> costumes;

	[System.NonSerialized] public TransLG transLG;
	[System.NonSerialized] public Animator transLG_anim;

	// le modèle est dans la scène, la fenêtre le retrouve à l'initialisation
	public void CallInit()
	{
		transLG = GameObject.Find("transLG").GetComponent<TransLG>();
		transLG_anim = transLG.GetComponent<Animator>();
	}

	public void setCostume(string costume)
	{
		foreach (Mesh m in costumes)
		{
			if (m.name == costume)
			{
				transLG.LGModel.GetComponent<MeshFilter>().sharedMesh = m;
				break;
			}
		}
	}

	// la lumière du scanner prend la couleur du guide : violet sous contrôle de xana, jaune pour aelita, vert sinon
	public void setMode(LyokoGuerrier lg)
	{
		if (lg.controleXana)
		{
			transLG.pl.color = GameScene.colorParameters.LGuideColorPurple;
		}
		else if (lg.nom == "aelita")
		{
			transLG.pl.color = GameScene.colorParameters.LGuideColorYellow;
		}
		else
		{
			transLG.pl.color = GameScene.colorParameters.LGuideColorGreen;
		}
	}
}
