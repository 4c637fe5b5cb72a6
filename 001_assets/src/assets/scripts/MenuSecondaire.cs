/*
 * Slides a secondary UI panel in or out with DOTween over ActionsComCarte.menuAnimSpeed seconds.
 * It tweens the Image fill and the anchored x between 133 (hidden) and -77 (shown), keeping y at
 * -46.
 */
using UnityEngine;
using DG.Tweening;

public class MenuSecondaire : MonoBehaviour
{
    public void desaffichage(bool withAnim = true)
    {
        if (withAnim)
        {
            // The animated hide keeps the object active so the tweens can play. It ends with zero
            // fill at x 133 and is still active.
            gameObject.SetActive(true);
            gameObject.GetComponent<UnityEngine.UI.Image>().DOFillAmount(0f, ActionsComCarte.menuAnimSpeed).SetEase(Ease.InOutSine);
            gameObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(133, -46), ActionsComCarte.menuAnimSpeed, true).SetEase(Ease.InOutSine);
        }
        else
        {
            gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
            gameObject.SetActive(false);
        }
    }
    public void affichage(bool withAnim = true)
    {
        gameObject.SetActive(true);
        if (withAnim)
        {
            // Snaps to the hidden spot first so the slide always starts from x 133.
            gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(133, -46);
            gameObject.GetComponent<UnityEngine.UI.Image>().DOFillAmount(1f, ActionsComCarte.menuAnimSpeed).SetEase(Ease.InOutSine);
            gameObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-77, -46), ActionsComCarte.menuAnimSpeed, true).SetEase(Ease.InOutSine);
        }
        else
        {
            gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount = 1f;
            gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-77, -46);
        }
    }
}
