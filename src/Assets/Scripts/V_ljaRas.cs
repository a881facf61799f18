/*
 * Sets up and reads the race toggles for the shared Karaktär component: initialiseraMenyer
 * disables each race whose Inställningar value is 1 and switches on a still enabled one, and
 * sparaVal later writes the chosen race name into karaktär.ras.
 */
using UnityEngine;
using UnityEngine.UI;

public class VäljaRas : MonoBehaviour {

	public Toggle människa;
	public Toggle alv;
	public Toggle dvärg;
	public Toggle anka;
	public Toggle hob;
	public Button bKlar;
    public GameObject generellaKlasser;

	private Karaktär karaktär;

	// Use this for initialization
	void Start () {
        // Start must have run before sparaVal, which writes through this reference.
        karaktär = generellaKlasser.GetComponent<Karaktär>();
	    }
	
	public void initialiseraMenyer() {
		if (Inställningar.människa == 1) {människa.interactable = false;}
		else {människa.interactable = true;}
		if (Inställningar.alv == 1) {alv.interactable = false;}
		else {alv.interactable = true;}
		if (Inställningar.anka == 1) {anka.interactable = false;}
		else {anka.interactable = true;}
		if (Inställningar.dvärg == 1) {dvärg.interactable = false;}
		else {dvärg.interactable = true;}
		if (Inställningar.hob == 1) {hob.interactable = false;}
		else {hob.interactable = true;}

		// The toggles are checked in a fixed order, so with only alv and anka disabled, människa
		// is switched on; if all five are disabled, none is.
		if (människa.interactable) {människa.isOn = true;}
		else if (alv.interactable) {alv.isOn = true;}
		else if (dvärg.interactable) {dvärg.isOn = true;}
		else if (anka.interactable) {anka.isOn = true;}
		else if (hob.interactable) {hob.isOn = true;}
	}

	public void sparaVal() {
		// The first toggle found on wins, and Halvlängdsman is written both when hob is on and
		// when none of the others is.
		if (människa.isOn) {karaktär.ras = "Människa";}
		else if (alv.isOn) {karaktär.ras = "Alv";}
		else if (dvärg.isOn) {karaktär.ras = "Dvärg";}
		else if (anka.isOn) {karaktär.ras = "Anka";}
		else {karaktär.ras = "Halvlängdsman";}
	}
}
