/*
 * Covers the shop's coin handling and the character sheet, first from direct setup and then from a
 * full pass through every menu in order.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class UtrustningOchRollformulärTester : Scentest
{
    [Fact]
    public void köp_ger_växel_i_gm_sm_km_och_sälj_ger_pengarna_tillbaka()
    {
        karaktär.gm = 1;
        KöpaUtrustning butik = meny<KöpaUtrustning>();
        butik.initialiseraMenyer();
        // After each purchase the remaining money is held as gold, silver and copper coins (gm,
        // sm, km).
        butik.Köp(161);
        Assert.Equal((0, 7, 0), (karaktär.gm, karaktär.sm, karaktär.km));
        butik.Köp(103);
        Assert.Equal((0, 6, 5), (karaktär.gm, karaktär.sm, karaktär.km));
        butik.Köp(1020);
        Assert.Equal((0, 5, 9), (karaktär.gm, karaktär.sm, karaktär.km));
        Assert.Equal("Fackla", butik.namn2.text);
        Assert.Equal("3", butik.antal2.text);
        // Buying 1020 again adds three more torches to the same row (3 → 6) instead of opening a
        // new one.
        butik.Köp(1020);
        Assert.Equal("6", butik.antal2.text);
        Assert.Equal((0, 5, 3), (karaktär.gm, karaktär.sm, karaktär.km));

        // Köp(115) changes neither the money nor the list, so this purchase is refused.
        butik.Köp(115);
        Assert.Equal((0, 5, 3), (karaktär.gm, karaktär.sm, karaktär.km));
        Assert.Equal(3, karaktär.utrustning.Count);

        // Selling row 0 refunds it (sm back to 8) and moves later rows up: Lampolja goes to row 0,
        // row 2 empties and its button is disabled.
        butik.sälj(0);
        Assert.Equal("8", butik.textSm.text);
        Assert.Equal("Lampolja", butik.namn0.text);
        Assert.True(butik.knapp1.interactable);
        Assert.False(butik.knapp2.interactable);
        Assert.Equal(string.Empty, butik.namn2.text);
    }

    [Fact]
    public void rollformulärets_vikt_utan_fordon_och_fem_vapenrutor()
    {
        karaktär.ras = "Människa";
        meny<Grundegenskaper>().slåTärning();
        karaktär.yrke = "Krigare";
        karaktär.gm = 100;
        meny<KöpaVanligaFärdigheter>().initialiseraMenyer();
        meny<KöpaVanligaFärdigheter>().sparaFärdighetsvärden();
        meny<KöpaVapenfärdigheter>().initialiseraMenyer();
        meny<KöpaVapenfärdigheter>().sparaFärdighetsvärden();
        KöpaUtrustning butik = meny<KöpaUtrustning>();
        foreach (int index in new[] { 161, 114, 162, 163, 171, 181, 1622 }) butik.Köp(index);

        Rollformulär formulär = meny<Rollformulär>();
        formulär.skapaRollformulär();
        // The horse is listed at 1000 BEP, but the load total stays 8, so mounts are left out of
        // it; Pålyxa takes none of the five weapon slots.
        Assert.Equal("8", formulär.UBEP.text);
        Assert.Equal("Kastspjut", formulär.Vapen5.text);
        Assert.Equal("---", formulär.Vapen4Par.text);
        Assert.Equal("50", formulär.Vapen4Räckv.text);
        Assert.DoesNotContain("Pålyxa", formulär.Vapen1.text + formulär.Vapen2.text + formulär.Vapen3.text + formulär.Vapen4.text + formulär.Vapen5.text);
        Assert.Contains("1 Ridhäst, 1000 BEP", formulär.utrustning.text);

        // Namn, kön och ålder är inte ifyllda: visa går förbi de tomma (null) texterna som Unity
        var utdata = new StringWriter();
        scen.kör(new StringReader("visa Rollformulär"), utdata);
        Assert.Contains("utrustning: ", utdata.ToString());
    }

    [Fact]
    public void rollformuläret_efter_en_hel_vandring()
    {
        Random.seed = 11;
        meny<Inställningar>().förberederInställningsmenyn();
        meny<Inställningar>().sparaInställningar();
        meny<VäljaRas>().initialiseraMenyer();
        meny<VäljaRas>().sparaVal();
        meny<Grundegenskaper>().slåTärning();
        Yrkesval yrkesval = meny<Yrkesval>();
        yrkesval.aktiveraRättYrkesmeny();
        yrkesval.tLärdman.isOn = false;
        yrkesval.tKrigare.isOn = true;
        yrkesval.valtKlart();
        yrkesval.slåFörStartkapital();

        KöpaVanligaFärdigheter vanliga = meny<KöpaVanligaFärdigheter>();
        vanliga.initialiseraMenyer();
        vanliga.add(12);
        vanliga.sparaFärdighetsvärden();
        KöpaVapenfärdigheter vapen = meny<KöpaVapenfärdigheter>();
        vapen.initialiseraMenyer();
        vapen.add(200);
        vapen.add(800);
        vapen.sparaFärdighetsvärden();
        KöpaUtrustning butik = meny<KöpaUtrustning>();
        butik.initialiseraMenyer();
        butik.Köp(161);
        butik.Köp(151);
        butik.Köp(141);
        karaktär.namn = "Ragnar";
        karaktär.ålder = "25";

        Rollformulär formulär = meny<Rollformulär>();
        formulär.skapaRollformulär();
        // One trained level gives round(20 + 2·SMI), e.g. SMI 11 → 42 → 40%; the same value
        // appears for attack and parry with Dolk, shield parry and Klättra.
        string tränad = Utilities.round(20 + karaktär.SMI * 2) + "%";
        Assert.Equal("Ragnar", formulär.namn.text);
        Assert.Equal("Krigare", formulär.yrke.text);
        Assert.Equal("Människa", formulär.ras.text);
        Assert.Equal(karaktär.STY.ToString(), formulär.STY.text);
        Assert.Equal("Dolk", formulär.Vapen1.text);
        Assert.Equal(tränad, formulär.Vapen1Anf.text);
        Assert.Equal(tränad, formulär.Vapen1Par.text);
        Assert.Equal("1T4+1", formulär.Vapen1Skada.text);
        Assert.Equal("Liten", formulär.sköldTyp.text);
        Assert.Equal(tränad, formulär.sköldPar.text);
        Assert.Equal("Vadderad rustning", formulär.rustTyp.text);
        Assert.Equal(tränad, formulär.klättra.text);
        // 3.5 is the sum of 0.5, 1 and 2 BEP for the three items bought, each listed on its own
        // line in the equipment text.
        Assert.Equal("3.5", formulär.UBEP.text);
        Assert.StartsWith("Ragnar (Människa), 25 år", formulär.bakgrund.text);
        Assert.Equal("1 Dolk, 0.5 BEP\n1 Liten sköld, 1 BEP\n1 Vadderad rustning, 2 BEP\n", formulär.utrustning.text);
        Assert.Equal(karaktär.sm.ToString(), formulär.sm.text);
    }
}
