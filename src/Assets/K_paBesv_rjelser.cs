/*
 * Lets the player buy training in spells: each Formel pairs a spell index with its name text,
 * chance text and minus and plus buttons, and add and sub step its training level between 0, 1 and
 * 2. Start must build the list first; initialiseraMenyer then resets the shown entries and refunds
 * their points, and SparaFärdighetsvärden copies every entry's chance into the Karaktär. Limits
 * combine this class's own count of trained spells with the static Färdighetspoäng.tränad and
 * expert counters, which add, sub and initialiseraMenyer change in step with each entry's level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class KöpaBesvärjelser : MonoBehaviour {


	public Text chansAvbild, namnAvbild;
	public Button subAvbild, addAvbild;
	public Text chansEld, namnEld;
	public Button subEld, addEld;
	public Text chansFrost, namnFrost;
	public Button subFrost, addFrost;
	public Text chansFörsegla, namnFörsegla;
	public Button subFörsegla, addFörsegla;
	public Text chansLjus, namnLjus;
	public Button subLjus, addLjus;
	public Text chansMotståndskraft, namnMotståndskraft;
	public Button subMotståndskraft, addMotståndskraft;
	public Text chansMörker, namnMörker;
	public Button subMörker, addMörker;
	public Text chansStenvägg, namnStenvägg;
	public Button subStenvägg, addStenvägg;
	
	public Text chansAntimagi, namnAntimagi;
	public Button subAntimagi, addAntimagi;
	public Text chansBlixt, namnBlixt;
	public Button subBlixt, addBlixt;
	public Text chansEnergistråle, namnEnergistråle;
	public Button subEnergistråle, addEnergistråle;
	public Text chansFörbanna, namnFörbanna;
	public Button subFörbanna, addFörbanna;
	public Text chansFörtrolla, namnFörtrolla;
	public Button subFörtrolla, addFörtrolla;
	public Text chansLyft, namnLyft;
	public Button subLyft, addLyft;
	public Text chansMinska, namnMinska;
	public Button subMinska, addMinska;
	public Text chansSkingra, namnSkingra;
	public Button subSkingra, addSkingra;
	public Text chansSkydd, namnSkydd;
	public Button subSkydd, addSkydd;
	public Text chansTankeöver, namnTankeöver;
	public Button subTankeöver, addTankeöver;
	public Text chansVarselblivning, namnVarselblivning;
	public Button subVarselblivning, addVarselblivning;
	public Text chansÖka, namnÖka;
	public Button subÖka, addÖka;
	public Text chansÖppna, namnÖppna;
	public Button subÖppna, addÖppna;
	
	public Text chansBeskyddare, namnBeskyddare;
	public Button subBeskyddare, addBeskyddare;
	public Text chansElemenLuft, namnElemenLuft;
	public Button subElemenLuft, addElemenLuft;
	public Text chansElemenEld, namnElemenEld;
	public Button subElemenEld, addElemenEld;
	public Text chansElemenJord, namnElemenJord;
	public Button subElemenJord, addElemenJord;
	public Text chansElemenVatten, namnElemenVatten;
	public Button subElemenVatten, addElemenVatten;
	public Text chansOsynlighet, namnOsynlighet;
	public Button subOsynlighet, addOsynlighet;
	public Text chansSyn, namnSyn;
	public Button subSyn, addSyn;

	/// <summary>
	/// Number of entries at training level 1 or 2, capped at maxAntalFormel; add raises it on the
	/// first step and sub lowers it when a spell drops back to 0.
	/// </summary>
	private int antalFormler;
	private int maxAntalFormel = 4;
	
	/// <summary>
	/// One spell row: index is the key into Färdighetslista.lista, grad picks the chance
	/// multiplier, and träning is 0 untrained, 1 trained or 2 expert, shown by the "   ", "+ " and
	/// "++" name prefixes.
	/// </summary>
	public class Formel
	{
		public int index, chans, grad, träning;
		public Text namnFält, chansFält;
		public Button add, sub;

		public Formel (int pIndex, int pChans, int pTräning, int pGrad, Text pNamnFält, Text pChansFält, Button pSub, Button pAdd)
		{
			index = pIndex;
			chans = pChans;
			träning = pTräning;
			grad = pGrad;
			namnFält = pNamnFält;
			chansFält = pChansFält;
			add = pAdd;
			sub = pSub;
		}
	}
	public List<Formel> formler = new List<Formel>();
	
	public GameObject generellaKlasser; 
	private Karaktär karaktär;

	void Start(){
		karaktär = generellaKlasser.GetComponent<Karaktär>();
		

		// Indexes are grouped by grade: the 1000s are grade 1, the 1100s grade 2, the 1200s grade
		// 3; every chance and training level starts at 0.
		formler.Add(new Formel(1000, 0, 0, 1, namnAvbild, chansAvbild, subAvbild, addAvbild));
		formler.Add(new Formel(1001, 0, 0, 1, namnEld, chansEld, subEld, addEld));
		formler.Add(new Formel(1002, 0, 0, 1, namnFrost, chansFrost, subFrost, addFrost));
		formler.Add(new Formel(1003, 0, 0, 1, namnFörsegla, chansFörsegla, subFörsegla, addFörsegla));
		formler.Add(new Formel(1004, 0, 0, 1, namnLjus, chansLjus, subLjus, addLjus));
		formler.Add(new Formel(1005, 0, 0, 1, namnMotståndskraft, chansMotståndskraft, subMotståndskraft, addMotståndskraft));
		formler.Add(new Formel(1006, 0, 0, 1, namnMörker, chansMörker, subMörker, addMörker));
		formler.Add(new Formel(1007, 0, 0, 1, namnStenvägg, chansStenvägg, subStenvägg, addStenvägg));
		
		formler.Add(new Formel(1100, 0, 0, 2, namnAntimagi, chansAntimagi, subAntimagi, addAntimagi));
		formler.Add(new Formel(1101, 0, 0, 2, namnBlixt, chansBlixt, subBlixt, addBlixt));
		formler.Add(new Formel(1102, 0, 0, 2, namnEnergistråle, chansEnergistråle, subEnergistråle, addEnergistråle));
		formler.Add(new Formel(1103, 0, 0, 2, namnFörbanna, chansFörbanna, subFörbanna, addFörbanna));
		formler.Add(new Formel(1104, 0, 0, 2, namnFörtrolla, chansFörtrolla, subFörtrolla, addFörtrolla));
		formler.Add(new Formel(1105, 0, 0, 2, namnLyft, chansLyft, subLyft, addLyft));
		formler.Add(new Formel(1106, 0, 0, 2, namnMinska, chansMinska, subMinska, addMinska));
		formler.Add(new Formel(1107, 0, 0, 2, namnSkingra, chansSkingra, subSkingra, addSkingra));
		formler.Add(new Formel(1108, 0, 0, 2, namnSkydd, chansSkydd, subSkydd, addSkydd));
		formler.Add(new Formel(1109, 0, 0, 2, namnTankeöver, chansTankeöver, subTankeöver, addTankeöver));
		formler.Add(new Formel(1110, 0, 0, 2, namnVarselblivning, chansVarselblivning, subVarselblivning, addVarselblivning));
		formler.Add(new Formel(1111, 0, 0, 2, namnÖka, chansÖka, subÖka, addÖka));
		formler.Add(new Formel(1112, 0, 0, 2, namnÖppna, chansÖppna, subÖppna, addÖppna));
		
		formler.Add(new Formel(1200, 0, 0, 3, namnBeskyddare, chansBeskyddare, subBeskyddare, addBeskyddare));
		formler.Add(new Formel(1201, 0, 0, 3, namnElemenLuft, chansElemenLuft, subElemenLuft, addElemenLuft));
		formler.Add(new Formel(1202, 0, 0, 3, namnElemenEld, chansElemenEld, subElemenEld, addElemenEld));
		formler.Add(new Formel(1203, 0, 0, 3, namnElemenJord, chansElemenJord, subElemenJord, addElemenJord));
		formler.Add(new Formel(1204, 0, 0, 3, namnElemenVatten, chansElemenVatten, subElemenVatten, addElemenVatten));
		formler.Add(new Formel(1205, 0, 0, 3, namnOsynlighet, chansOsynlighet, subOsynlighet, addOsynlighet));
		formler.Add(new Formel(1206, 0, 0, 3, namnSyn, chansSyn, subSyn, addSyn));

		
		// These four grade 4 entries have no UI, so the index <= 1299 filter in initialiseraMenyer
		// skips them, while SparaFärdighetsvärden still saves them with chance 0.
		formler.Add(new Formel(1300, 0, 0, 4, null, null, null, null));
		formler.Add(new Formel(1301, 0, 0, 4, null, null, null, null));
		formler.Add(new Formel(1302, 0, 0, 4, null, null, null, null));
		formler.Add(new Formel(1303, 0, 0, 4, null, null, null, null));
	}

	/// <summary>
	/// Returns the points of every shown spell before resetting it: a trained spell gives back one
	/// tränad, an expert one gives back a tränad and an expert, matching the two increments add
	/// made to reach level 2.
	/// </summary>
	public void initialiseraMenyer(){

		antalFormler = 0;

		foreach (Formel f in formler) {
			if (f.index <= 1299) {
				f.namnFält.text = "   " + Färdighetslista.lista.Find (x => x.index == f.index).namn;
				f.chans = 0;
				f.chansFält.text = f.chans.ToString() + "%";
				if (f.träning > 0) Färdighetspoäng.tränad--;
				if (f.träning == 2) Färdighetspoäng.expert--;
				f.träning = 0;
				f.sub.interactable = false;
				f.add.interactable = true;
			}
		}
	}
	
	/// <summary>
	/// The first level needs a free spell slot and tränad below 8; the chance then comes from INT
	/// by grade, so INT 13 passes 26 for grade 1, 13 for grade 2 or 6.5 for grade 3 to
	/// Utilities.round.
	/// </summary>
	public void add(int index) {

		int i = formler.FindIndex (x => x.index == index);
		string namn = Färdighetslista.lista.Find (x => x.index == index).namn;

		
		if(formler[i].träning == 0)
		{
			if(antalFormler == maxAntalFormel || Färdighetspoäng.tränad == 8)
				return;
			
			antalFormler ++;
			
			formler[i].sub.interactable = true;
			Färdighetspoäng.tränad ++;
			formler[i].träning = 1;
			formler[i].namnFält.text = "+ " + namn;
			
			switch(formler[i].grad)
			{
			case 1:
				formler[i].chans = Utilities.round(karaktär.INT * 2);
				break;
			case 2:
				formler[i].chans = Utilities.round(karaktär.INT);
				break;
			case 3:
				formler[i].chans = Utilities.round(karaktär.INT * 0.5f);
				break;
			}
			
			formler[i].chansFält.text = formler[i].chans.ToString() + "%";
		}
		
		else if(formler[i].träning == 1){
			
			// Expert level needs expert below 3; the plus button is then disabled because no level
			// lies above 2, and the chance uses multipliers 4, 3 and 2, so INT 13 passes 52, 39 or
			// 26.
			if(Färdighetspoäng.expert == 3)
				return;
			
			formler[i].add.interactable = false;
			Färdighetspoäng.expert ++;
			formler[i].träning = 2;
			formler[i].namnFält.text = "++" + namn;
			
			switch(formler[i].grad)
			{
			case 1:
				formler[i].chans = Utilities.round(karaktär.INT * 4);
				break;
			case 2:
				formler[i].chans = Utilities.round(karaktär.INT * 3);
				break;
			case 3:
				formler[i].chans = Utilities.round(karaktär.INT * 2);
				break;
			}
			
			formler[i].chansFält.text = formler[i].chans.ToString() + "%";
		}
	}
	
	/// <summary>
	/// Undoes one step of add: from 1 it frees the slot and the tränad point and sets the chance to
	/// 0; from 2 it returns the expert point and restores the trained chance; at 0 nothing changes.
	/// </summary>
	public void sub(int index)
	{
		int i = formler.FindIndex (x => x.index == index);
		string namn = Färdighetslista.lista.Find (x => x.index == index).namn;

		
		if(formler[i].träning == 1)
		{
			antalFormler --;
			
			formler[i].sub.interactable = false;
			Färdighetspoäng.tränad --;
			formler[i].träning = 0;
			formler[i].namnFält.text = "   " + namn;
			formler[i].chans = 0;
			
			formler[i].chansFält.text = formler[i].chans.ToString() + "%";
		}
		
		else if(formler[i].träning == 2)
		{
			formler[i].add.interactable = true;
			Färdighetspoäng.expert --;
			formler[i].träning = 1;
			formler[i].namnFält.text = "+ " + namn;

			switch(formler[i].grad)
			{
			case 1:
				formler[i].chans = Utilities.round(karaktär.INT * 2);
				break;
			case 2:
				formler[i].chans = Utilities.round(karaktär.INT);
				break;
			case 3:
				formler[i].chans = Utilities.round(karaktär.INT * 0.5f);
				break;
			}
			
			formler[i].chansFält.text = formler[i].chans.ToString() + "%";
		}
	}
	
	/// <summary>
	/// Adds one AktuellFärdighet for each of the 32 entries, untrained ones with chance 0 included.
	/// </summary>
	public void SparaFärdighetsvärden(){
		foreach (Formel f in formler)
			karaktär.minaFärdigheter.Add (new Karaktär.AktuellFärdighet(f.index, f.chans, false));
	}
}
