/*
 * Runs a screen for buying weapon skills for a Karaktär. Start wraps each weapon's name Text,
 * chance Text and minus/plus Buttons into Färdighetsvärde entries keyed by index, and fetches the
 * Karaktär. Start must run before initialiseraMenyer, which resets every row, fills in base
 * chances, and shows only the rows allowed by the character's profession and STYGrupp. The add and
 * sub handlers move a row between untrained, trained and expert. They keep this class's
 * per-profession counters and the shared Färdighetspoäng totals in step. sparaFärdighetsvärden
 * mirrors paired entries and appends every entry to the character's skill list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class KöpaVapenfärdigheter : MonoBehaviour {

    /// <summary>
    /// Each weapon has four Inspector references: name text, chance text, minus button and plus
    /// button. Start binds them into a Färdighetsvärde, and some sets are bound into two entries.
    /// </summary>
    public Text chansDolk;
    public Text namnDolk;
    public Button subDolk;
    public Button addDolk;

    public Text chansKortsvärd;
    public Text namnKortsvärd;
    public Button subKortsvärd;
    public Button addKortsvärd;

    public Text chansBredsvärd;
    public Text namnBredsvärd;
    public Button subBredsvärd;
    public Button addBredsvärd;

    public Text chansSlagsvärd;
    public Text namnSlagsvärd;
    public Button subSlagsvärd;
    public Button addSlagsvärd;

    public Text chans2HSvärd;
    public Text namn2HSvärd;
    public Button sub2HSvärd;
    public Button add2HSvärd;

    public Text chansKroksabel;
    public Text namnKroksabel;
    public Button subKroksabel;
    public Button addKroksabel;

    public Text chansTrästav;
    public Text namnTrästav;
    public Button subTrästav;
    public Button addTrästav;

    public Text chansHandyxa;
    public Text namnHandyxa;
    public Button subHandyxa;
    public Button addHandyxa;
    
    public Text chansStridsyxa;
    public Text namnStridsyxa;
    public Button subStridsyxa;
    public Button addStridsyxa;

    public Text chans2HYxa;
    public Text namn2HYxa;
    public Button sub2HYxa;
    public Button add2HYxa;

    public Text chansTräklubba;
    public Text namnTräklubba;
    public Button subTräklubba;
    public Button addTräklubba;

    public Text chanStorTräklubba;
    public Text namnStorTräklubba;
    public Button subStorTräklubba;
    public Button addStorTräklubba;

    public Text chansStridsklubba;
    public Text namnStridsklubba;
    public Button subStridsklubba;
    public Button addStridsklubba;

    public Text chansMorgonstjärna;
    public Text namnMorgonstjärna;
    public Button subMorgonstjärna;
    public Button addMorgonstjärna;

    public Text chansStridshammare;
    public Text namnStridshammare;
    public Button subStridshammare;
    public Button addStridshammare;

    public Text chansKortSpjut;
    public Text namnKortSpjut;
    public Button subKortSpjut;
    public Button addKortSpjut;

    public Text chansLngtSpjut;
    public Text namnLångtSpjut;
    public Button subLångtSpjut;
    public Button addLångtSpjut;

    public Text chansLans;
    public Text namnLans;
    public Button subLans;
    public Button addLans;

    public Text chansStridsgissel;
    public Text namnStridsgissel;
    public Button subStridsgissel;
    public Button addStridsgissel;

    public Text chansHillebard;
    public Text namnHillebard;
    public Button subHillebard;
    public Button addHillebard;

    public Text chansPik;
    public Text namnPik;
    public Button subPik;
    public Button addPik;

    public Text chansPålyxa;
    public Text namnPålyxa;
    public Button subPålyxa;
    public Button addPålyxa;

    public Text chanskastspjut;
    public Text namnkastspjut;
    public Button subkastspjut;
    public Button addkastspjut;

    public Text chanskastkniv;
    public Text namnkastkniv;
    public Button subkastkniv;
    public Button addkastkniv;

    public Text chanskastyxa;
    public Text namnkastyxa;
    public Button subkastyxa;
    public Button addkastyxa;

    public Text chansLitenBåge;
    public Text namnLitenBåge;
    public Button subLitenBåge;
    public Button addLitenBåge;

    public Text chansKortBåge;
    public Text namnKortBåge;
    public Button subKortBåge;
    public Button addKortBåge;

    public Text chansLångBåge;
    public Text namnLångBåge;
    public Button subLångBåge;
    public Button addLångBåge;

    public Text chansSammansattBåge;
    public Text namnSammansattBåge;
    public Button subSammansattBåge;
    public Button addSammansattBåge;

    public Text chansSlunga;
    public Text namnSlunga;
    public Button subSlunga;
    public Button addSlunga;

    public Text chansLättArmborst;
    public Text namnLättArmborst;
    public Button subLättArmborst;
    public Button addLättArmborst;

    public Text chansTungtArmborst;
    public Text namnTungtArmborst;
    public Button subTungtArmborst;
    public Button addTungtArmborst;

    public Text chansArbalest;
    public Text namnArbalest;
    public Button subArbalest;
    public Button addArbalest;

    public Text chansKnytnäve;
    public Text namnKnytnäve;
    public Button subKnytnäve;
    public Button addKnytnäve;

    public Text chansSpark;
    public Text namnSpark;
    public Button subSpark;
    public Button addSpark;

    public Text chansLitenSköld;
    public Text namnLitenSköld;
    public Button subLitenSköld;
    public Button addLitenSköld;
    
    public Text chansMedelSköld;
    public Text namnMedelSköld;
    public Button subMedelSköld;
    public Button addMedelSköld;

    public Text chansStorSköld;
    public Text namnStorSköld;
    public Button subStorSköld;
    public Button addStorSköld;

    /// <summary>
    /// Number of rows trained under the general cap. It is used by every profession except Jägare.
    /// add raises it, sub lowers it, and both initialiseraMenyer and Start reset it to zero.
    /// </summary>
    private int antalVapen;
    /// <summary>
    /// Cap compared against antalVapen. initialiseraMenyer reassigns it only for some professions,
    /// so the other professions keep the last value set, starting from 100.
    /// </summary>
    private int maxVapen = 100;

    /// <summary>
    /// Jägare-only count of trained rows with index 600 to 603, checked against maxAntalBågar.
    /// </summary>
    private int antalBågar;
    private int maxAntalBågar = 100;

    /// <summary>
    /// Jägare-only count of every other trained row, checked against maxAntalLätta.
    /// </summary>
    private int antalLätta;
    private int maxAntalLätta = 100;

   

    /// <summary>
    /// Object that carries the Karaktär component fetched in Start.
    /// </summary>
    public GameObject generellaKlasser;

    /// <summary>
    /// Order matters: Find and FindIndex return the first entry with a matching index, and
    /// sparaFärdighetsvärden relies on each 200- and 400-series entry having a twin 100 higher.
    /// </summary>
    public List<Färdighetsvärde> färdigheter = new List<Färdighetsvärde>();

    private Karaktär karaktär;

    /// <summary>
    /// Resets the counters and builds the skill list once, binding the Inspector widgets to
    /// indices. This must happen before initialiseraMenyer reads karaktär or färdigheter.
    /// </summary>
    void Start()
    {
        karaktär = generellaKlasser.GetComponent<Karaktär>();

        antalVapen = 0;
        antalBågar = 0;
        antalLätta = 0;


        // The arguments are index, starting chance, training level, STYGrupp, weight class, then
        // the name text, chance text, minus button and plus button. Indices 200–221 list melee
        // weapons, 600s ranged, 700s unarmed and 800s shields.
        färdigheter.Add(new Färdighetsvärde(200, 0, 0, 1, "Lätt", namnDolk, chansDolk, subDolk, addDolk));
        färdigheter.Add(new Färdighetsvärde(201, 0, 0, 1, "Lätt", namnKortsvärd, chansKortsvärd, subKortsvärd, addKortsvärd));
        färdigheter.Add(new Färdighetsvärde(202, 0, 0, 2, "Tungt", namnBredsvärd, chansBredsvärd, subBredsvärd, addBredsvärd));
        färdigheter.Add(new Färdighetsvärde(203, 0, 0, 3, "Tungt", namnSlagsvärd, chansSlagsvärd, subSlagsvärd, addSlagsvärd));
        färdigheter.Add(new Färdighetsvärde(204, 0, 0, 4, "Tungt", namn2HSvärd, chans2HSvärd, sub2HSvärd, add2HSvärd));
        färdigheter.Add(new Färdighetsvärde(205, 0, 0, 3, "Tungt", namnKroksabel, chansKroksabel, subKroksabel, addKroksabel));
        färdigheter.Add(new Färdighetsvärde(206, 0, 0, 1, "Lätt", namnTrästav, chansTrästav, subTrästav, addTrästav));
        färdigheter.Add(new Färdighetsvärde(207, 0, 0, 2, "Lätt", namnHandyxa, chansHandyxa, subHandyxa, addHandyxa));
        färdigheter.Add(new Färdighetsvärde(208, 0, 0, 4, "Tungt", namnStridsyxa, chansStridsyxa, subStridsyxa, addStridsyxa));
        färdigheter.Add(new Färdighetsvärde(209, 0, 0, 4, "Tungt", namn2HYxa, chans2HYxa, sub2HYxa, add2HYxa));
        färdigheter.Add(new Färdighetsvärde(210, 0, 0, 1, "Lätt", namnTräklubba, chansTräklubba, subTräklubba, addTräklubba));
        färdigheter.Add(new Färdighetsvärde(211, 0, 0, 3, "Tungt", namnStorTräklubba, chanStorTräklubba, subStorTräklubba, addStorTräklubba));
        färdigheter.Add(new Färdighetsvärde(212, 0, 0, 2, "Tungt", namnStridsklubba, chansStridsklubba, subStridsklubba, addStridsklubba));
        färdigheter.Add(new Färdighetsvärde(213, 0, 0, 4, "Tungt", namnMorgonstjärna, chansMorgonstjärna, subMorgonstjärna, addMorgonstjärna));
        färdigheter.Add(new Färdighetsvärde(214, 0, 0, 2, "Tungt", namnStridshammare, chansStridshammare, subStridshammare, addStridshammare));
        färdigheter.Add(new Färdighetsvärde(215, 0, 0, 1, "Lätt", namnKortSpjut, chansKortSpjut, subKortSpjut, addKortSpjut));
        färdigheter.Add(new Färdighetsvärde(216, 0, 0, 2, "Lätt", namnLångtSpjut, chansLngtSpjut, subLångtSpjut, addLångtSpjut));
        färdigheter.Add(new Färdighetsvärde(217, 0, 0, 3, "Tungt", namnLans, chansLans, subLans, addLans));
        färdigheter.Add(new Färdighetsvärde(218, 0, 0, 3, "Tungt", namnStridsgissel, chansStridsgissel, subStridsgissel, addStridsgissel));
        färdigheter.Add(new Färdighetsvärde(219, 0, 0, 2, "Tungt", namnHillebard, chansHillebard, subHillebard, addHillebard));
        färdigheter.Add(new Färdighetsvärde(220, 0, 0, 2, "Tungt", namnPik, chansPik, subPik, addPik));
        färdigheter.Add(new Färdighetsvärde(221, 0, 0, 4, "Tungt", namnPålyxa, chansPålyxa, subPålyxa, addPålyxa));
        // Indices 300–321 reuse exactly the widgets of 200–221, so both entries write to the same
        // texts and toggle the same buttons. sparaFärdighetsvärden later copies each 200-series
        // chance into its 300-series twin.
        färdigheter.Add(new Färdighetsvärde(300, 0, 0, 1, "Lätt", namnDolk, chansDolk, subDolk, addDolk));
        färdigheter.Add(new Färdighetsvärde(301, 0, 0, 1, "Lätt", namnKortsvärd, chansKortsvärd, subKortsvärd, addKortsvärd));
        färdigheter.Add(new Färdighetsvärde(302, 0, 0, 2, "Tungt", namnBredsvärd, chansBredsvärd, subBredsvärd, addBredsvärd));
        färdigheter.Add(new Färdighetsvärde(303, 0, 0, 3, "Tungt", namnSlagsvärd, chansSlagsvärd, subSlagsvärd, addSlagsvärd));
        färdigheter.Add(new Färdighetsvärde(304, 0, 0, 4, "Tungt", namn2HSvärd, chans2HSvärd, sub2HSvärd, add2HSvärd));
        färdigheter.Add(new Färdighetsvärde(305, 0, 0, 3, "Tungt", namnKroksabel, chansKroksabel, subKroksabel, addKroksabel));
        färdigheter.Add(new Färdighetsvärde(306, 0, 0, 1, "Lätt", namnTrästav, chansTrästav, subTrästav, addTrästav));
        färdigheter.Add(new Färdighetsvärde(307, 0, 0, 2, "Lätt", namnHandyxa, chansHandyxa, subHandyxa, addHandyxa));
        färdigheter.Add(new Färdighetsvärde(308, 0, 0, 4, "Tungt", namnStridsyxa, chansStridsyxa, subStridsyxa, addStridsyxa));
        färdigheter.Add(new Färdighetsvärde(309, 0, 0, 4, "Tungt", namn2HYxa, chans2HYxa, sub2HYxa, add2HYxa));
        färdigheter.Add(new Färdighetsvärde(310, 0, 0, 1, "Lätt", namnTräklubba, chansTräklubba, subTräklubba, addTräklubba));
        färdigheter.Add(new Färdighetsvärde(311, 0, 0, 3, "Tungt", namnStorTräklubba, chanStorTräklubba, subStorTräklubba, addStorTräklubba));
        färdigheter.Add(new Färdighetsvärde(312, 0, 0, 2, "Tungt", namnStridsklubba, chansStridsklubba, subStridsklubba, addStridsklubba));
        färdigheter.Add(new Färdighetsvärde(313, 0, 0, 4, "Tungt", namnMorgonstjärna, chansMorgonstjärna, subMorgonstjärna, addMorgonstjärna));
        färdigheter.Add(new Färdighetsvärde(314, 0, 0, 2, "Tungt", namnStridshammare, chansStridshammare, subStridshammare, addStridshammare));
        färdigheter.Add(new Färdighetsvärde(315, 0, 0, 1, "Lätt", namnKortSpjut, chansKortSpjut, subKortSpjut, addKortSpjut));
        färdigheter.Add(new Färdighetsvärde(316, 0, 0, 2, "Lätt", namnLångtSpjut, chansLngtSpjut, subLångtSpjut, addLångtSpjut));
        färdigheter.Add(new Färdighetsvärde(317, 0, 0, 3, "Tungt", namnLans, chansLans, subLans, addLans));
        färdigheter.Add(new Färdighetsvärde(318, 0, 0, 3, "Tungt", namnStridsgissel, chansStridsgissel, subStridsgissel, addStridsgissel));
        färdigheter.Add(new Färdighetsvärde(319, 0, 0, 2, "Tungt", namnHillebard, chansHillebard, subHillebard, addHillebard));
        färdigheter.Add(new Färdighetsvärde(320, 0, 0, 2, "Tungt", namnPik, chansPik, subPik, addPik));
        färdigheter.Add(new Färdighetsvärde(321, 0, 0, 4, "Tungt", namnPålyxa, chansPålyxa, subPålyxa, addPålyxa));
        // Thrown weapons: 400–402 and 500–502 share widgets in the same way as the two melee
        // bands.
        färdigheter.Add(new Färdighetsvärde(400, 0, 0, 1, "Lätt", namnkastspjut, chanskastspjut, subkastspjut, addkastspjut));
        färdigheter.Add(new Färdighetsvärde(401, 0, 0, 1, "Lätt", namnkastkniv, chanskastkniv, subkastkniv, addkastkniv));
        färdigheter.Add(new Färdighetsvärde(402, 0, 0, 2, "Lätt", namnkastyxa, chanskastyxa, subkastyxa, addkastyxa));
        färdigheter.Add(new Färdighetsvärde(500, 0, 0, 1, "Lätt", namnkastspjut, chanskastspjut, subkastspjut, addkastspjut));
        färdigheter.Add(new Färdighetsvärde(501, 0, 0, 1, "Lätt", namnkastkniv, chanskastkniv, subkastkniv, addkastkniv));
        färdigheter.Add(new Färdighetsvärde(502, 0, 0, 2, "Lätt", namnkastyxa, chanskastyxa, subkastyxa, addkastyxa));
        färdigheter.Add(new Färdighetsvärde(600, 0, 0, 1, "Lätt", namnLitenBåge, chansLitenBåge, subLitenBåge, addLitenBåge));
        färdigheter.Add(new Färdighetsvärde(601, 0, 0, 2, "Lätt", namnKortBåge, chansKortBåge, subKortBåge, addKortBåge));
        // "Tung" is neither "Lätt" nor "Tungt", so the light-only filters in initialiseraMenyer
        // skip these two bows. The Jägare case shows them by index instead.
        färdigheter.Add(new Färdighetsvärde(602, 0, 0, 3, "Tung", namnLångBåge, chansLångBåge, subLångBåge, addLångBåge));
        färdigheter.Add(new Färdighetsvärde(603, 0, 0, 3, "Tung", namnSammansattBåge, chansSammansattBåge, subSammansattBåge, addSammansattBåge));
        färdigheter.Add(new Färdighetsvärde(604, 0, 0, 1, "Lätt", namnSlunga, chansSlunga, subSlunga, addSlunga));
        färdigheter.Add(new Färdighetsvärde(605, 0, 0, 2, "Lätt", namnLättArmborst, chansLättArmborst, subLättArmborst, addLättArmborst));
        färdigheter.Add(new Färdighetsvärde(606, 0, 0, 2, "Tungt", namnTungtArmborst, chansTungtArmborst, subTungtArmborst, addTungtArmborst));
        färdigheter.Add(new Färdighetsvärde(607, 0, 0, 3, "Tungt", namnArbalest, chansArbalest, subArbalest, addArbalest));
        färdigheter.Add(new Färdighetsvärde(700, 0, 0, 1, "Lätt", namnKnytnäve, chansKnytnäve, subKnytnäve, addKnytnäve));
        färdigheter.Add(new Färdighetsvärde(701, 0, 0, 1, "Lätt", namnSpark, chansSpark, subSpark, addSpark));
        // Shields are weighted "Tungt", so professions limited to light rows never see them.
        färdigheter.Add(new Färdighetsvärde(800, 0, 0, 1, "Tungt", namnLitenSköld, chansLitenSköld, subLitenSköld, addLitenSköld));
        färdigheter.Add(new Färdighetsvärde(801, 0, 0, 2, "Tungt", namnMedelSköld, chansMedelSköld, subMedelSköld, addMedelSköld));
        färdigheter.Add(new Färdighetsvärde(802, 0, 0, 3, "Tungt", namnStorSköld, chansStorSköld, subStorSköld, addStorSköld));
    }

    /// <summary>
    /// Rebuilds the menu from scratch for the current Karaktär. Because it first hands back any
    /// points held by existing training, it can be called again after the profession or attributes
    /// change.
    /// </summary>
    public void initialiseraMenyer()
    {
        foreach (Färdighetsvärde f in färdigheter)
        {
            // The three leading spaces line the name up with the "+ " and "++" prefixes that add
            // writes for trained and expert rows.
            f.namnFält.text = "   " + Färdighetslista.lista.Find(x => x.index == f.index).namn;
            f.chans = 0;
            // Releases shared points charged by an earlier pass: a trained row returns one tränad,
            // and an expert row also returns one expert, matching what add took.
            if (f.träning > 0) Färdighetspoäng.tränad--;
            if (f.träning == 2) Färdighetspoäng.expert--;
            f.träning = 0;
            // Minus starts disabled because there is no training to remove. Plus starts enabled so
            // the first add can train the row.
            f.sub.interactable = false;
            f.add.interactable = true;

        }
        // Every row is hidden first. The switch below then reveals only what the profession
        // permits.
        foreach (Färdighetsvärde f in färdigheter)
        {
            f.sub.gameObject.SetActive(false);
            f.add.gameObject.SetActive(false);
        }
        foreach (Färdighetsvärde f in färdigheter)
        {
            // Where two entries share a chance Text, the later entry in the list writes last, so
            // its base chance is the one shown.
            f.chans = Färdighetslista.beräknaGrundchans(f.index, karaktär);
            f.chansFält.text = f.chans.ToString() + "%";
        }

        // The counters return to zero here because every row's training was cleared above.
        antalVapen = 0;
        antalBågar = 0;
        antalLätta = 0;

        // Besluta vilka färdigheter som ska visas

        switch (karaktär.yrke)
        {
            // Professions not listed in this switch, as well as Trollkarl and Lärd Man, leave
            // every button hidden. Köpman may train one row, chosen among light weapons only.
            case "Köpman":
                maxVapen = 1;
                foreach (Färdighetsvärde f in färdigheter)
                {
                    if (f.tyngd == "Lätt")
                    {
                        f.sub.gameObject.SetActive(true);
                        f.add.gameObject.SetActive(true);
                    }
                }
            break;
            // Tjuv sees only the dagger row. Because 300 shares the widgets of 200, this also
            // exposes that twin. maxVapen is not assigned in this case.
            case "Tjuv":
                färdigheter.Find(x => x.index == 200).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 200).sub.gameObject.SetActive(true);
            break;
            case "Trollkarl":
                break;
            // Krigare sees every row and may train up to three of them.
            case "Krigare":
                maxVapen = 3;
                foreach (Färdighetsvärde f in färdigheter)
                {
                        f.sub.gameObject.SetActive(true);
                        f.add.gameObject.SetActive(true);
                }
            break;
            case "Lärd Man":
                break;
            // Jägare ignores maxVapen: add checks separate caps, so one bow and one other light
            // row can be trained.
            case "Jägare":
                maxAntalBågar = 1;
                maxAntalLätta = 1;
                foreach (Färdighetsvärde f in färdigheter)
                {
                    if (f.tyngd == "Lätt")
                    {
                        f.sub.gameObject.SetActive(true);
                        f.add.gameObject.SetActive(true);
                    }
                }
                // Longbow and composite bow are weighted "Tung", so the light filter above missed
                // them. They are shown here by index.
                färdigheter.Find(x => x.index == 602).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 602).sub.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 603).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 603).sub.gameObject.SetActive(true);
            break;
            // Stråtrövare and Pirat both get two trained rows, restricted to light weapons.
            case "Stråtrövare":
                maxVapen = 2;
                foreach (Färdighetsvärde f in färdigheter)
                {
                    if (f.tyngd == "Lätt")
                    {
                        f.sub.gameObject.SetActive(true);
                        f.add.gameObject.SetActive(true);
                    }
                }
                break;
            case "Pirat":
                maxVapen = 2;
                foreach (Färdighetsvärde f in färdigheter)
                {
                    if (f.tyngd == "Lätt")
                    {
                        f.sub.gameObject.SetActive(true);
                        f.add.gameObject.SetActive(true);
                    }
                }
                break;
            // Riddare has the same rules as Krigare: all rows are shown and three may be trained.
            case "Riddare":
                maxVapen = 3;
                foreach (Färdighetsvärde f in färdigheter)
                { 
                        f.sub.gameObject.SetActive(true);
                        f.add.gameObject.SetActive(true);
                }
                break;
            // Munk sees only the wooden staff row and its 306 twin, which shares the same buttons.
            case "Munk":
                färdigheter.Find(x => x.index == 206).add.gameObject.SetActive(true);
                färdigheter.Find(x => x.index == 206).sub.gameObject.SetActive(true);
            break;

        }
        // This strength filter runs last and overrides the switch. For example, a character with
        // STYGrupp 2 loses the Slagsvärd (3) and 2H-svärd (4) buttons even as Krigare.
        foreach (Färdighetsvärde f in färdigheter)
        {
            if (f.STYGrupp > karaktär.STYGrupp)
            {
                f.sub.gameObject.SetActive(false);
                f.add.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Plus-button handler. It raises a row one training level: untrained to trained, or trained to
    /// expert. It returns without any change when the relevant cap is already full.
    /// </summary>
    public void add(int index)
    {
        // FindIndex yields the first entry with this index. An index not in the list gives -1, and
        // the indexing below would then throw ArgumentOutOfRangeException.
        int i = färdigheter.FindIndex(x => x.index == index);
        string namn = Färdighetslista.lista.Find(x => x.index == index).namn;
        if (färdigheter[i].träning == 0)
        {
            // At most eight rows may be trained in total. This count lives on the shared
            // Färdighetspoäng, so it may also include points counted outside this screen.
            if (Färdighetspoäng.tränad == 8) return;

            if (karaktär.yrke == "Jägare")
            {
                // For Jägare, indices 600–603 (the four bows) count against the bow cap, and
                // everything else counts against the light cap.
                if (index >= 600 && index <= 603)
                {
                    if (antalBågar == maxAntalBågar) return;
                    antalBågar++;
                }
                else
                {
                    if (antalLätta == maxAntalLätta) return;
                    antalLätta++;
                }
            }
            else
            {
                if (antalVapen == maxVapen) return ;
                antalVapen++;
            }

            // Training can now be undone, so minus becomes usable.
            färdigheter[i].sub.interactable = true;

            Färdighetspoäng.tränad++;
            färdigheter[i].träning = 1;
            färdigheter[i].namnFält.text = "+ " + namn;
            // A trained chance is 20 plus twice SMI, passed through Utilities.round. For example,
            // SMI 12 gives 20 + 24 = 44%.
            färdigheter[i].chans = Utilities.round(20 + karaktär.SMI * 2);
            färdigheter[i].chansFält.text = färdigheter[i].chans.ToString() + "%";
        }
        else if (färdigheter[i].träning == 1)
        {
            // At most three rows may reach expert, again counted on the shared Färdighetspoäng.
            if (Färdighetspoäng.expert == 3)
            {
                return;
            }
            else
            {
                // Expert is the top level, so plus is disabled until sub steps the row back down.
                färdigheter[i].add.interactable = false;

                Färdighetspoäng.expert++;
                färdigheter[i].träning = 2;
                färdigheter[i].namnFält.text = "++" + namn;
                // The expert chance is 50 plus twice SMI. For example, SMI 12 gives 74%.
                färdigheter[i].chans = Utilities.round(50 + karaktär.SMI * 2);
                färdigheter[i].chansFält.text = färdigheter[i].chans.ToString() + "%";
            }
        }
    }
    /// <summary>
    /// Minus-button handler. It lowers a row one level and reverses exactly the counters that add
    /// charged for that step. It does nothing for an untrained row.
    /// </summary>
    public void sub(int index)
    {
        int i = färdigheter.FindIndex(x => x.index == index);
        string namn = Färdighetslista.lista.Find(x => x.index == index).namn;
        if (färdigheter[i].träning == 1)
        {
            // The same Jägare bow/light split as in add, so the counter that was raised is the one
            // that is lowered.
            if (karaktär.yrke == "Jägare")
            {
                if (index >= 600 && index <= 603)
                {
                    antalBågar--;
                }
                else
                {
                    antalLätta--;
                }
            }
            else
            {
                antalVapen--;
            }

            färdigheter[i].sub.interactable = false;

            Färdighetspoäng.tränad--;
            färdigheter[i].träning = 0;
            färdigheter[i].namnFält.text = "   " + namn;
            // An untrained row returns to its base chance, recomputed rather than cached, which
            // matches what initialiseraMenyer shows.
            färdigheter[i].chans = Färdighetslista.beräknaGrundchans(index, karaktär);
            färdigheter[i].chansFält.text = färdigheter[i].chans.ToString() + "%";
        }
        else if (färdigheter[i].träning == 2)
        {
            // Leaving expert re-enables plus. Minus stays enabled because the row is still
            // trained.
            färdigheter[i].add.interactable = true;

            Färdighetspoäng.expert--;
            färdigheter[i].träning = 1;
            färdigheter[i].namnFält.text = "+ " + namn;
            // The chance drops back to the trained formula, 20 plus twice SMI.
            färdigheter[i].chans = Utilities.round(20 + karaktär.SMI * 2);
            färdigheter[i].chansFält.text = färdigheter[i].chans.ToString() + "%";
        }
    }

    /// <summary>
    /// Commits the chosen chances to the Karaktär. It appends without clearing minaFärdigheter, so
    /// each call adds another full set of entries.
    /// </summary>
    public void sparaFärdighetsvärden()
    {
        foreach (Färdighetsvärde f in färdigheter)
        {
            // && binds tighter than ||, so the test reads as (200–299) or (400–499).
            if (f.index >= 200 && f.index <= 299 || 
                f.index >= 400 && f.index <= 499)
            {
                // Copies the chance to the twin entry 100 higher, for example 203 to 303, so both
                // saved entries carry the same value. Only the entries' fields change, not the
                // list, so the enumeration stays valid.
                färdigheter.Find(x => x.index == f.index + 100).chans = f.chans;
            }
        }

        foreach (Färdighetsvärde f in färdigheter)
        {
            // Every entry is saved, including untrained ones at their base chance and both members
            // of each twin pair.
            karaktär.minaFärdigheter.Add(new Karaktär.AktuellFärdighet(f.index, f.chans, false));
        }
    }
  
    /// <summary>
    /// State of one skill row: its index, current chance, training level, strength group and weight
    /// class, together with the widgets that display and change it.
    /// </summary>
    public class Färdighetsvärde
    {
        public int index;
        public int chans;
        /// <summary>
        /// 0 is untrained, 1 is trained (shown with "+ "), and 2 is expert (shown with "++"). add
        /// and sub move it one step at a time.
        /// </summary>
        public int träning;
        /// <summary>
        /// Strength group required for the row. initialiseraMenyer hides the row's buttons when
        /// this exceeds karaktär.STYGrupp.
        /// </summary>
        public int STYGrupp;
        /// <summary>
        /// Compared only against "Lätt" in initialiseraMenyer; any other value counts as not light.
        /// </summary>
        public string tyngd;
        public Text namnFält;
        public Text chansFält;
        public Button add;
        public Button sub;

        /// <summary>
        /// The parameters take the minus button before the plus button, and Start passes them in
        /// that order.
        /// </summary>
        public Färdighetsvärde(int pIndex, int pChans, int pTräning, int pSTYGrupp, string pTyngd, Text pNamnFält, Text pChansFält, Button pSub, Button pAdd)
        {
            index = pIndex;
            chans = pChans;
            träning = pTräning;
            STYGrupp = pSTYGrupp;
            tyngd = pTyngd;
            namnFält = pNamnFält;
            chansFält = pChansFält;
            add = pAdd;
            sub = pSub;

        }
    }

}
