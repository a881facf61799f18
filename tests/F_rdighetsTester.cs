/*
 * Exercises the three skill-buying menus (common skills with languages, weapon skills, spells) on
 * the shared scene and checks the chance texts, the name prefixes that show training level, and
 * the shared Färdighetspoäng counters. Each test sets profession and attributes on the character
 * before it initialises a menu, so that initialiseraMenyer sees them when it decides which buttons
 * show and what the starting chances are. Saving copies the menu values into
 * karaktär.minaFärdigheter, which the chans helper reads back by skill index.
 */
using Xunit;

public class FärdighetsTester : Scentest
{
    /// <summary>
    /// Returns the chance of the first saved skill whose index matches, so it only gives meaningful
    /// values after a menu's save method has run.
    /// </summary>
    private int chans(int index)
    {
        return karaktär.minaFärdigheter.Find(x => x.index == index).chans;
    }

    [Fact]
    public void vanliga_färdigheter_och_språk_tränas_och_sub_går_tillbaka_till_grundchansen()
    {
        karaktär.yrke = "Köpman";
        egenskaper(10, 10, 10, 12, 10, 10, 13);
        // Profession decides which common skills are offered: this merchant gets Köpslå, while
        // Botanik stays hidden.
        KöpaVanligaFärdigheter vanliga = meny<KöpaVanligaFärdigheter>();
        vanliga.initialiseraMenyer();
        Assert.True(vanliga.addKöpslå.gameObject.activeSelf);
        Assert.False(vanliga.addBotanik.gameObject.activeSelf);
        // Köpslå starts at 15% and each add raises it by 30 points (15 → 45 → 75); the name prefix
        // changes from three spaces to "+ " and then "++".
        Assert.Equal("15%", vanliga.chansKöpslå.text);

        vanliga.add(13);
        Assert.Equal("+ Köpslå", vanliga.namnKöpslå.text);
        Assert.Equal("45%", vanliga.chansKöpslå.text);
        vanliga.add(13);
        Assert.Equal("++Köpslå", vanliga.namnKöpslå.text);
        Assert.Equal("75%", vanliga.chansKöpslå.text);
        // Two levels is the top, so the add button is disabled after the second add.
        Assert.False(vanliga.addKöpslå.interactable);
        // Each sub undoes one level and ends back at the 15% base with sub disabled; both shared
        // counters return to zero.
        vanliga.sub(13);
        Assert.Equal("45%", vanliga.chansKöpslå.text);
        vanliga.sub(13);
        Assert.Equal("   Köpslå", vanliga.namnKöpslå.text);
        Assert.Equal("15%", vanliga.chansKöpslå.text);
        Assert.False(vanliga.subKöpslå.interactable);
        Assert.Equal(0, Färdighetspoäng.tränad);
        Assert.Equal(0, Färdighetspoäng.expert);

        // Not all language slots start enabled: here dropdown3 can be used and dropdown4 cannot.
        Assert.True(vanliga.dropdown3.interactable);
        Assert.False(vanliga.dropdown4.interactable);
        // Picking entry 2 in the first dropdown and training slot 0 gives the language 45%, which
        // is saved under index 101.
        vanliga.dropdown1.value = 2;
        vanliga.addSpråk(0);
        Assert.Equal("45%", vanliga.chansSpråk1.text);
        vanliga.sparaFärdighetsvärden();
        Assert.Equal(45, chans(101));
        // Köpslå is saved at its base chance, which shows that the two subs fully reverted it.
        Assert.Equal(15, chans(13));

        // Menyn initialiseras igen: språkets poäng lämnas tillbaka
        vanliga.initialiseraMenyer();
        Assert.Equal(0, Färdighetspoäng.tränad);
    }

