/*
 * Picks the character's profession in one of two modes chosen by the yrkesslag preference, then
 * rolls starting money for it. In free mode the toggles select one profession, which valtKlart
 * writes to karaktär.yrke. In dice mode slåTärning derives a chance for each profession from the
 * character's attributes. Each kolla method then rolls against its chance, locking the button on
 * failure, or on success locking all buttons and enabling the startkapital button.
 * slåFörStartkapital turns the stored yrke string into sm. Start must run first, since it fills
 * karaktär and the two arrays that the other methods loop over.
 */
using UnityEngine;
using UnityEngine.UI;

public class Yrkesval : MonoBehaviour {

	public GameObject väljaYrke;
    public GameObject slåFörYrke;

    public Button startkapital;

	public Toggle tKöpman;
	public Toggle tTjuv;
	public Toggle tTrollkarl;
	public Toggle tKrigare;
	public Toggle tLärdman;
	public Toggle tJägare;
	public Toggle tStråtrövare;
	public Toggle tPirat;
	public Toggle tRiddare;
	public Toggle tMunk;

	public Button bKöpman;
	public Button bTjuv;
	public Button bTrollkarl;
	public Button bKrigare;
	public Button bLärdman;
	public Button bJägare;
	public Button bStråtrövare;
	public Button bPirat;
	public Button bRiddare;
	public Button bMunk;

	public Text textKöpman;
	public Text textTjuv;
	public Text textTrollkarl;
	public Text textKrigare;
	public Text textLärdman;
	public Text textJägare;
	public Text textStråtrövare;
	public Text textPirat;
	public Text textRiddare;
	public Text textMunk;

    public GameObject generellaKlasser;

	Karaktär karaktär;

	Button[] bYrken;
	Toggle[] tYrken;

	int chansKöpman;
	int chansTjuv;
	int chansTrollkarl;
	int chansKrigare;
	int chansLärdman;
	int chansJägare;
	int chansStråtrövare;
	int chansPirat;
	int chansRiddare;
	int chansMunk;

    public Text tKapital;

    int sm;

	// Use this for initialization
	void Start () {
        karaktär = generellaKlasser.GetComponent<Karaktär>();
        // bYrken is used for the bulk resets in slåTärning and lyckat, and tYrken for the one in
        // väljFritt.
        bYrken = new [] { bKöpman, bTjuv, bTrollkarl, bKrigare, bLärdman, bJägare, bStråtrövare, bPirat, bRiddare, bMunk };
		tYrken = new [] { tKöpman , tTjuv , tTrollkarl , tKrigare , tLärdman , tJägare , tStråtrövare , tPirat , tRiddare , tMunk };
	}

    public void aktiveraRättYrkesmeny() {
        // GetInt returns 0 when the key is unset, so free choice is the mode when no preference
        // was saved.
        if (PlayerPrefs.GetInt("yrkesslag") == 0) {
            väljaYrke.SetActive(true);
            slåFörYrke.SetActive(false);
            väljFritt();
        } else {
            väljaYrke.SetActive(false);
            slåFörYrke.SetActive(true);
            slåTärning();
        }
    }

    private void väljFritt() {
        foreach (Toggle tYrke in tYrken) {
            tYrke.interactable = true;
            // Leaves exactly one toggle on, Lärdman, as the default pick.
            if (tYrke == tLärdman) { tYrke.isOn = true; } else { tYrke.isOn = false; }
        }
    }

    public void valtKlart() {
        if (PlayerPrefs.GetInt("yrkesslag") == 0) {
            // Lärdman is checked first, matching the default from väljFritt, and Munk is written
            // if no toggle is on. In dice mode yrke was already set by a kolla method, so only the
            // locking below runs.
            if (tLärdman.isOn) { karaktär.yrke = "Lärd man"; }
            else if (tKöpman.isOn) { karaktär.yrke = "Köpman"; }
            else if (tTjuv.isOn) { karaktär.yrke = "Tjuv"; }
            else if (tTrollkarl.isOn) { karaktär.yrke = "Trollkarl"; }
            else if (tKrigare.isOn) { karaktär.yrke = "Krigare"; }
            else if (tJägare.isOn) { karaktär.yrke = "Jägare"; }
            else if (tStråtrövare.isOn) { karaktär.yrke = "Stråtrövare"; }
            else if (tPirat.isOn) { karaktär.yrke = "Pirat"; }
            else if (tRiddare.isOn) { karaktär.yrke = "Riddare"; }
            else { karaktär.yrke = "Munk"; }
        }
        // Locks every toggle in both modes, so the choice can't change after confirming.
        tKöpman.interactable = false;
        tTjuv.interactable = false;
        tTrollkarl.interactable = false;
        tKrigare.interactable = false;
        tJägare.interactable = false;
        tStråtrövare.interactable = false;
        tPirat.interactable = false;
        tRiddare.interactable = false;
        tMunk.interactable = false;
        tLärdman.interactable = false;
    }

