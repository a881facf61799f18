/*
 * Keeps the dice and race settings in static fields that other classes read, as Grundegenskaper
 * does with antalSlag, and persists them with PlayerPrefs. loadSettings fills the fields,
 * förberederInställningsmenyn copies them onto the toggles, and sparaInställningar reads the
 * toggles back and stores them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inställningar : MonoBehaviour {

	//Inställningsmenyn
	public static int antalSlag, yrkesslag;
	public static int människa, alv, anka, dvärg, hob;
	public Toggle manToggle, alvToggle, ankToggle, dvaToggle, hobToggle, ett, tre, fritt, slå;

	void Start(){
		//Skapa och läsa in inställningarna ifrån PlayerPrefs (spara-läs system)
		loadSettings ();
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so 0 is replaced by the default: 1 roll, and
	/// 2 for each race.
	/// </summary>
	public static void loadSettings(){
		antalSlag = (PlayerPrefs.GetInt ("antalSlag"));
		if (antalSlag == 0) {antalSlag = 1;}
		
		yrkesslag = (PlayerPrefs.GetInt ("yrkesslag"));
		
		människa = PlayerPrefs.GetInt ("människa");
		if (människa == 0) {människa = 2;}
		
		alv = PlayerPrefs.GetInt ("alv");
		if (alv == 0) {alv = 2;}
		
		anka = PlayerPrefs.GetInt ("anka");
		if (anka == 0) {anka = 2;}
		
		dvärg = PlayerPrefs.GetInt ("dvärg");
		if (dvärg == 0) {dvärg = 2;}

		hob = PlayerPrefs.GetInt ("hob");
		if (hob == 0){hob = 2;}
	}



	/// <summary>
	/// Race flags use 1 for off and 2 for on; any value other than 1 turns the toggle on, and any
	/// antalSlag other than 1 selects tre.
	/// </summary>
	public void förberederInställningsmenyn(){

		if (människa == 1) {manToggle.isOn = false;} else {manToggle.isOn = true;}
		if (alv == 1) {alvToggle.isOn = false;} else {alvToggle.isOn = true;}
		if (anka == 1) {ankToggle.isOn = false;} else {ankToggle.isOn = true;}
		if (dvärg == 1) {dvaToggle.isOn = false;} else {dvaToggle.isOn = true;}
		if (hob == 1) {hobToggle.isOn = false;} else {hobToggle.isOn = true;}



		if (antalSlag == 1) {
			ett.isOn = true;
			tre.isOn = false;
		} else {
			ett.isOn = false;
			tre.isOn = true;
		}

		if (yrkesslag == 0) {
			fritt.isOn = true;
			slå.isOn = false;
		} else {
			fritt.isOn = false;
			slå.isOn = true;
		}
	}



	public void sparaInställningar(){
		
		if(manToggle.isOn) {människa = 2;} else	{människa = 1;}
		if(alvToggle.isOn) {alv = 2;} else	{alv = 1;}
		if(ankToggle.isOn) {anka = 2;} else	{anka = 1;}
		if(dvaToggle.isOn) {dvärg = 2;} else	{dvärg = 1;}
		if(hobToggle.isOn) {hob = 2;} else	{hob = 1;}
		
		// Only 1 or 3 rolls and 0 or 1 for yrkesslag are ever stored.
		if(ett.isOn) {antalSlag = 1;} else	{antalSlag = 3;}
		if(fritt.isOn) {yrkesslag = 0;} else	{yrkesslag = 1;}
		
		PlayerPrefs.SetInt ("antalSlag", antalSlag);
		PlayerPrefs.SetInt ("yrkesslag", yrkesslag);
		PlayerPrefs.SetInt ("människa", människa);
		PlayerPrefs.SetInt ("alv", alv);
		PlayerPrefs.SetInt ("anka", anka);
		PlayerPrefs.SetInt ("dvärg", dvärg);
		PlayerPrefs.SetInt ("hob", hob);
	}
}
