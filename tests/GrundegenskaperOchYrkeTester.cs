/*
 * Checks the dwarf attribute roll and the values derived from it, both ways of choosing a
 * profession, and the starting-money roll. Random.seed fixes the random sequence, but the
 * assertions check ranges and formulas over the rolled values, not fixed numbers.
 */
using UnityEngine;
using Xunit;

public class GrundegenskaperOchYrkeTester : Scentest
{
    [Fact]
    public void slaget_för_en_dvärg_ger_egenskaperna_och_det_som_följer_av_dem()
    {
        karaktär.ras = "Dvärg";
        Grundegenskaper grundegenskaper = meny<Grundegenskaper>();
        Random.seed = 3;
        grundegenskaper.slåTärning();
        grundegenskaper.uppdateraMeny();

        // STO 4–10 picks one of seven heights in 10 cm steps, e.g. STO 7 gives 135 cm.
        Assert.InRange(karaktär.STY, 4, 24);
        Assert.InRange(karaktär.STO, 4, 10);
        Assert.InRange(karaktär.FYS, 8, 18);
        Assert.InRange(karaktär.PSY, 8, 18);
        int[] längder = { 105, 115, 125, 135, 145, 155, 165 };
        Assert.Equal(längder[karaktär.STO - 4], karaktär.längd);
        // The damage bonus becomes 1T4 once the rounded-up mean of STY and STO reaches 17, e.g.
        // STY 18 and STO 15 give (18+15+1)/2 = 17.
        Assert.Equal((karaktär.STY + karaktär.STO + 1) / 2 < 17 ? "0" : "1T4", karaktär.SB.beskrivning);
        Assert.Equal(karaktär.STY, karaktär.BEP);
        Assert.Equal((karaktär.FYS + karaktär.STO + 1) / 2, karaktär.KP);
        Assert.Equal(karaktär.PSY, karaktär.MP);
        // Strength groups come in steps of four: 4 or less gives 0, 5–8 gives 1, and anything
        // above 20 gives 5.
        Assert.Equal(karaktär.STY <= 4 ? 0 : karaktär.STY <= 8 ? 1 : karaktär.STY <= 12 ? 2 : karaktär.STY <= 16 ? 3 : karaktär.STY <= 20 ? 4 : 5, karaktär.STYGrupp);
        Assert.Equal(karaktär.längd + " cm", grundegenskaper.textLängd.text);
        Assert.Equal(karaktär.STY + " BEP", grundegenskaper.textBEP.text);
    }

    [Fact]
    public void yrket_väljs_fritt()
    {
        Yrkesval yrkesval = meny<Yrkesval>();
        // Without saved settings the free-choice panel shows, with Lärdman preselected; valtKlart
        // takes the toggled profession and locks that toggle.
        yrkesval.aktiveraRättYrkesmeny();
        Assert.True(yrkesval.väljaYrke.activeSelf);
        Assert.False(yrkesval.slåFörYrke.activeSelf);
        Assert.True(yrkesval.tLärdman.isOn);

        yrkesval.tLärdman.isOn = false;
        yrkesval.tKrigare.isOn = true;
        yrkesval.valtKlart();
        Assert.Equal("Krigare", karaktär.yrke);
        Assert.False(yrkesval.tKrigare.interactable);
    }

    [Fact]
    public void yrket_slås_fram_med_d100_mot_chansen()
    {
        // Setting yrkesslag to 1 switches to rolling for a profession; with these attributes Tjuv
        // shows 144% and Trollkarl 0%.
        PlayerPrefs.SetInt("yrkesslag", 1);
        egenskaper(10, 10, 10, 0, 0, 18, 10);
        Yrkesval yrkesval = meny<Yrkesval>();
        yrkesval.aktiveraRättYrkesmeny();
        Assert.True(yrkesval.slåFörYrke.activeSelf);
        Assert.Equal("Tjuv (144%)", yrkesval.textTjuv.text);
        Assert.Equal("Trollkarl (0%)", yrkesval.textTrollkarl.text);

        // A 0% check fails: the button turns red and is disabled, and no profession is set. A 144%
        // check succeeds whatever the d100 shows, turns Tjuv green, locks the other buttons red
        // and enables starting capital.
        yrkesval.kollaTrollkarl();
        Assert.False(yrkesval.bTrollkarl.interactable);
        Assert.Equal(Color.red, yrkesval.bTrollkarl.image.color);
        Assert.Null(karaktär.yrke);

        yrkesval.kollaTjuv();
        Assert.Equal("Tjuv", karaktär.yrke);
        Assert.Equal(Color.green, yrkesval.bTjuv.image.color);
        Assert.Equal(Color.red, yrkesval.bKrigare.image.color);
        Assert.False(yrkesval.bKrigare.interactable);
        Assert.True(yrkesval.startkapital.interactable);
    }

    [Fact]
    public void startkapitalet_slås_för_yrket()
    {
        karaktär.yrke = "Köpman";
        egenskaper(10, 10, 10, 12, 10, 10, 9);
        Yrkesval yrkesval = meny<Yrkesval>();
        yrkesval.förberedStartkapital();
        Assert.Equal("Du har...", yrkesval.tKapital.text);

        yrkesval.slåFörStartkapital();
        // With KAR 9 the result is a multiple of 12·9 = 108, between 4 and 12 times that (432–1296
        // silver).
        Assert.InRange(karaktär.sm, 12 * 9 * 4, 12 * 9 * 12);
        Assert.Equal(0, karaktär.sm % (12 * 9));
        Assert.Equal("Du har " + karaktär.sm + " silvermynt", yrkesval.tKapital.text);
    }
}