	private void slåTärning() {
		// Each chance is a fixed attribute formula. For example, SMI 10 gives Tjuv 80, and INT 10
		// with PSY 12 gives Trollkarl 22. These fields keep their values for the kolla methods
		// below.
		chansKöpman = (karaktär.INT + karaktär.KAR) * 3;
		chansTjuv = karaktär.SMI * 8;
		chansTrollkarl = karaktär.INT + karaktär.PSY;
		chansKrigare = (karaktär.STY + karaktär.SMI) * 3;
		chansLärdman = karaktär.INT * 8;
		chansJägare = (karaktär.SMI + karaktär.FYS) * 3;
		chansStråtrövare = (karaktär.STY + karaktär.SMI) * 4;
		chansPirat = (karaktär.STY + karaktär.FYS) * 4;
		chansRiddare = (karaktär.STY + karaktär.INT);
		chansMunk = (karaktär.INT + karaktär.FYS) * 3;
		// Re-enables every button and turns it white, so a new round starts without the red or
		// green marks from an earlier one.
		foreach (Button yrke in bYrken) {
			yrke.interactable = true;
			yrke.image.color = Color.white;
		}
		textKöpman.text = "Köpman (" + chansKöpman + "%)";
		textTjuv.text = "Tjuv (" + chansTjuv + "%)";
		textTrollkarl.text = "Trollkarl (" + chansTrollkarl + "%)";
		textKrigare.text = "Krigare (" + chansKrigare + "%)";
		textLärdman.text = "Lärd Man (" + chansLärdman + "%)";
		textJägare.text = "Jägare (" + chansJägare + "%)";
		textStråtrövare.text = "Stråtrövare (" + chansStråtrövare + "%)";
		textPirat.text = "Pirat (" + chansPirat + "%)";
		textRiddare.text = "Riddare (" + chansRiddare + "%)";
		textMunk.text = "Munk (" + chansMunk + "%)";
	}

	public void kollaKöpman() {
		// Each kolla method succeeds when the roll is at or below the chance set by slåTärning.
		// Success sets yrke, while failure only locks this one button, so the others can still be
		// tried.
		if (Dice.d100(1) <= chansKöpman) { lyckat(bKöpman); karaktär.yrke = "Köpman"; } else { misslyckat(bKöpman); }
	}
	public void kollaTjuv() {
		if (Dice.d100(1) <= chansTjuv) { lyckat(bTjuv); karaktär.yrke = "Tjuv"; } else { misslyckat(bTjuv); }
	}	
	public void kollaTrollkarl() {
		if (Dice.d100(1) <= chansTrollkarl) { lyckat(bTrollkarl); karaktär.yrke = "Trollkarl"; } else { misslyckat(bTrollkarl); }
	}	
	public void kollaKrigare() {
		if (Dice.d100(1) <= chansKrigare) { lyckat(bKrigare); karaktär.yrke = "Krigare"; } else { misslyckat(bKrigare); }
	}	
	public void kollaLärdman() {
		if (Dice.d100(1) <= chansLärdman) { lyckat(bLärdman); karaktär.yrke = "Lärd man"; } else { misslyckat(bLärdman); }
	}
	public void kollaJägare() {
		if (Dice.d100(1) <= chansJägare) { lyckat(bJägare); karaktär.yrke = "Jägare"; } else { misslyckat(bJägare); }
	}	
	public void kollaStråtrövare() {
		if (Dice.d100(1) <= chansStråtrövare) { lyckat(bStråtrövare); karaktär.yrke = "Stråtrövare"; } else { misslyckat(bStråtrövare); }
	}	
	public void kollaPirat() {
		if (Dice.d100(1) <= chansPirat) { lyckat(bPirat); karaktär.yrke = "Pirat"; } else { misslyckat(bPirat); }
	}	
	public void kollaRiddare() {
		if (Dice.d100(1) <= chansRiddare) { lyckat(bRiddare); karaktär.yrke = "Riddare"; } else { misslyckat(bRiddare); }
	}
	public void kollaMunk() {
		if (Dice.d100(1) <= chansMunk) { lyckat(bMunk); karaktär.yrke = "Munk"; } else { misslyckat(bMunk); }
	}

	private void misslyckat(Button b) {
		b.interactable = false;
		b.image.color = Color.red;
	}

	private void lyckat(Button b) {
		// Locks all buttons and colours them red, then marks the winner green, so only one
		// profession can succeed per round.
		foreach (Button yrke in bYrken) { 
			yrke.interactable = false; 
			yrke.image.color = Color.red;
			}
		b.image.color = Color.green;
        // Starting money can be rolled only after a success.
        startkapital.interactable = true;
	}

    public void förberedStartkapital() {
        tKapital.text = "Du har...";
    }

    public void slåFörStartkapital() {
        // The case strings must match the yrke values written above exactly, for example "Lärd
        // man" and not the label text "Lärd Man". If yrke matches no case, sm keeps the value from
        // an earlier call, or 0 on the first.
        switch (karaktär.yrke) {
            case "Köpman":
                // Example: INT 12 and KAR 10, with Dice.d3(4) returning 7, give 12 * 10 * 7 = 840.
                sm = karaktär.INT * karaktär.KAR * Dice.d3(4);
                break;
            case "Tjuv":
                sm = karaktär.SMI * 2 * Dice.d3(2);
                break;
            case "Trollkarl":
                sm = karaktär.INT * karaktär.PSY * Dice.d3(3);
                break;
            case "Krigare":
                sm = karaktär.STY * karaktär.SMI * Dice.d3(2);
                break;
            case "Lärd man":
                sm = karaktär.INT * 2 * Dice.d3(3);
                break;
            case "Jägare":
                sm = karaktär.SMI * karaktär.FYS * Dice.d3(2);
                break;
            case "Stråtrövare":
                sm = karaktär.STY * karaktär.SMI * Dice.d3(2);
                break;
            case "Pirat":
                sm = karaktär.STY * karaktär.FYS * Dice.d3(2);
                break;
            case "Riddare":
                sm = karaktär.INT * karaktär.STY * Dice.d3(4);
                break;
            case "Munk":
                sm = karaktär.INT * karaktär.FYS * Dice.d3(2);
                break;
        }
        karaktär.sm = sm;
        tKapital.text = "Du har " + sm + " silvermynt";
    }
}
