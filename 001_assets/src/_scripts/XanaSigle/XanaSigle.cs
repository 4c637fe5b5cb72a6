/*
 * Shows and hides a sigil image with DOTween. Afficher fades the image in and grows it from 0.75
 * to full scale. Effacer fades it out and shrinks it to 0.75, then deactivates it. animAff marks a
 * tween in progress, so SizeAnm won't restart the Animator pulse meanwhile. Passing direct=true
 * skips the tweens.
 */
using UnityEngine;
using DG.Tweening;

public class XanaSigle : MonoBehaviour {
	#region properties
	public UnityEngine.UI.Image image;  
	#endregion

	#region variables
	bool animAff =false;
	#endregion

	#region callbacks
	void Start(){
		// Normalized time 1 jumps to the animation's last frame, so the size pulse doesn't visibly
		// play at start.
		gameObject.GetComponent<Animator> ().Play ("xanaSigleAnmSize", -1, 1);
	}
	#endregion

	#region public API
	public void Effacer(bool direct = false){
		Debug.Log ("effacement");
		if (gameObject.activeSelf) {
			if(direct){
				gameObject.transform.localScale = new Vector2(0.75f,0.75f);
				image.DOFade(0,0);
				gameObject.SetActive(false);
			}else{
				animAff = true;
				gameObject.transform.localScale = new Vector2(1f,1f);
				image.DOFade (0,0.5f);
				gameObject.transform.DOScale (0.75f, 0.5f).OnComplete (End);
			}
		}

	}

	void End(){
		animAff = false;
		// Deactivation waits for the scale tween to complete, so the fade-out stays visible.
		gameObject.SetActive (false);
	}

	public void SizeAnm(){
		if (gameObject.activeSelf && !animAff) {
			gameObject.GetComponent<Animator> ().Play ("xanaSigleAnmSize", -1, 0);
		}
	}

	public void Afficher(bool direct = false){
		Debug.Log ("affichage");
		if (!gameObject.activeSelf) {
			gameObject.SetActive(true);
			if(direct){
				gameObject.transform.localScale = new Vector2(1f,1f);
				image.DOFade(1,0);
			}else{
				animAff = true;
				gameObject.transform.localScale = new Vector2(0.75f,0.75f);
				image.DOFade(1,1);
				gameObject.transform.DOScale(1,1).OnComplete(End2);
			}
		}

	}
	void End2(){
		animAff = false;
	}
	#endregion

}
