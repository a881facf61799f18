using System.IO;
using UnityEngine;
using Xunit;

// Skripten delar statiskt tillstånd (listorna, Färdighetspoäng, inställningarna), så alla tester körs i en samling
[Collection("Scen")]
public abstract class Scentest
{
    protected Scen scen;
    protected Karaktär karaktär;

    protected Scentest()
    {
        // The settings file and the static points would otherwise leak from an earlier test.
        // nyStart does not reset the points.
        File.Delete("PlayerPrefs.txt");
        Färdighetspoäng.tränad = 0;
        Färdighetspoäng.expert = 0;
        nyStart();
    }

    // Som när programmet startas igen: listorna fylls på nytt och inställningarna läses in
    protected void nyStart()
    {
        // The static lists are cleared before the new Scen fills them again, so entries are not
        // duplicated.
        Färdighetslista.lista.Clear();
        Utrustningslista.utrustning.Clear();
        scen = new Scen();
        karaktär = scen.generellaKlasser.GetComponent<Karaktär>();
    }

    protected T meny<T>() where T : Component
    {
        // Menus are looked up by type name. The cast fails if a component of another type is
        // registered under that name.
        return (T)scen[typeof(T).Name];
    }

    protected void egenskaper(int STY, int FYS, int STO, int INT, int PSY, int SMI, int KAR)
    {
        karaktär.STY = STY; karaktär.FYS = FYS; karaktär.STO = STO; karaktär.INT = INT;
        karaktär.PSY = PSY; karaktär.SMI = SMI; karaktär.KAR = KAR;
    }
}
