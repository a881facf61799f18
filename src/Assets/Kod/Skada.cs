/*
 * Holds a damage spec made of count antal, type typ and modifier mod, which default to 1, 6 and 0.
 */
using UnityEngine;

public class Skada : MonoBehaviour {

	public string beskrivning;
	public int antal;
	public int typ;
	public int mod; 

	// Konstruktor 
	public Skada(string pBeskrivning = "", int pAntal = 1, int pTyp = 6, int pMod = 0) {
   		beskrivning = pBeskrivning;
    	antal = pAntal;
    	typ = pTyp;
    	mod = pMod;
	}
}
