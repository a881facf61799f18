/*
 * Rolls a character's seven attributes for its race, derives height, a damage bonus, BEP, KP, MP
 * and a strength group from them, and shows the results in UI Text fields. Start must run first,
 * because every other method reads or writes the Karaktär component it caches from
 * generellaKlasser. slåTärning takes the roll count from the static Inställningar.antalSlag and
 * writes all results into that shared Karaktär, and initialiseraMenyn and uppdateraMeny copy its
 * values to the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class Grundegenskaper : MonoBehaviour {

	//Huvudmenyn
	public Text textSTY, textFYS, textSTO, textINT, textPSY, textSMI, textKAR, textRas, textLängd, textSB, textFF, textBEP, textKP, textMP;
	public GameObject generellaKlasser; 
	private Karaktär karaktär;
	
	/// <summary>
	/// Caches the Karaktär on generellaKlasser; calling any public method before this runs leaves
	/// karaktär null.
	/// </summary>
	void Start () {
		karaktär = generellaKlasser.GetComponent<Karaktär>();
	}

	/// <summary>
	/// Fills every field with bare numbers, including the race and the fixed "10 rutor" text;
	/// uppdateraMeny later redraws only the values slåTärning changes and adds " cm" and " BEP"
	/// units.
	/// </summary>
	public void initialiseraMenyn(){
		textSTY.text = karaktär.STY.ToString();
		textFYS.text = karaktär.FYS.ToString();
		textSTO.text = karaktär.STO.ToString();
		textINT.text = karaktär.INT.ToString();
		textPSY.text = karaktär.PSY.ToString();
		textSMI.text = karaktär.SMI.ToString();
		textKAR.text = karaktär.KAR.ToString();
		textRas.text = karaktär.ras;

		textLängd.text = karaktär.längd.ToString();
		textSB.text = karaktär.SB.beskrivning;
		textFF.text = "10 rutor";
		textBEP.text = karaktär.BEP.ToString();
		textKP.text = karaktär.KP.ToString();
		textMP.text = karaktär.MP.ToString();
	}

	public void slåTärning(){
		// Inställningar.loadSettings turns a missing setting into 1 and sparaInställningar stores
		// 1 or 3, so this is normally one of those two.
		int antalSlag = Inställningar.antalSlag;

		// Each race passes its own three values after the roll count to Dice.bestOf; a race string
		// not listed here leaves all seven attributes at their previous values.
		switch (karaktär.ras) {
		case "Människa":
			karaktär.STY = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.STO = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.FYS = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.SMI = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.INT = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.PSY = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.KAR = Dice.bestOf (antalSlag, 3, 6, 0);
			break;
		case "Alv":
			karaktär.STY = Dice.bestOf (antalSlag, 2, 6, 3);
			karaktär.STO = Dice.bestOf (antalSlag, 2, 6, 2);
			karaktär.FYS = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.SMI = Dice.bestOf (antalSlag, 3, 6, 3);
			karaktär.INT = Dice.bestOf (antalSlag, 4, 6, 0);
			karaktär.PSY = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.KAR = Dice.bestOf (antalSlag, 3, 6, 2);
			break;
		case "Anka":
			karaktär.STY = Dice.bestOf (antalSlag, 2, 6, 0);
			karaktär.STO = Dice.bestOf (antalSlag, 1, 4, 2);
			karaktär.FYS = Dice.bestOf (antalSlag, 2, 6, 6);
			karaktär.SMI = Dice.bestOf (antalSlag, 2, 6, 6);
			karaktär.INT = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.PSY = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.KAR = Dice.bestOf (antalSlag, 2, 6, 1);
			break;
		case "Dvärg":
			karaktär.STY = Dice.bestOf (antalSlag, 4, 6, 0);
			karaktär.STO = Dice.bestOf (antalSlag, 2, 4, 2);
			karaktär.FYS = Dice.bestOf (antalSlag, 2, 6, 6);
			karaktär.SMI = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.INT = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.PSY = Dice.bestOf (antalSlag, 2, 6, 6);
			karaktär.KAR = Dice.bestOf (antalSlag, 3, 6, 0);
			break;
		case "Halvlängdsman":
			karaktär.STY = Dice.bestOf (antalSlag, 2, 6, 0);
			karaktär.STO = Dice.bestOf (antalSlag, 1, 4, 1);
			karaktär.FYS = Dice.bestOf (antalSlag, 2, 6, 6);
			karaktär.SMI = Dice.bestOf (antalSlag, 4, 6, 0);
			karaktär.INT = Dice.bestOf (antalSlag, 3, 6, 0);
			karaktär.PSY = Dice.bestOf (antalSlag, 2, 6, 6);
			karaktär.KAR = Dice.bestOf (antalSlag, 3, 6, 0);
			break;
		}

		// Maps STO 2 to 18 onto a height in centimetres, e.g. STO 10 gives 165; an STO outside
		// that range keeps the previous längd.
		switch (karaktär.STO) {
		case(2):
			karaktär.längd = 75; break;
		case(3):
			karaktär.längd = 95; break;
		case(4):
			karaktär.längd = 105; break;
		case(5):
			karaktär.längd = 115; break;
		case(6):
			karaktär.längd = 125; break;
		case(7):
			karaktär.längd = 135; break;
		case(8):
			karaktär.längd = 145; break;
		case(9):
			karaktär.längd = 155; break;
		case(10):
			karaktär.längd = 165; break;
		case(11):
			karaktär.längd = 175; break;
		case(12):
			karaktär.längd = 180; break;
		case(13):
			karaktär.längd = 185; break;
		case(14):
			karaktär.längd = 190; break;
		case(15):
			karaktär.längd = 195; break;
		case(16):
			karaktär.längd = 200; break;
		case(17):
			karaktär.längd = 205; break;
		case(18):
			karaktär.längd = 210; break;
		}

		// Average of STY and STO rounded up by integer division: STY 13 and STO 14 give 28 / 2 =
		// 14, below 17, so SB becomes "0"; STY 20 and STO 15 give 36 / 2 = 18, so SB becomes
		// "1T4". A value of 21 or more keeps the previous SB.
		int SBvalue = (karaktär.STY + karaktär.STO + 1) / 2;
		
		if (SBvalue < 17)
			karaktär.SB = new Skada ("0", 0, 0, 0);
		else if (SBvalue < 21)
			karaktär.SB = new Skada ("1T4", 1, 4, 0);
		
		karaktär.BEP = karaktär.STY;
		// Same rounded-up average, e.g. FYS 11 and STO 14 give 26 / 2 = 13.
		karaktär.KP = ((karaktär.FYS + karaktär.STO + 1) / 2);
		karaktär.MP = karaktär.PSY;

		// Buckets STY in steps of four: up to 4 gives 0, 5–8 gives 1, up to 13–16 giving 3, 17–20
		// giving 4 and 21–25 giving 5; STY above 25 keeps the previous STYGrupp.
		if(karaktär.STY <= 4)
			karaktär.STYGrupp = 0;
		else if(karaktär.STY <= 8)
			karaktär.STYGrupp= 1;
		else if(karaktär.STY <= 12)
			karaktär.STYGrupp= 2;
		else if(karaktär.STY <= 16)
			karaktär.STYGrupp= 3;
		else if(karaktär.STY <= 20)
			karaktär.STYGrupp = 4;
		else if(karaktär.STY <= 25)
			karaktär.STYGrupp = 5;
	}
		

	public void uppdateraMeny(){
		textSTY.text = karaktär.STY.ToString();
		textFYS.text = karaktär.FYS.ToString();
		textSTO.text = karaktär.STO.ToString();
		textINT.text = karaktär.INT.ToString();
		textPSY.text = karaktär.PSY.ToString();
		textSMI.text = karaktär.SMI.ToString();
		textKAR.text = karaktär.KAR.ToString();

		textLängd.text = karaktär.längd.ToString() + " cm";
		textSB.text = karaktär.SB.beskrivning;
		textBEP.text = karaktär.BEP.ToString() + " BEP";
		textKP.text = karaktär.KP.ToString();
		textMP.text = karaktär.MP.ToString();
	}
}
