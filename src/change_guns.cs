/*
 * Cycles the four gun objects in the fixed order gun1, gun2, gun3, gun4 and back each time
 * changeGun is called, leaving exactly one gun active. The current index is kept in the static
 * CurrGun, so other classes can read it. While gun4 is active, gre_btn is shown in place of
 * shootbtn.
 */
using UnityEngine;
using UnityEngine.UI;

public class change_guns : MonoBehaviour {

	public GameObject gun1,gun2, gun3, gun4, sniper_zoom,shootbtn,gre_btn;
	/// <summary>
	/// Start sets this back to 0, so each scene load begins on gun1 even though the static value
	/// outlives the scene.
	/// </summary>
	public static int CurrGun = 0;

	void Start () {
		CurrGun = 0;
		gun1.SetActive (true);
		gun2.SetActive (false);
		gun3.SetActive (false);
		gun4.SetActive (false);
		gre_btn.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void changeGun () {
		if (CurrGun == 0) {
			gun1.SetActive (false);
			gun2.SetActive (true);
			gun3.SetActive (false);
			gun4.SetActive (false);
			CurrGun++;
		} else if (CurrGun == 1) {
			gun3.SetActive (true);
			gun2.SetActive (false);
			gun1.SetActive (false);
			gun4.SetActive (false);
			CurrGun++;
		} else if (CurrGun == 2) {
			gun1.SetActive (false);
			gun2.SetActive (false);
			gun3.SetActive (false);
			gun4.SetActive (true);
			// Switching to gun4 hides sniper_zoom and swaps shootbtn for gre_btn; the step back to
			// gun1 reverses the button swap.
			sniper_zoom.SetActive (false);
			gre_btn.SetActive (true);
			shootbtn.SetActive (false);
			CurrGun++;
		} else if (CurrGun == 3) {
			gun1.SetActive (true);
			gun2.SetActive (false);
			gun3.SetActive (false);
			gun4.SetActive (false);
			shootbtn.SetActive (true);
			gre_btn.SetActive (false);
			CurrGun = 0;
		}
	}
}
