/*
 * Scrolls a ScrollRect on the same object sideways while a UI arrow button is held. The button
 * handlers set flags, and each frame Update moves the horizontal position by 0.04 until the left
 * mouse button is released.
 */
using UnityEngine;
using UnityEngine.UI;
public class scrollRect : MonoBehaviour {
	private ScrollRect scrollrect;
	private bool mousedown;
	private bool buttondown;
	private bool buttonup;
	// Use this for initialization
	void Start () {
		scrollrect = GetComponent<ScrollRect>();
	}
	
	// Update is called once per frame
	void Update () {

		// If both direction flags are set, scrolling goes down, because that branch is tested
		// first.
		if(mousedown)
		{
			if(buttondown)
			{
				ScrollDown();
			}
			else if(buttonup)
			{
				ScrollUp();
			}
		}

	}

	public void ButtonDownIsPressed(){
		mousedown = true;
		buttondown = true;
	}

	public void ButtonUpIsPressed()
	{
		mousedown = true;
		buttonup = true;
	}
	public void ScrollDown()
	{
		if (Input.GetMouseButtonUp(0))
		{
			mousedown = false;
			buttondown = false;
		}
		else
		{	
			scrollrect.horizontalNormalizedPosition -= 0.04f;
		}
	}
	public void ScrollUp()
	{
		if (Input.GetMouseButtonUp(0))
		{
			mousedown = false;
			buttondown = false;
		}
		else
		{	
			scrollrect.horizontalNormalizedPosition += 0.04f;
		}
	}
}