    [Fact]
    public void åtta_tränade_och_tre_expert_gäller_alla_menyer_tillsammans()
    {
        karaktär.yrke = "Riddare";
        egenskaper(12, 10, 10, 12, 10, 10, 10);
        KöpaVanligaFärdigheter vanliga = meny<KöpaVanligaFärdigheter>();
        KöpaVapenfärdigheter vapen = meny<KöpaVapenfärdigheter>();
        vanliga.initialiseraMenyer();
        vapen.initialiseraMenyer();
        // Six common skills, one language and one weapon make eight trained skills, counted
        // together across both menus.
        foreach (int index in new[] { 4, 5, 9, 18, 19, 21 }) vanliga.add(index);
        vanliga.addSpråk(0);
        vapen.add(201);
        Assert.Equal(8, Färdighetspoäng.tränad);
        // A ninth new skill is refused, so Bredsvärd keeps the untrained three-space prefix.
        vapen.add(202);
        Assert.Equal("   Bredsvärd", vapen.namnBredsvärd.text);

        // Adding to an already trained skill still works at the cap; each of these three makes one
        // skill expert, which fills the expert limit of three.
        vapen.add(201);
        vanliga.add(4);
        vanliga.addSpråk(0);
        Assert.Equal(3, Färdighetspoäng.expert);
        // A fourth expert level is refused, so Första hjälpen stays at one level.
        vanliga.add(5);
        Assert.Equal("+ Första hjälpen", vanliga.namnFörstaHjälpen.text);
    }

    [Fact]
    public void trollkarlen_tränar_högst_fyra_vanliga_och_språk_och_smi_sätter_taket()
    {
        karaktär.yrke = "Trollkarl";
        egenskaper(10, 10, 10, 12, 10, 3, 10);
        KöpaVanligaFärdigheter vanliga = meny<KöpaVanligaFärdigheter>();
        vanliga.initialiseraMenyer();
        // With SMI 3, Fällor shows only 10% even though this add counts as a trained skill.
        vanliga.add(1);
        Assert.Equal("10%", vanliga.chansFällor.text);
        vanliga.add(3);
        vanliga.add(4);
        vanliga.addSpråk(0);
        Assert.Equal("45%", vanliga.chansSpråk1.text);
        // Fällor, two more common skills and the language already make four, so this fifth add is
        // refused.
        vanliga.add(5);
        Assert.Equal("   Första hjälpen", vanliga.namnFörstaHjälpen.text);
        Assert.Equal(4, Färdighetspoäng.tränad);
    }

    [Fact]
    public void vapenfärdigheter_följer_yrket_och_sparas_med_300_serien()
    {
        karaktär.yrke = "Köpman";
        egenskaper(12, 10, 10, 12, 10, 10, 10);
        // Strength group 2 affects which weapons are offered; here Dolk is shown and Bredsvärd is
        // hidden.
        karaktär.STYGrupp = 2;
        KöpaVapenfärdigheter vapen = meny<KöpaVapenfärdigheter>();
        vapen.initialiseraMenyer();
        Assert.True(vapen.addDolk.gameObject.activeSelf);
        Assert.False(vapen.addBredsvärd.gameObject.activeSelf);
        Assert.Equal("10%", vapen.chansDolk.text);

        // Dolk rises from its 10% base by 30 points to 40%.
        vapen.add(200);
        Assert.Equal("+ Dolk", vapen.namnDolk.text);
        Assert.Equal("40%", vapen.chansDolk.text);
        // While Dolk is trained, Kortsvärd is refused; once Dolk is removed, Kortsvärd can reach
        // two levels (70%).
        vapen.add(201);
        Assert.Equal("   Kortsvärd", vapen.namnKortsvärd.text);
        vapen.sub(200);
        Assert.Equal("10%", vapen.chansDolk.text);
        vapen.add(201);
        vapen.add(201);
        Assert.Equal("70%", vapen.chansKortsvärd.text);

        // Saving writes each weapon's chance under its 200-series index and again under the
        // matching 300-series index (201 and 301); an entry at 700 is saved as 20 although nothing
        // was bought there.
        vapen.sparaFärdighetsvärden();
        Assert.Equal(70, chans(201));
        Assert.Equal(70, chans(301));
        Assert.Equal(10, chans(200));
        Assert.Equal(20, chans(700));
    }

