/*
 * Each instance is one region of a colouring picture. A click starts a 0.1-second wait, then reads
 * ColouringLatest's flags. If painting is allowed, it shows the sprite and tints it: white for the
 * eraser, otherwise the mixed or selected colour. Disabling the object resets the tint to white.
 */
using UnityEngine;
using System.Collections;

public class spriteColorFillLatest : MonoBehaviour {
	private ColouringLatest scriptColouringLatest;
	void Awake()
	{
		scriptColouringLatest = gObjColouringLatest.GetComponent<ColouringLatest>();
	}
	public GameObject gObjColouringLatest;
	void OnDisable()
	{
		// Resetting on disable means the picture comes back uncoloured when it is shown again.
		GetComponent<SpriteRenderer>().color = Color.white;
		}

	void OnMouseDown()
	{
		StartCoroutine(checkAllRestrictions());
	}

	IEnumerator checkAllRestrictions()
	{
		// The check reads ColouringLatest's flags as they stand 0.1 seconds after the press, not
		// at the moment of the press.
		yield return new WaitForSeconds(0.1f);

		if(scriptColouringLatest.colorFill && !scriptColouringLatest.fingerOnColorPallete && !scriptColouringLatest.saveResumeAndExit && scriptColouringLatest.colorSelectedForPaint)
		{
			GetComponent<SpriteRenderer>().enabled = true;

			// With mixing on, the eraser still wins over the mixed colour, and a clear
			// mixedColor leaves the fill unchanged.
			if(scriptColouringLatest.colorMixed)
			{
				if(scriptColouringLatest.eraserSelected)
				{
					GetComponent<SpriteRenderer>().color = Color.white;
				}
				else if(scriptColouringLatest.mixedColor != Color.clear)
				{
					GetComponent<SpriteRenderer>().color = scriptColouringLatest.mixedColor;
				}
			}
			else if(scriptColouringLatest.eraserSelected)
			{
				GetComponent<SpriteRenderer>().color = Color.white;
			}
			else if(scriptColouringLatest.selectedColor != Color.clear)
			{
				GetComponent<SpriteRenderer>().color = scriptColouringLatest.selectedColor;
			}
		}
	}
}
