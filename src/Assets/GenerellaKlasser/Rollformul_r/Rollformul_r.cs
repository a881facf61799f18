/*
 * Fills a Unity UI character sheet from the Karaktär component found on generellaKlasser. Start
 * gathers the numbered weapon, spell and language Text fields into parallel lists, and
 * skapaRollformulär then writes attributes, derived values, weapons, shield, armour, skills,
 * spells, languages, background and equipment into the fields. Item data is looked up in
 * Utrustningslista.utrustning and skill names in Färdighetslista.lista, both by index, and the
 * kind of an item or skill is decided only by which index range it falls in. Start must run before
 * skapaRollformulär, because the lists and the karaktär reference are set there.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Every public Text is wired in the Unity inspector, and skapaRollformulär writes to each of them,
/// so every one must be assigned.
/// </summary>
public class Rollformulär : MonoBehaviour {

	// Egenskaper
	public Text STY, FYS, STO, INT, PSY, SMI, KAR;

	// Sidan 0
	public Text namn, yrke, ras, ålder, kön, SB, FF, BEP, UBEP, KP, MP;
	public Text Vapen1, Vapen1Anf, Vapen1Par, Vapen1Skada, Vapen1Vikt, Vapen1BV, Vapen1Räckv;
	public Text Vapen2, Vapen2Anf, Vapen2Par, Vapen2Skada, Vapen2Vikt, Vapen2BV, Vapen2Räckv;
	public Text Vapen3, Vapen3Anf, Vapen3Par, Vapen3Skada, Vapen3Vikt, Vapen3BV, Vapen3Räckv;
	public Text Vapen4, Vapen4Anf, Vapen4Par, Vapen4Skada, Vapen4Vikt, Vapen4BV, Vapen4Räckv;
	public Text Vapen5, Vapen5Anf, Vapen5Par, Vapen5Skada, Vapen5Vikt, Vapen5BV, Vapen5Räckv;
	/// <summary>
	/// Parallel lists: position i in each list is column data for weapon row i, and the five
	/// entries match the loop bound and the break at 5 in skapaRollformulär.
	/// </summary>
	List<Text> vapenNamn, vapenAnf, vapenPar, vapenSkada, vapenVikt, vapenBV, vapenRäckv;
	public Text gm, sm, km;
	public Text sköldTyp, sköldPar, sköldAbs, sköldVikt;
	public Text rustTyp, rustAbs, rustVikt;

	// Sidan 1
	public Text botanik, desarmera, dyrka, finnaDolt, kulturer, förstaHjälpen, geografi, gömmaSig, heraldik, historia, hoppa, klättra, köpslå, lyssna, navigera, rida, schack, simma, sjunga, sjökunnighet, smyga, spåra, stjäla, upptäcka, värdesätta, zoologi, övertala;
	public Text Formel1, Formel1Chans, Formel2, Formel2Chans, Formel3, Formel3Chans, Formel4, Formel4Chans,
				Formel5, Formel5Chans, Formel6, Formel6Chans, Formel7, Formel7Chans;
	/// <summary>
	/// Seven entries each, matching the spell loop's bound and its break at 7.
	/// </summary>
	List<Text> formelNamn, formelChans;
	public Text språk1, språk1T, språk1LS, språk2, språk2T, språk2LS, språk3, språk3T, språk3LS,
				språk4, språk4T, språk4LS, språk5, språk5T, språk5LS;
	/// <summary>
	/// Five entries each, matching the language loop's bound and its break at 5.
	/// </summary>
	List<Text> språkNamn, språkT, språkLS;
	public Text övrigaFärdigheter;
	public Text bakgrund, utrustning;


	/// <summary>
	/// Only used in Start to fetch the Karaktär component, so the object must carry one.
	/// </summary>
	public GameObject generellaKlasser;
	Karaktär karaktär;


	// START
	void Start () {
		karaktär = generellaKlasser.GetComponent<Karaktär>();
		// The order of the lists decides which inspector field is row 0 to 4, and the weapon loop
		// fills rows in that order.
		vapenNamn = new List<Text>(){Vapen1, Vapen2, Vapen3, Vapen4, Vapen5};
		vapenAnf = new List<Text>{Vapen1Anf, Vapen2Anf, Vapen3Anf, Vapen4Anf, Vapen5Anf};
		vapenPar = new List<Text>{Vapen1Par, Vapen2Par, Vapen3Par, Vapen4Par, Vapen5Par};
		vapenSkada = new List<Text>{Vapen1Skada, Vapen2Skada, Vapen3Skada, Vapen4Skada, Vapen5Skada};
		vapenVikt = new List<Text>{Vapen1Vikt, Vapen2Vikt, Vapen3Vikt, Vapen4Vikt, Vapen5Vikt};
		vapenBV = new List<Text>{Vapen1BV, Vapen2BV, Vapen3BV, Vapen4BV, Vapen5BV};
		vapenRäckv = new List<Text>{Vapen1Räckv, Vapen2Räckv, Vapen3Räckv, Vapen4Räckv, Vapen5Räckv};
		formelNamn = new List<Text>(){Formel1, Formel2, Formel3, Formel4, Formel5, Formel6, Formel7};
		formelChans = new List<Text>(){Formel1Chans, Formel2Chans, Formel3Chans, Formel4Chans, Formel5Chans, Formel6Chans, Formel7Chans};
		språkNamn = new List<Text>(){språk1, språk2, språk3, språk4, språk5};
		språkT = new List<Text>(){språk1T, språk2T, språk3T, språk4T, språk5T};
		språkLS = new List<Text>(){språk1LS, språk2LS, språk3LS, språk4LS, språk5LS};
	}
	
	/// <summary>
	/// Rewrites every field on each call and clears the repeated rows first, so it can be called
	/// again after the character changes.
	/// </summary>
	public void skapaRollformulär() {
		// EGENSKAPER
		STY.text = karaktär.STY.ToString();
		FYS.text = karaktär.FYS.ToString();
		STO.text = karaktär.STO.ToString();
		INT.text = karaktär.INT.ToString();
		PSY.text = karaktär.PSY.ToString();
		SMI.text = karaktär.SMI.ToString();
		KAR.text = karaktär.KAR.ToString();


		// SIDAN 0
		// Namn
		namn.text = karaktär.namn;
		
		// Yrke
		yrke.text = karaktär.yrke;
		
		// Ras
		ras.text = karaktär.ras;
		
		// Ålder
		ålder.text = karaktär.ålder;
		
		// Kön
		kön.text = karaktär.kön;
		
		// SB
		SB.text = karaktär.SB.beskrivning;
		
		// FF
		FF.text = "L" + karaktär.förflyttning.ToString();
		
		// BEP
		BEP.text = karaktär.BEP.ToString();
		
		// Utrustningsvikt (föremål med index 111-119 räknas inte med).
		float totalVikt = 0;
		// Items with index 111 to 119 are skipped. For every other item the weight is count times
		// the catalogue weight for the same index, e.g. 3 items of weight 0.5 add 1.5.
		foreach(Karaktär.Föremål föremål in karaktär.utrustning) {
			if(föremål.index >= 111 && föremål.index <=119){
				continue;
			}
			var sökResultat = Utrustningslista.utrustning.Find(x => x.index == föremål.index);
			totalVikt += föremål.antal * sökResultat.vikt;
		}
		UBEP.text = totalVikt.ToString(); 
		
		
		
		
		// KP
		KP.text = karaktär.KP.ToString();
		
		// MP
		MP.text = karaktär.MP.ToString();

	
		// VAPEN & VAPENFÄRDIGHETER
		// Nollställer alla vapenrutor:
		for(int i = 0; i < 5; i++) {
			// Clearing first keeps rows from an earlier call from staying visible when the
			// character now has fewer weapons.
			vapenNamn[i].text = string.Empty;
			vapenAnf[i].text = string.Empty;
			vapenPar[i].text = string.Empty;
			vapenSkada[i].text = string.Empty;
			vapenVikt[i].text = string.Empty;
			vapenBV[i].text = string.Empty;
			vapenRäckv[i].text = string.Empty;
		}
		// Börjar fylla vapenrutorna:
		int vapenRutaIndex = 0;
		
		// Weapons fill rows in the order they appear in utrustning. Non-weapons use no row, and
		// once five weapons are shown any further ones are left out.
		foreach(Karaktär.Föremål föremål in karaktär.utrustning) {
			// breakar loopen om max antal vapen (antalet vapenrutor på rollformuläret) har nåtts
			if(vapenRutaIndex == 5) {
				break;
			}
			
			// kollar om föremålet är ett vapen, och i sådana fall hämtar rätt data och placerar den i formuläret:
			Föremål.Handvapen handvapen;
			Föremål.Projektilvapen projektilvapen;
			Föremål.Kastvapen kastvapen;
			int anfall, parad;
			// The && binds tighter than ||, so this reads as 161 to 169 or 1610 to 1623. Attack
			// and parry come from the character's chance in the skills whose indices the weapon
			// stores.
			if(föremål.index >= 161 && föremål.index <= 169 || föremål.index >= 1610 && föremål.index <= 1623) { // handvapen
				handvapen = (Föremål.Handvapen)Utrustningslista.utrustning.Find(x => x.index == föremål.index);
				vapenNamn[vapenRutaIndex].text = handvapen.namn;
				anfall = (karaktär.minaFärdigheter.Find(x => x.index == handvapen.anfall)).chans;
				parad = (karaktär.minaFärdigheter.Find(x => x.index == handvapen.parad)).chans;
				vapenAnf[vapenRutaIndex].text = anfall.ToString() + "%";
				vapenPar[vapenRutaIndex].text = parad.ToString() + "%";
				vapenSkada[vapenRutaIndex].text = handvapen.skada.beskrivning;
				vapenVikt[vapenRutaIndex].text = handvapen.vikt.ToString();
				vapenBV[vapenRutaIndex].text = handvapen.BV.ToString();
				vapenRäckv[vapenRutaIndex].text = "---";
				vapenRutaIndex++;
			} else if(föremål.index >= 171 && föremål.index <= 178) { // projektilvapen
				projektilvapen = (Föremål.Projektilvapen)Utrustningslista.utrustning.Find(x => x.index == föremål.index);
				vapenNamn[vapenRutaIndex].text = projektilvapen.namn;
				anfall = (karaktär.minaFärdigheter.Find(x => x.index == projektilvapen.anfall)).chans;
				vapenAnf[vapenRutaIndex].text = anfall.ToString() + "%";
				vapenPar[vapenRutaIndex].text = "---";
				vapenSkada[vapenRutaIndex].text = projektilvapen.skada.beskrivning;
				vapenVikt[vapenRutaIndex].text = projektilvapen.vikt.ToString();
				vapenBV[vapenRutaIndex].text = "---";
				vapenRäckv[vapenRutaIndex].text = projektilvapen.räckvidd.ToString();
				vapenRutaIndex++;
			} else if(föremål.index >= 181 && föremål.index <= 183) { // kastvapen
				kastvapen = (Föremål.Kastvapen)Utrustningslista.utrustning.Find(x => x.index == föremål.index);
				vapenNamn[vapenRutaIndex].text = kastvapen.namn;
				anfall = (karaktär.minaFärdigheter.Find(x => x.index == kastvapen.anfall)).chans;
				parad = (karaktär.minaFärdigheter.Find(x => x.index == kastvapen.parad)).chans;
				vapenAnf[vapenRutaIndex].text = anfall.ToString() + "%";
				vapenPar[vapenRutaIndex].text = parad.ToString() + "%";
				vapenSkada[vapenRutaIndex].text = kastvapen.skada.beskrivning;
				vapenVikt[vapenRutaIndex].text = kastvapen.vikt.ToString();
				vapenBV[vapenRutaIndex].text = kastvapen.BV.ToString();
				vapenRäckv[vapenRutaIndex].text = karaktär.STY.ToString(); // räckvidden visas som STY
				vapenRutaIndex++;
			}
		}
	
		
		
		gm.text = karaktär.gm.ToString();
		sm.text = karaktär.sm.ToString();
		km.text = karaktär.km.ToString();
		
		
		
		// SKÖLD
		// Nollställer rutorna för sköldinformation:
		sköldTyp.text = string.Empty;
		sköldPar.text = string.Empty;
		sköldAbs.text = string.Empty;
		sköldVikt.text = string.Empty;
		
		// Fyller i sköldinformation om karaktären bär en sköld:
		foreach(Karaktär.Föremål föremål in karaktär.utrustning) {
			// Every equipment item in 151 to 153 is written, so if several are carried the last
			// one in the list wins. The switch maps the index to a size label, e.g. 152 gives
			// "Medelstor".
			if(föremål.index >= 151 && föremål.index <= 153) {
				Föremål.Sköld sköld = (Föremål.Sköld)Utrustningslista.utrustning.Find(x => x.index == föremål.index);
				switch(föremål.index) {
					case 151:
						sköldTyp.text = "Liten";
						break;
					case 152:
						sköldTyp.text = "Medelstor";
						break;
					case 153:
						sköldTyp.text = "Stor";
						break;
				}
				// Parry chance is the character's chance in the skill whose index the shield
				// stores in parad.
				sköldPar.text = (karaktär.minaFärdigheter.Find(x => x.index == sköld.parad)).chans.ToString() + "%";
				sköldAbs.text = string.Format("{0}", sköld.abs);
				sköldVikt.text = string.Format("{0}", sköld.vikt);
			}
		}
		
		// RUSTNING
		// Nollställer rutorna för rustninginformation:
		rustTyp.text = string.Empty;
		// Cleared first so a character without armour shows empty boxes.
		rustAbs.text = string.Empty;
		rustVikt.text = string.Empty;
		
		// Fyller i rustningsinformation om karaktären bär en rustning:
		foreach(Karaktär.Föremål föremål in karaktär.utrustning) {
			// Armour is any index 141 to 147, and as with shields the last matching item in
			// utrustning is the one shown.
			if(föremål.index >= 141 && föremål.index <= 147) {
				Föremål.Rustning rustning = (Föremål.Rustning)Utrustningslista.utrustning.Find(x => x.index == föremål.index);
				rustTyp.text = string.Format("{0}", rustning.namn);
				rustAbs.text = string.Format("{0}", rustning.abs);
				rustVikt.text = string.Format("{0}", rustning.vikt);
			}
		}
		
		
		// SIDAN 1
		// B
		botanik.text = karaktär.minaFärdigheter.Find(x => x.index == 0).chans.ToString() + "%";
		
		// D
		desarmera.text = karaktär.minaFärdigheter.Find(x => x.index == 1).chans.ToString() + "%";
		// Each skill box reads the chance at a fixed skill index. Indices 8 and 15 are not shown
		// here because they are used in the other-skills text and the language rows.
		dyrka.text = karaktär.minaFärdigheter.Find(x => x.index ==  2).chans.ToString() + "%";
		
		// F
		finnaDolt.text = karaktär.minaFärdigheter.Find(x => x.index == 3).chans.ToString() + "%";
		
		// K
		kulturer.text = karaktär.minaFärdigheter.Find(x => x.index == 4).chans.ToString() + "%";
		
		// F
		förstaHjälpen.text = karaktär.minaFärdigheter.Find(x => x.index == 5).chans.ToString() + "%";
		
		// G
		geografi.text = karaktär.minaFärdigheter.Find(x => x.index == 6).chans.ToString() + "%";
		gömmaSig.text = karaktär.minaFärdigheter.Find(x => x.index == 7).chans.ToString() + "%";
		
		// H
		heraldik.text = karaktär.minaFärdigheter.Find(x => x.index == 9).chans.ToString() + "%";
		historia.text = karaktär.minaFärdigheter.Find(x => x.index == 10).chans.ToString() + "%";
		
		// H
		hoppa.text = karaktär.minaFärdigheter.Find(x => x.index == 11).chans.ToString() + "%";
		
		// K
		klättra.text = karaktär.minaFärdigheter.Find(x => x.index == 12).chans.ToString() + "%";
		köpslå.text = karaktär.minaFärdigheter.Find(x => x.index ==  13).chans.ToString() + "%";
		
		// L
		lyssna.text = karaktär.minaFärdigheter.Find(x => x.index == 14).chans.ToString() + "%";
		
		// N
		navigera.text = karaktär.minaFärdigheter.Find(x => x.index == 17).chans.ToString() + "%";
		
		// R
		rida.text = karaktär.minaFärdigheter.Find(x => x.index ==  18).chans.ToString() + "%";
		
		// S
		schack.text = karaktär.minaFärdigheter.Find(x => x.index == 19).chans.ToString() + "%";
		simma.text = karaktär.minaFärdigheter.Find(x => x.index ==  20).chans.ToString() + "%";
		sjunga.text = karaktär.minaFärdigheter.Find(x => x.index ==  21).chans.ToString() + "%";
		// Index 16 sits between lyssna (14) and navigera (17), so the boxes follow the sheet's
		// alphabetical layout rather than index order.
		sjökunnighet.text = karaktär.minaFärdigheter.Find(x => x.index == 16).chans.ToString() + "%";
		smyga.text = karaktär.minaFärdigheter.Find(x => x.index ==  22).chans.ToString() + "%";
		spåra.text = karaktär.minaFärdigheter.Find(x => x.index ==  23).chans.ToString() + "%";
		stjäla.text = karaktär.minaFärdigheter.Find(x => x.index ==  24).chans.ToString() + "%";
		
		// U
		upptäcka.text = karaktär.minaFärdigheter.Find(x => x.index ==  25).chans.ToString() + "%";
		
		// V
		värdesätta.text = karaktär.minaFärdigheter.Find(x => x.index == 26).chans.ToString() + "%";
		
		// Z
		zoologi.text = karaktär.minaFärdigheter.Find(x => x.index == 27).chans.ToString() + "%";
		
		// Ö
		övertala.text = karaktär.minaFärdigheter.Find(x => x.index == 28).chans.ToString() + "%";
		
		// Formler, högst 7.
		// Nollställer alla formel-rutorna:
		for(int i = 0; i < 7; i++) {
			// Cleared first so spells from an earlier call do not remain.
			formelNamn[i].text = string.Empty;
			formelChans[i].text = string.Empty;
		}
		// Börjar fylla rutorna med formler:
		int formelRutaIndex = 0;
		// A spell is any skill with index 1000 or more and a chance above zero. The first seven in
		// minaFärdigheter order are shown, with the name taken from Färdighetslista.
		foreach(Karaktär.AktuellFärdighet färdighet in karaktär.minaFärdigheter) {
			// breakar loopen om max antal formler (antalet formelrutor på rollformuläret) har nåtts:
			if(formelRutaIndex == 7) {
				break;
			}
			// kollar om färdigheten är en formel:
			if(färdighet.index >= 1000 && färdighet.chans > 0) {
				formelNamn[formelRutaIndex].text = Färdighetslista.lista.Find(x => x.index == färdighet.index).namn;
				formelChans[formelRutaIndex].text = färdighet.chans.ToString() + "%";
				formelRutaIndex++;
			}
		}
		
		// Nollställer alla språkrutor:
		for(int i = 0; i < 5; i++) {
			språkNamn[i].text = string.Empty;
			språkT[i].text = string.Empty;
			språkLS[i].text = string.Empty;
		}
		// Börjar fylla rutorna med språk:
		int språkRutaIndex = 0;
		// The mother-tongue chance caps the LS column for every language shown below.
		int modersmålChans = (karaktär.minaFärdigheter.Find(x => x.index ==  15)).chans; // modersmålets index är alltid 15
		foreach(Karaktär.AktuellFärdighet färdighet in karaktär.minaFärdigheter) {
			// breakar loopen om max antal språk (antalet språkrutor på rollformuläret) har nåtts:
			if(språkRutaIndex == 5) {
				break;
			}
			// kollar om färdigheten är ett språk:
			if(färdighet.index >= 100 && färdighet.index <= 106 && färdighet.chans > 0) {
				// Languages are indices 100 to 106 with a chance above zero. T shows the
				// language's own chance and LS shows the lower of that and the mother tongue, e.g.
				// own 45 and mother tongue 30 give T 45% and LS 30%.
				språkNamn[språkRutaIndex].text = Färdighetslista.lista.Find(x => x.index == färdighet.index).namn;
				språkT[språkRutaIndex].text = färdighet.chans.ToString() + "%";
				// visa språkets chans om den är lägre än chansen i modersmålet, annars visa chansen i modersmålet:
				if(färdighet.chans < modersmålChans) {
					språkLS[språkRutaIndex].text = färdighet.chans.ToString() + "%";
				} else {
					språkLS[språkRutaIndex].text = modersmålChans.ToString() + "%";
				}
				språkRutaIndex++;
			}
		}
		
		// ÖVRIGA FÄRDIGHETER - hasardspel visas alltid, övriga bara om chansen är minst 30%
		int hasardspelChans = (karaktär.minaFärdigheter.Find(x => x.index == 8)).chans; // hasardspelets index är alltid 8
		// The Hasardspel line is written first and unconditionally, whatever its chance.
		string övrigaFärdigheterS = string.Format("Hasardspel {0}%\n", hasardspelChans);
		foreach(Karaktär.AktuellFärdighet färdighet in karaktär.minaFärdigheter) {
			if(färdighet.chans >= 30) {
				// Only skills at 30% or more are listed. Indices 200 to 299 and 400 to 499 show
				// their chance and the chance of index + 100, e.g. 215 at 40 with 315 at 25 gives
				// "name 40% / 25%". Indices 300 to 399 and 500 to 599 fall in no branch, so they
				// only appear as that second value.
				if(färdighet.index >= 200 && färdighet.index <= 299 || färdighet.index >= 400 && färdighet.index <= 499) {
					// skriver chansen samt chansen i färdigheten med index + 100
					övrigaFärdigheterS = övrigaFärdigheterS + (Färdighetslista.lista.Find(x => x.index == färdighet.index)).namn + " ";
					int paradChans = (karaktär.minaFärdigheter.Find(x => x.index == färdighet.index + 100)).chans;
					övrigaFärdigheterS += färdighet.chans + "% / " + paradChans + "%\n";
				} else if(färdighet.index >= 600 && färdighet.index <= 799) { // om färdigheten är strid skriver den bara chansen
					övrigaFärdigheterS = övrigaFärdigheterS + (Färdighetslista.lista.Find(x => x.index == färdighet.index)).namn + " ";
					övrigaFärdigheterS += färdighet.chans + "%\n";
				} else if(färdighet.index >= 800 && färdighet.index <= 899) { // om färdigheten är en sköld
					övrigaFärdigheterS = övrigaFärdigheterS + (Färdighetslista.lista.Find(x => x.index == färdighet.index)).namn + " ";
					övrigaFärdigheterS += färdighet.chans + "%\n";
				}
			}
		}
		
		// The whole text is assigned at once, so each call replaces the previous list rather than
		// adding to it.
		övrigaFärdigheter.text = övrigaFärdigheterS;
		
		
				
		// SIDAN 2
		// Bakgrund
		bakgrund.text = karaktär.namn + " (" + karaktär.ras + "), " + karaktär.ålder + " år\n";
		// The background starts with a header in the form "namn (ras), ålder år", then the height
		// line and a blank line, and then the character's free-text background.
		bakgrund.text += string.Format("Längd {0} cm \n\n", karaktär.längd);
		bakgrund.text += karaktär.bakgrund;
		
		// Utrustning & vikt
		string utrustningS = string.Empty;
		// Each item becomes one line "count name, weight BEP", where weight is unit weight times
		// count, e.g. 2 items of 1.5 give "2 name, 3 BEP". Unlike the UBEP total, items 111 to 119
		// are listed here with their weight.
		foreach(Karaktär.Föremål föremål in karaktär.utrustning) {
			int antal = föremål.antal;
			string namn = (Utrustningslista.utrustning.Find(x => x.index == föremål.index)).namn;
			float vikt = ((Utrustningslista.utrustning.Find(x => x.index == föremål.index)).vikt);
			vikt = vikt * antal;
			utrustningS += string.Format("{0} {1}, {2} BEP\n", antal, namn, vikt);
		}
		
		// Built in a local string and assigned once, so the box is fully replaced on every call.
		utrustning.text = utrustningS;
	
	}
}