    [Fact]
    public void styrkegruppen_döljer_för_tunga_vapen()
    {
        karaktär.yrke = "Krigare";
        karaktär.STYGrupp = 2;
        KöpaVapenfärdigheter vapen = meny<KöpaVapenfärdigheter>();
        vapen.initialiseraMenyer();
        // For this warrior in strength group 2, Bredsvärd and the medium shield are shown, while
        // Slagsvärd (both its add and sub buttons) and the large shield are hidden.
        Assert.True(vapen.addBredsvärd.gameObject.activeSelf);
        Assert.False(vapen.addSlagsvärd.gameObject.activeSelf);
        Assert.False(vapen.subSlagsvärd.gameObject.activeSelf);
        Assert.True(vapen.addMedelSköld.gameObject.activeSelf);
        Assert.False(vapen.addStorSköld.gameObject.activeSelf);
    }

    [Fact]
    public void jägaren_tränar_en_båge_och_ett_lätt_vapen()
    {
        karaktär.yrke = "Jägare";
        egenskaper(14, 10, 10, 12, 10, 10, 10);
        karaktär.STYGrupp = 3;
        KöpaVapenfärdigheter vapen = meny<KöpaVapenfärdigheter>();
        vapen.initialiseraMenyer();
        Assert.True(vapen.addLångBåge.gameObject.activeSelf);
        Assert.False(vapen.addBredsvärd.gameObject.activeSelf);

        // Only one bow and one light weapon are accepted: 602 and 200 are taken, and 603 and 201
        // are refused.
        vapen.add(602);
        vapen.add(603);
        vapen.add(200);
        vapen.add(201);
        Assert.Equal("+ Lång Båge", vapen.namnLångBåge.text);
        Assert.Equal("   Sammansatt Båge", vapen.namnSammansattBåge.text);
        Assert.Equal("+ Dolk", vapen.namnDolk.text);
        Assert.Equal("   Kortsvärd", vapen.namnKortsvärd.text);

        // Menyn initialiseras igen: en båge och ett lätt vapen kan väljas på nytt
        vapen.initialiseraMenyer();
        // Re-initialising clears the trained count, so a different bow and light weapon are
        // accepted afterwards.
        Assert.Equal(0, Färdighetspoäng.tränad);
        vapen.add(603);
        vapen.add(201);
        Assert.Equal("+ Sammansatt Båge", vapen.namnSammansattBåge.text);
        Assert.Equal("+ Kortsvärd", vapen.namnKortsvärd.text);
    }

    [Fact]
    public void besvärjelsernas_chans_följer_graden_och_högst_fyra_lärs()
    {
        karaktär.yrke = "Trollkarl";
        egenskaper(10, 10, 10, 15, 10, 10, 10);
        KöpaBesvärjelser besvärjelser = meny<KöpaBesvärjelser>();
        besvärjelser.initialiseraMenyer();
        // Spells of the 1000, 1100 and 1200 series start at 30%, 15% and 10% with INT 15, and a
        // second add raises Avbild by 30 points to 60%.
        besvärjelser.add(1000);
        besvärjelser.add(1100);
        besvärjelser.add(1200);
        Assert.Equal("30%", besvärjelser.chansAvbild.text);
        Assert.Equal("15%", besvärjelser.chansAntimagi.text);
        Assert.Equal("10%", besvärjelser.chansBeskyddare.text);
        besvärjelser.add(1000);
        Assert.Equal("60%", besvärjelser.chansAvbild.text);

        // 1000, 1100, 1200 and 1001 make four learned spells, so 1002 is refused until removing
        // 1001 frees a place.
        besvärjelser.add(1001);
        besvärjelser.add(1002);
        Assert.Equal("   Frost", besvärjelser.namnFrost.text);
        besvärjelser.sub(1001);
        besvärjelser.add(1002);
        Assert.Equal("+ Frost", besvärjelser.namnFrost.text);

        // The spell menu's save method is spelled with a capital S; an unlearned spell such as
        // 1001 is saved with chance 0.
        besvärjelser.SparaFärdighetsvärden();
        Assert.Equal(60, chans(1000));
        Assert.Equal(0, chans(1001));

        // Menyn initialiseras igen: chansen visas som noll och poängen lämnas tillbaka
        besvärjelser.initialiseraMenyer();
        Assert.Equal("0%", besvärjelser.chansAvbild.text);
        Assert.Equal(0, Färdighetspoäng.tränad);
        Assert.Equal(0, Färdighetspoäng.expert);
    }
}
