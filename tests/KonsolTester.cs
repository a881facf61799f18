/*
 * Runs the console host on a script of Component.method calls, field assignments using på/av for
 * toggles, and visa, which prints a menu's state; it checks both the resulting state and the text
 * written.
 */
using System.IO;
using Xunit;

public class KonsolTester : Scentest
{
    [Fact]
    public void konsolvärden_utför_raderna_och_säger_varför_en_rad_inte_går()
    {
        var utdata = new StringWriter();
        scen.kör(new StringReader(
            "VäljaRas.initialiseraMenyer\n" +
            "VäljaRas.människa = av\n" +
            "VäljaRas.alv = på\n" +
            "VäljaRas.sparaVal\n" +
            "Karaktär.namn = Ragnar\n" +
            "Okänd.metod\n" +
            "VäljaRas.finnsInte\n" +
            "visa VäljaRas\n" +
            "Karaktär.yrke = Trollkarl\n" +
            "KöpaVapenfärdigheter.initialiseraMenyer\n" +
            "KöpaVapenfärdigheter.add 206\n"), utdata);

        // Failing lines are reported and skipped, and later lines still run; for a Trollkarl the
        // 206 add button is hidden, so its training stays 0.
        Assert.Equal("Alv", karaktär.ras);
        Assert.Equal("Ragnar", karaktär.namn);
        Assert.Equal(0, meny<KöpaVapenfärdigheter>().färdigheter.Find(f => f.index == 206).träning);
        // Only failed lines and visa write output; successful calls and assignments print nothing.
        Assert.Equal(
            "Gick inte: Okänd.metod (ingen komponent heter Okänd)\n" +
            "Gick inte: VäljaRas.finnsInte (VäljaRas har ingen publik metod finnsInte)\n" +
            "människa: av\nalv: på\ndvärg: av\nanka: av\nhob: av\n" +
            "bKlar: knapp, går att trycka, vit\n" +
            "Gick inte: KöpaVapenfärdigheter.add 206 (knappen är dold)\n", utdata.ToString());
    }
}
