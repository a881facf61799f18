/*
 * Drives a character-creation screen where the player buys training in ordinary skills and
 * languages. Start binds the inspector's labels and buttons into Färdighetsvärde rows and five
 * Språkfält language slots. The rows are skills 0–28, which have widgets, and language entries
 * 100–106, which have none. initialiseraMenyer must then run to reset every row and show only
 * those the character's yrke may buy. add/sub and addSpråk/subSpråk move a row between training
 * levels 0, 1 and 2, keeping the static Färdighetspoäng counters and the local språkOchVanliga
 * counter in step. sparaFärdighetsvärden copies the chosen languages' chances onto entries 100–106
 * and appends every entry to karaktär.minaFärdigheter.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// All purchase state lives in the two lists below plus the shared Färdighetspoäng counters, so the
/// public methods rely on each other's bookkeeping rather than recomputing totals.
/// </summary>
public class KöpaVanligaFärdigheter : MonoBehaviour {

    /// <summary>
    /// Entries are always looked up by their index field, never by list position. Only entries
    /// below 100 have widgets; entries 100–106 keep null widget fields, which is why every UI loop
    /// filters on index &lt; 100.
    /// </summary>
    public List<Färdighetsvärde> färdigheter = new List<Färdighetsvärde>();
    /// <summary>
    /// A slot's position in this list is the number passed to addSpråk/subSpråk. The profession
    /// switch unlocks the first 1, 2, 3 or 5 slots.
    /// </summary>
    public List<Språkfält> språklista = new List<Språkfält>();
	public Text chansBotanik;
	public Text namnBotanik; 
	public Button subBotanik; 
	public Button addBotanik; 
	public Text chansFällor;
	public Text namnFällor; 
	public Button subFällor; 
	public Button addFällor; 
	public Text chansDyrka;
	public Text namnDyrka; 
	public Button subDyrka; 
	public Button addDyrka; 
	public Text chansFinna;
	public Text namnFinna; 
	public Button subFinna; 
	public Button addFinna; 
	public Text chansKulturer;
	public Text namnKulturer; 
	public Button subKulturer; 
	public Button addKulturer; 
	public Text chansFörstaHjälpen;
	public Text namnFörstaHjälpen; 
	public Button subFörstaHjälpen; 
	public Button addFörstaHjälpen; 
	public Text chansGeografi;
	public Text namnGeografi; 
	public Button subGeografi; 
	public Button addGeografi; 
	public Text chansGömmaSig;
	public Text namnGömmaSig; 
	public Button subGömmaSig; 
	public Button addGömmaSig; 
	public Text chansHasard;
	public Text namnHasard; 
	public Button subHasard; 
	public Button addHasard; 
	public Text chansHeraldik;
	public Text namnHeraldik; 
	public Button subHeraldik; 
	public Button addHeraldik; 
	public Text chansHistoria;
	public Text namnHistoria; 
	public Button subHistoria; 
	public Button addHistoria; 
	public Text chansHoppa;
	public Text namnHoppa; 
	public Button subHoppa; 
	public Button addHoppa; 
	public Text chansKlättra;
	public Text namnKlättra; 
	public Button subKlättra; 
	public Button addKlättra; 
	public Text chansKöpslå;
	public Text namnKöpslå; 
	public Button subKöpslå; 
	public Button addKöpslå; 
	public Text chansLyssna;
	public Text namnLyssna; 
	public Button subLyssna; 
	public Button addLyssna; 
	public Text chansLäsa;
	public Text namnLäsa; 
	public Button subLäsa; 
	public Button addLäsa; 
	public Text chansSjökunnighet;
	public Text namnSjökunnighet; 
	public Button subSjökunnighet; 
	public Button addSjökunnighet; 
	public Text chansNavigera;
	public Text namnNavigera; 
	public Button subNavigera; 
	public Button addNavigera; 
	public Text chansRida;
	public Text namnRida; 
	public Button subRida; 
	public Button addRida; 
	public Text chansSchack;
	public Text namnSchack;
	public Button subSchack;
	public Button addSchack;
	public Text chansSimma; 
	public Text namnSimma; 
	public Button subSimma; 
	public Button addSimma; 
	public Text chansSjungaSpela;
	public Text namnSjungaSpela; 
	public Button subSjungaSpela; 
	public Button addSjungaSpela; 
	public Text chansSmyga; 
	public Text namnSmyga; 
	public Button subSmyga; 
	public Button addSmyga; 
	public Text chansSpåra; 
	public Text namnSpåra; 
	public Button subSpåra; 
	public Button addSpåra; 
	public Text chansStjäla; 
	public Text namnStjäla; 
	public Button subStjäla; 
	public Button addStjäla; 
	public Text chansUpptäcka;
	public Text namnUpptäcka; 
	public Button subUpptäcka; 
	public Button addUpptäcka; 
	public Text chansVärdesätta; 
	public Text namnVärdesätta; 
	public Button subVärdesätta; 
	public Button addVärdesätta; 
	public Text chansZoologi; 
	public Text namnZoologi; 
	public Button subZoologi; 
	public Button addZoologi; 
	public Text chansÖvertala; 
	public Text namnÖvertala; 
	public Button subÖvertala; 
	public Button addÖvertala; 
	public Text chansSpråk1;
	public Dropdown dropdown1;
	public Button subSpråk1;
	public Button addSpråk1;
	public Text chansSpråk2;
	public Dropdown dropdown2;
	public Button subSpråk2;
	public Button addSpråk2;
	public Text chansSpråk3;
	public Dropdown dropdown3;
	public Button subSpråk3;
	public Button addSpråk3;
	public Text chansSpråk4;
	public Dropdown dropdown4;
	public Button subSpråk4;
	public Button addSpråk4;
	public Text chansSpråk5;
	public Dropdown dropdown5;
	public Button subSpråk5;
	public Button addSpråk5;
	/// <summary>
	/// Counts rows bought to level 1, skills and languages alike. It is changed for every
	/// profession but only checked against the limit of 4 when yrke is "Trollkarl", and only that
	/// profession's setup resets it to 0.
	/// </summary>
	private int språkOchVanliga;
	public GameObject generellaKlasser;
    /// <summary>
    /// Set in Start and read by every other method, so Start must run before initialiseraMenyer,
    /// add or sub.
    /// </summary>
    private Karaktär karaktär;

	void Start () {

        // generellaKlasser must carry a Karaktär component; the stats and yrke read later all come
        // from this instance.
        karaktär = generellaKlasser.GetComponent<Karaktär>();

        // The constructor takes sub before add, so the argument order here (sub…, add…) matches
        // its parameters and must stay that way.
        färdigheter.Add(new Färdighetsvärde(0, 0, 0, 200, namnBotanik, chansBotanik, subBotanik, addBotanik));
        färdigheter.Add(new Färdighetsvärde(1, 0, 0, 200, namnFällor, chansFällor, subFällor, addFällor));
        färdigheter.Add(new Färdighetsvärde(2, 0, 0, 200, namnDyrka, chansDyrka, subDyrka, addDyrka));
        färdigheter.Add(new Färdighetsvärde(3, 0, 0, 200, namnFinna, chansFinna, subFinna, addFinna));
        färdigheter.Add(new Färdighetsvärde(4, 0, 0, 200, namnKulturer, chansKulturer, subKulturer, addKulturer));
        färdigheter.Add(new Färdighetsvärde(5, 0, 0, 200, namnFörstaHjälpen, chansFörstaHjälpen, subFörstaHjälpen, addFörstaHjälpen));
        färdigheter.Add(new Färdighetsvärde(6, 0, 0, 200, namnGeografi, chansGeografi, subGeografi, addGeografi));
        färdigheter.Add(new Färdighetsvärde(7, 0, 0, 200, namnGömmaSig, chansGömmaSig, subGömmaSig, addGömmaSig));
        färdigheter.Add(new Färdighetsvärde(8, 0, 0, 200, namnHasard, chansHasard, subHasard, addHasard));
        färdigheter.Add(new Färdighetsvärde(9, 0, 0, 200, namnHeraldik, chansHeraldik, subHeraldik, addHeraldik));
        färdigheter.Add(new Färdighetsvärde(10, 0, 0, 200, namnHistoria, chansHistoria, subHistoria, addHistoria));
        färdigheter.Add(new Färdighetsvärde(11, 0, 0, 200, namnHoppa, chansHoppa, subHoppa, addHoppa));
        färdigheter.Add(new Färdighetsvärde(12, 0, 0, 200, namnKlättra, chansKlättra, subKlättra, addKlättra));
        färdigheter.Add(new Färdighetsvärde(13, 0, 0, 200, namnKöpslå, chansKöpslå, subKöpslå, addKöpslå));
        färdigheter.Add(new Färdighetsvärde(14, 0, 0, 200, namnLyssna, chansLyssna, subLyssna, addLyssna));
        färdigheter.Add(new Färdighetsvärde(15, 0, 0, 200, namnLäsa, chansLäsa, subLäsa, addLäsa));
        färdigheter.Add(new Färdighetsvärde(16, 0, 0, 200, namnSjökunnighet, chansSjökunnighet, subSjökunnighet, addSjökunnighet));
        färdigheter.Add(new Färdighetsvärde(17, 0, 0, 200, namnNavigera, chansNavigera, subNavigera, addNavigera));
        färdigheter.Add(new Färdighetsvärde(18, 0, 0, 200, namnRida, chansRida, subRida, addRida));
        färdigheter.Add(new Färdighetsvärde(19, 0, 0, 200, namnSchack, chansSchack, subSchack, addSchack));
        färdigheter.Add(new Färdighetsvärde(20, 0, 0, 200, namnSimma, chansSimma, subSimma, addSimma));
        färdigheter.Add(new Färdighetsvärde(21, 0, 0, 200, namnSjungaSpela, chansSjungaSpela, subSjungaSpela, addSjungaSpela));
        färdigheter.Add(new Färdighetsvärde(22, 0, 0, 200, namnSmyga, chansSmyga, subSmyga, addSmyga));
        färdigheter.Add(new Färdighetsvärde(23, 0, 0, 200, namnSpåra, chansSpåra, subSpåra, addSpåra));
        färdigheter.Add(new Färdighetsvärde(24, 0, 0, 200, namnStjäla, chansStjäla, subStjäla, addStjäla));
        färdigheter.Add(new Färdighetsvärde(25, 0, 0, 200, namnUpptäcka, chansUpptäcka, subUpptäcka, addUpptäcka));
        färdigheter.Add(new Färdighetsvärde(26, 0, 0, 200, namnVärdesätta, chansVärdesätta, subVärdesätta, addVärdesätta));
        färdigheter.Add(new Färdighetsvärde(27, 0, 0, 200, namnZoologi, chansZoologi, subZoologi, addZoologi));
        färdigheter.Add(new Färdighetsvärde(28, 0, 0, 200, namnÖvertala, chansÖvertala, subÖvertala, addÖvertala));
        // Language entries 100–106 have no UI and are only filled in by sparaFärdighetsvärden,
        // from whichever Språkfält slot chose that language.
        färdigheter.Add(new Färdighetsvärde(100, 0, 0, 200));
        färdigheter.Add(new Färdighetsvärde(101, 0, 0, 200));
        färdigheter.Add(new Färdighetsvärde(102, 0, 0, 200));
        färdigheter.Add(new Färdighetsvärde(103, 0, 0, 200));
        färdigheter.Add(new Färdighetsvärde(104, 0, 0, 200));
        färdigheter.Add(new Färdighetsvärde(105, 0, 0, 200));
        färdigheter.Add(new Färdighetsvärde(106, 0, 0, 200));

        // Each slot starts at chans 0 and träning 0, as set by the Språkfält constructor.
        språklista.Add(new Språkfält(dropdown1, chansSpråk1, subSpråk1, addSpråk1));
        språklista.Add(new Språkfält(dropdown2, chansSpråk2, subSpråk2, addSpråk2));
        språklista.Add(new Språkfält(dropdown3, chansSpråk3, subSpråk3, addSpråk3));
        språklista.Add(new Språkfält(dropdown4, chansSpråk4, subSpråk4, addSpråk4));
        språklista.Add(new Språkfält(dropdown5, chansSpråk5, subSpråk5, addSpråk5));

    }

    /// <summary>
    /// Rebuilds the menu for the current character in a fixed order: reset rows, hide all controls,
    /// compute base chances, apply the Trollkarl caps, then reveal the controls the profession may
    /// use. Because it undoes earlier purchases in the shared counters, it can run again after the
    /// character changes.
    /// </summary>
    public void initialiseraMenyer()
    {

        foreach (Färdighetsvärde f in färdigheter)
        {
            if (f.index < 100)
            {
                // The three leading spaces keep the label aligned with the "+ " and "++" prefixes
                // that add writes for trained rows.
                f.namnFält.text = "   " + Färdighetslista.lista.Find(x => x.index == f.index).namn;
                f.chans = 0;
                // Gives back this row's earlier purchase to the shared counters. A level-2 row was
                // counted in both tränad and expert, so it decrements both. This keeps the counts
                // consistent when the menu is rebuilt.
                if (f.träning > 0) Färdighetspoäng.tränad--;
                if (f.träning == 2) Färdighetspoäng.expert--;
                f.träning = 0;
                // Restoring 200 undoes any lower cap set by an earlier Trollkarl setup before this
                // call decides again.
                f.max = 200;
                f.sub.interactable = false;
                // Level 0 cannot be lowered, so only add starts out usable.
                f.add.interactable = true;
            }
        }

        foreach (Språkfält s in språklista) {
            s.textChans.text = "0%";
            s.chans = 0;
            if (s.träning > 0) Färdighetspoäng.tränad--;
            if (s.träning == 2) Färdighetspoäng.expert--;
            s.träning = 0;
            s.sub.interactable = false;
            s.add.interactable = true;
            // Value 0 means no language chosen; sparaFärdighetsvärden skips slots left at 0.
            s.droplista.value = 0;
        }

        // Hides every skill control first so the profession switch below only has to switch on the
        // allowed ones; any yrke not listed there leaves all of them hidden.
        foreach (Färdighetsvärde f in färdigheter)
        {
            if (f.index < 100)
            {
                f.sub.gameObject.SetActive(false);
                f.add.gameObject.SetActive(false);
            }
        }

        foreach (Språkfält s in språklista) {
            s.droplista.interactable = false;
            s.sub.gameObject.SetActive(false);
            s.add.gameObject.SetActive(false);
        }

        foreach (Färdighetsvärde f in färdigheter)
        {
            if (f.index < 100)
            {
                // This base chance is what a row shows at level 0 and is also what sub restores
                // when training is removed.
                f.chans = Färdighetslista.beräknaGrundchans(f.index, karaktär);
                f.chansFält.text = f.chans.ToString() + "%";
            }
        }

        if (karaktär.yrke == "Trollkarl")
        {
            // For a Trollkarl these nine skills are capped at four times SMI; for example, SMI 12
            // gives a max of 48. add then clamps any bought chance to this cap.
            färdigheter.Find(x => x.index == 1).max = Utilities.round(karaktär.SMI * 4);
            färdigheter.Find(x => x.index == 2).max = Utilities.round(karaktär.SMI * 4);
            färdigheter.Find(x => x.index == 7).max = Utilities.round(karaktär.SMI * 4);
            färdigheter.Find(x => x.index == 11).max = Utilities.round(karaktär.SMI * 4);
            färdigheter.Find(x => x.index == 12).max = Utilities.round(karaktär.SMI * 4);
            färdigheter.Find(x => x.index == 18).max = Utilities.round(karaktär.SMI * 4);
            färdigheter.Find(x => x.index == 20).max = Utilities.round(karaktär.SMI * 4);
            färdigheter.Find(x => x.index == 22).max = Utilities.round(karaktär.SMI * 4);
            färdigheter.Find(x => x.index == 24).max = Utilities.round(karaktär.SMI * 4);
        }

        // Aktivera de färdigheter som klassen är berättigad till och skriv ut ett antal språk och/eller vanliga färdigheter
        switch (karaktär.yrke)
        {
            // Four skills plus the first three language slots.
            case "Köpman":
                färdigheter.Find(x => x.index == 13).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 15).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 25).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 13).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 15).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 25).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).sub.gameObject.SetActive(true);
                for (int i = 0; i < 3; i++) {
                    språklista[i].add.gameObject.SetActive(true);
                    språklista[i].sub.gameObject.SetActive(true);
                    språklista[i].droplista.interactable = true;
                }
                break;

            case "Tjuv":
                // Eleven skills and no language slots.
                färdigheter.Find(x => x.index == 1).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 2).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 3).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 7).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 8).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 11).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 14).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 22).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 24).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 1).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 2).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 3).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 7).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 8).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 11).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 14).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 22).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 24).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).sub.gameObject.SetActive(true);
                break;

                // Trollkarlen får välja bland alla vanliga färdigheter
            case "Trollkarl":
                // The Trollkarl may pick from all 29 skills and three language slots, but only
                // four level-1 purchases in total, enforced in add and addSpråk.
                foreach (Färdighetsvärde f in färdigheter)
                {
                    if (f.index < 100)
                    {
                        f.sub.gameObject.SetActive(true);
                        f.add.gameObject.SetActive(true);
                    }
                }
                for (int i = 0; i < 3; i++) {
                    språklista[i].add.gameObject.SetActive(true);
                    språklista[i].sub.gameObject.SetActive(true);
                    språklista[i].droplista.interactable = true;
                }
                // Only this branch clears the counter, so its limit of 4 counts from this point
                // on.
                språkOchVanliga = 0; // Nollställer räknaren
                break;

            case "Krigare":
                // Six skills and no language slots.
                färdigheter.Find(x => x.index == 7).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 11).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 18).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 25).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 7).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 11).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 18).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 25).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).sub.gameObject.SetActive(true);
                break;

            case "Lärd man":
                // Nine skills plus all five language slots.
                färdigheter.Find(x => x.index == 0).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 4).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 5).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 6).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 9).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 10).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 15).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 17).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 27).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 0).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 4).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 5).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 6).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 9).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 10).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 15).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 17).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 27).sub.gameObject.SetActive(true);
                for (int i = 0; i < 5; i++) {
                    språklista[i].add.gameObject.SetActive(true);
                    språklista[i].sub.gameObject.SetActive(true);
                    språklista[i].droplista.interactable = true;
                }
                break;

            case "Jägare":
                // Nine skills and no language slots.
                färdigheter.Find(x => x.index == 7).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 14).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 18).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 20).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 22).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 23).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 25).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 27).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 7).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 14).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 18).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 20).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 22).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 23).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 25).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 27).sub.gameObject.SetActive(true);
                break;

            case "Stråtrövare":
                // Six skills and no language slots.
                färdigheter.Find(x => x.index == 7).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 11).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 14).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 22).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 7).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 11).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 14).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 22).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).sub.gameObject.SetActive(true);
                break;

            case "Pirat":
                // Six skills plus the first two language slots.
                färdigheter.Find(x => x.index == 11).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 16).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 17).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 20).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 11).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 12).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 16).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 17).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 20).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 26).sub.gameObject.SetActive(true);
                for (int i = 0; i < 2; i++) {
                    språklista[i].add.gameObject.SetActive(true);
                    språklista[i].sub.gameObject.SetActive(true);
                    språklista[i].droplista.interactable = true;
                }
                break;

            case "Riddare":
                // Six skills plus only the first language slot.
                färdigheter.Find(x => x.index == 4).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 5).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 9).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 18).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 19).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 21).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 4).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 5).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 9).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 18).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 19).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 21).sub.gameObject.SetActive(true);
                for (int i = 0; i < 1; i++) {
                    språklista[i].add.gameObject.SetActive(true);
                    språklista[i].sub.gameObject.SetActive(true);
                    språklista[i].droplista.interactable = true;
                }
                break;

            case "Munk":
                // Nine skills plus the first two language slots.
                färdigheter.Find(x => x.index == 0).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 5).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 10).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 11).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 14).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 15).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 20).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 25).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 27).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 0).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 5).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 10).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 11).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 14).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 15).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 20).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 25).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 27).sub.gameObject.SetActive(true);
                for (int i = 0; i < 2; i++) {
                    språklista[i].add.gameObject.SetActive(true);
                    språklista[i].sub.gameObject.SetActive(true);
                    språklista[i].droplista.interactable = true;
                }
                break;
        }
    }

    /// <summary>
    /// Raises a skill by one training level: 0 to 1 ("+ ", 20 + 2×attribute) or 1 to 2 ("++", 50 +
    /// 2×attribute). Each step is bounded by the row's max and the shared counters. The index must
    /// exist both in färdigheter and in Färdighetslista.lista, which supplies the name and
    /// governing attribute.
    /// </summary>
    public void add(int index)
    {
        // f is a list position, used for all the writes below.
        int f = färdigheter.FindIndex(x => x.index == index);
        string färdighetsnamn = Färdighetslista.lista.Find(x => x.index == index).namn;
        string egenskapsnamn = Färdighetslista.lista.Find(x => x.index == index).egenskap;

        // Kolla så att färdigheten inte redan är maxad
        if (färdigheter[f].chans >= färdigheter[f].max)
        {
            // A row already at or above its max cannot be bought further, for example a Trollkarl
            // skill capped at 48.
            return;
        }
        

        // Träningsnivå 0, dvs 'vanlig'
        if (färdigheter[f].träning == 0)
        {

            // Kolla så att trollkarlen inte redan köpt 4 språk och vanliga färdigheter
            if (karaktär.yrke == "Trollkarl" && språkOchVanliga >= 4)
            {
                // The Trollkarl limit: at most four level-1 purchases across skills and languages
                // together.
                return;
            }

            // Kolla så att man inte redan köpt 8 färdigheter med poäng
            if (Färdighetspoäng.tränad == 8)
            {
                // At most 8 rows may be trained at all. The test is for equality, so it relies on
                // tränad only ever being raised one step at a time through these methods.
                return;
            }

            // Once trained, the row can be lowered again by sub.
            färdigheter[f].sub.interactable = true;
            Färdighetspoäng.tränad++;
            // Level 2 does not touch this counter or tränad; a row counts once in tränad however
            // far it is trained.
            språkOchVanliga++;
            färdigheter[f].träning = 1;
            färdigheter[f].namnFält.text = "+ " + färdighetsnamn;

            // The chance comes from the skill's attribute in Färdighetslista. For example, INT 14
            // gives round(20 + 28) = 48. An attribute name not matched here leaves the base chance
            // unchanged.
            switch (egenskapsnamn)
            {
                case "INT":
                    färdigheter[f].chans = Utilities.round(20 + karaktär.INT * 2);
                    break;
                case "SMI":
                    färdigheter[f].chans = Utilities.round(20 + karaktär.SMI * 2);
                    break;
                case "KAR":
                    färdigheter[f].chans = Utilities.round(20 + karaktär.KAR * 2);
                    break;
                case "PSY":
                    färdigheter[f].chans = Utilities.round(20 + karaktär.PSY * 2);
                    break;
            }
            // Clamps to the row's cap, so a capped Trollkarl skill never shows more than 4×SMI.
            if (färdigheter[f].chans > färdigheter[f].max)
            {
                färdigheter[f].chans = färdigheter[f].max;
            }
            färdigheter[f].chansFält.text = färdigheter[f].chans.ToString() + "%";
        }
        else if (färdigheter[f].träning == 1)
        {
            // At most 3 rows may reach level 2, counted across skills and languages.
            if (Färdighetspoäng.expert == 3)
            {
                return;
            }
            // Level 2 is the highest, so add is disabled until sub lowers the row again.
            färdigheter[f].add.interactable = false;
            Färdighetspoäng.expert++;
            färdigheter[f].träning = 2;
            färdigheter[f].namnFält.text = "++" + färdighetsnamn;

            // Same attribute lookup with a base of 50; INT 14 gives round(50 + 28) = 78.
            switch (egenskapsnamn)
            {
                case "INT":
                    färdigheter[f].chans = Utilities.round(50 + karaktär.INT * 2);
                    break;
                case "SMI":
                    färdigheter[f].chans = Utilities.round(50 + karaktär.SMI * 2);
                    break;
                case "KAR":
                    färdigheter[f].chans = Utilities.round(50 + karaktär.KAR * 2);
                    break;
                case "PSY":
                    färdigheter[f].chans = Utilities.round(50 + karaktär.PSY * 2);
                    break;
            }
            // For a Trollkarl with SMI 12 on a capped skill, 50 + 24 = 74 is cut back to 48.
            if (färdigheter[f].chans > färdigheter[f].max)
            {
                färdigheter[f].chans = färdigheter[f].max;
            }
            färdigheter[f].chansFält.text = färdigheter[f].chans.ToString() + "%";
        }
    }

    /// <summary>
    /// The language version of add for slot i (0–4). The chance is always based on INT and no max
    /// is applied. It uses the same Trollkarl, tränad and expert limits as skills.
    /// </summary>
    public void addSpråk(int i) {
        // Tränad 0, dvs 'vanligt'
        if (språklista[i].träning == 0) {
            if (karaktär.yrke == "Trollkarl" && språkOchVanliga >= 4)
                return;
            if (Färdighetspoäng.tränad == 8)
                return;
            språklista[i].sub.interactable = true;
            Färdighetspoäng.tränad++;
            språkOchVanliga++;
            språklista[i].träning = 1;
            // INT 14 gives 48 at level 1; the chosen language itself is only read at save time.
            språklista[i].chans = Utilities.round(20 + karaktär.INT * 2);
            språklista[i].textChans.text = språklista[i].chans.ToString() + "%";
        }
        else if (språklista[i].träning == 1) {
            if (Färdighetspoäng.expert == 3)
                return;
            språklista[i].add.interactable = false;
            Färdighetspoäng.expert++;
            språklista[i].träning = 2;
            språklista[i].chans = Utilities.round(50 + karaktär.INT * 2);
            språklista[i].textChans.text = språklista[i].chans.ToString() + "%";
        }
    }

    
	/// <summary>
	/// Lowers a skill by one training level, reversing the counter changes add made for that level.
	/// A row at level 0 is left untouched.
	/// </summary>
	public void sub(int index) {
        int f = färdigheter.FindIndex(x => x.index == index);
        string färdighetsnamn = Färdighetslista.lista.Find(x => x.index == index).namn;
        string egenskapsnamn = Färdighetslista.lista.Find(x => x.index == index).egenskap;

        // Level 1 to 0 frees one tränad point and one Trollkarl purchase.
        if (färdigheter[f].träning == 1)
        {
            färdigheter[f].sub.interactable = false;
            Färdighetspoäng.tränad--;
            språkOchVanliga--;
            färdigheter[f].träning = 0;
            färdigheter[f].namnFält.text = "   " + färdighetsnamn;
            // Back to the same base chance initialiseraMenyer computed, not to 0.
            färdigheter[f].chans = Färdighetslista.beräknaGrundchans(index, karaktär);   
            färdigheter[f].chansFält.text = färdigheter[f].chans.ToString() + "%";
        }
        else if (färdigheter[f].träning == 2)
        {
            // Leaving level 2 frees an expert point and makes add usable again.
            färdigheter[f].add.interactable = true;
            Färdighetspoäng.expert--;
            färdigheter[f].träning = 1;
            färdigheter[f].namnFält.text = "+ " + färdighetsnamn;
            
            // Recomputes the level-1 chance from the attribute, for example SMI 12 gives round(20
            // + 24) = 44.
            switch (egenskapsnamn)
            {
                case "INT":
                    färdigheter[f].chans = Utilities.round(20 + karaktär.INT * 2);
                    break;
                case "SMI":
                    färdigheter[f].chans = Utilities.round(20 + karaktär.SMI * 2);
                    break;
                case "KAR":
                    färdigheter[f].chans = Utilities.round(20 + karaktär.KAR * 2);
                    break;
                case "PSY":
                    färdigheter[f].chans = Utilities.round(20 + karaktär.PSY * 2);
                    break;
            }
            färdigheter[f].chansFält.text = färdigheter[f].chans.ToString() + "%";
        }
	}

    /// <summary>
    /// The language version of sub for slot i (0–4); it mirrors addSpråk's counter changes in
    /// reverse.
    /// </summary>
    public void subSpråk(int i) {
        // Tränad 1, dvs. 'vanligt'
        if (språklista[i].träning == 1) {
            språklista[i].sub.interactable = false;
            Färdighetspoäng.tränad--;
            språkOchVanliga--;
            språklista[i].träning = 0;
            // An untrained language has chance 0, unlike skills, which fall back to their base
            // chance.
            språklista[i].chans = 0;
            språklista[i].textChans.text = språklista[i].chans.ToString() + "%";
        } 
        else if (språklista[i].träning == 2) {
            språklista[i].add.interactable = true;
            Färdighetspoäng.expert--;
            språklista[i].träning = 1;
            språklista[i].chans = Utilities.round(20 + karaktär.INT * 2);
            språklista[i].textChans.text = språklista[i].chans.ToString() + "%";
        }
    }
    

    // Sparar ner alla vanliga färdigheter till karaktärens lista med valda färdigheter
    public void sparaFärdighetsvärden() {
        // Copies each chosen slot's chance onto its language entry, then records every entry on
        // the character.
        foreach (Språkfält s in språklista) {
            int index = 0;
            // Slots with no language chosen contribute nothing, so their entries keep their
            // earlier chance (0 unless set before).
            if (s.droplista.value == 0)
                continue;
            // Dropdown options 1–7 map to entries 100–106, i.e. index = 99 + value; option 3
            // becomes entry 102.
            switch (s.droplista.value) {
                case 1:
                    index = 100;
                    break;
                case 2:
                    index = 101;
                    break;
                case 3:
                    index = 102;
                    break;
                case 4:
                    index = 103;
                    break;
                case 5:
                    index = 104;
                    break;
                case 6:
                    index = 105;
                    break;
                case 7:
                    index = 106;
                    break;
            }
            // If two slots pick the same language, the later slot in list order overwrites the
            // earlier one's chance.
            färdigheter.Find(x => x.index == index).chans = s.chans;
        }
        // Appends one record per entry, 36 in all (29 skills and 7 languages), in list order; the
        // third argument is always false here.
        foreach (Färdighetsvärde f in färdigheter) {
            karaktär.minaFärdigheter.Add(new Karaktär.AktuellFärdighet(f.index, f.chans, false));
        }
    }

    /// <summary>
    /// One purchasable row: the training state plus, for skills, the widgets that display and
    /// change it.
    /// </summary>
    public class Färdighetsvärde
    {
        public int index;
        public int chans;
        /// <summary>
        /// Training level: 0 untrained, 1 trained ("+ "), 2 expert ("++"). add and sub never move
        /// it past these bounds.
        /// </summary>
        public int träning;
        /// <summary>
        /// Upper bound on chans that add enforces; 200 unless initialiseraMenyer caps it for a
        /// Trollkarl.
        /// </summary>
        public int max;
        public Text namnFält;
        public Text chansFält;
        public Button add;
        public Button sub;

        /// <summary>
        /// Parameter order is sub then add, the reverse of the field declarations; callers must
        /// pass them in this order.
        /// </summary>
        public Färdighetsvärde(int pIndex, int pChans, int pTräning, int pMax, Text pNamnFält, Text pChansFält, Button pSub, Button pAdd)
        {
            index = pIndex;
            chans = pChans;
            träning = pTräning;
            max = pMax;
            namnFält = pNamnFält;
            chansFält = pChansFält;
            add = pAdd;
            sub = pSub;
        }

        /// <summary>
        /// Used for the language entries 100–106, leaving every widget field null.
        /// </summary>
        public Färdighetsvärde(int pIndex, int pChans, int pTräning, int pMax)
        {
            index = pIndex;
            chans = pChans;
            träning = pTräning;
            max = pMax;
        }
    }

    /// <summary>
    /// One language slot: the dropdown picks which language, chans and träning hold the bought
    /// level, and sparaFärdighetsvärden moves the chance to the matching 100–106 entry.
    /// </summary>
    public class Språkfält {
        public Dropdown droplista;
        public Text textChans;
        public Button add;
        public Button sub;
        /// <summary>
        /// 0 until trained; set to 20 or 50 plus 2×INT by addSpråk.
        /// </summary>
        public int chans;
        public int träning;

        public Språkfält(Dropdown pDroplista, Text pTextChans, Button pSub, Button pAdd) {
            droplista = pDroplista;
            textChans = pTextChans;
            add = pAdd;
            sub = pSub;
            chans = 0;
            träning = 0;
        }
    }
}
