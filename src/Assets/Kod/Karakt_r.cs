/*
 * Holds one character's attributes, derived values and descriptive fields, together with lists of
 * its skills and carried items. Färdighetslista.beräknaGrundchans reads the seven int attributes.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Karaktär : MonoBehaviour {

	public string ras;
	public int STY;
	public int FYS;
	public int STO;
	public int INT;
	public int PSY;
	public int SMI;
	public int KAR;
	public int längd;
	public Skada SB;
    public int BEP;
    public int KP;
    public int MP;
	public int STYGrupp;
	public string yrke;
	public int km;
	public int sm;
	public int gm;
  	public string namn;
  	public string kön;
    public string ålder;
    public string bakgrund;

    public int förflyttning = 10;

    public List <AktuellFärdighet> minaFärdigheter = new List<AktuellFärdighet>();
    /// <summary>
    /// Inside Karaktär the name Föremål resolves to the nested class below. This list therefore
    /// holds index and count pairs, not the outer Föremål component.
    /// </summary>
    public List <Föremål> utrustning = new List<Föremål>();

	public class AktuellFärdighet
	{
    	public int index;
    	public int chans;
        public bool erfarenhet;
    	public AktuellFärdighet(int pIndex, int pChans, bool pErf = false)
    	{
    		index = pIndex;
    		chans = pChans;
       		erfarenhet = pErf;
   		}
	}

	public class Föremål
	{
    	public int index;
		public int antal;
    	public Föremål(int pIndex, int pAntal)
    	{
    		index = pIndex;
    		antal = pAntal;
    	}
	}
}
