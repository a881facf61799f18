/*
 * Checks that the settings toggles survive a simulated restart and that a race disallowed there is
 * locked in the race menu.
 */
using Xunit;

public class InställningarOchRasTester : Scentest
{
    [Fact]
    public void inställningarna_sparas_och_läses_in_vid_nästa_start()
    {
        Inställningar inställningar = meny<Inställningar>();
        inställningar.förberederInställningsmenyn();
        Assert.True(inställningar.ett.isOn);
        Assert.True(inställningar.fritt.isOn);
        inställningar.ett.isOn = false;
        inställningar.tre.isOn = true;
        inställningar.fritt.isOn = false;
        inställningar.slå.isOn = true;
        inställningar.ankToggle.isOn = false;
        inställningar.sparaInställningar();

        // nyStart builds a fresh scene without deleting PlayerPrefs.txt, so the toggles read
        // afterwards come from the saved file.
        nyStart();
        inställningar = meny<Inställningar>();
        inställningar.förberederInställningsmenyn();
        Assert.False(inställningar.ett.isOn);
        Assert.True(inställningar.tre.isOn);
        Assert.True(inställningar.slå.isOn);
        Assert.False(inställningar.ankToggle.isOn);
        Assert.True(inställningar.manToggle.isOn);
        // Choosing "tre" saves the number of rolls as 3.
        Assert.Equal(3, Inställningar.antalSlag);
    }

    [Fact]
    public void förbjudna_raser_är_låsta_och_valet_hamnar_på_karaktären()
    {
        Inställningar inställningar = meny<Inställningar>();
        inställningar.förberederInställningsmenyn();
        inställningar.manToggle.isOn = false;
        inställningar.sparaInställningar();

        VäljaRas väljaRas = meny<VäljaRas>();
        väljaRas.initialiseraMenyer();
        // With människa turned off in the settings, its toggle is locked and alv is selected
        // instead; sparaVal stores the chosen race's name.
        Assert.False(väljaRas.människa.interactable);
        Assert.True(väljaRas.alv.interactable);
        Assert.True(väljaRas.alv.isOn);

        väljaRas.alv.isOn = false;
        väljaRas.dvärg.isOn = true;
        väljaRas.sparaVal();
        Assert.Equal("Dvärg", karaktär.ras);
    }
}
