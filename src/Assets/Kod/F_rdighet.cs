using UnityEngine;

public class Färdighet : MonoBehaviour {

	public int index;           // Färdighetens indexnummer [global] (TableID)
	public string namn;         // Namn
	public string egenskap;     // Egenskapsgrupp som styr färdigheten
	public bool gc;             // Grundchans [True = har grundchans, False = Slumpgrupp]


	// Konstruktor
	public Färdighet(int pIndex = 999, string pNamn = "", string pEgenskap = "", bool pGc = false) {
    	index = pIndex;
        namn = pNamn;
        egenskap = pEgenskap;
	    gc = pGc;
	}
}
