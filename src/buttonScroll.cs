/*
 * Forwards a pointer press to scrollrectscript as a down or up scroll, depending on isDownButton,
 * and plays the click sound either way.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class buttonScroll : MonoBehaviour,IPointerDownHandler{
    [SerializeField]
    private scrollRect scrollrectscript;
    [SerializeField]
    private bool isDownButton;
	public AudioSource ad;

		public void OnPointerDown(PointerEventData evendata){

        if (isDownButton)
        {
            scrollrectscript.ButtonDownIsPressed();
			ad.Play();
        }
        else
        {
            scrollrectscript.ButtonUpIsPressed();
			ad.Play();
        }
        
    }
}
