/*
 * Fills one shared, static catalogue of everything for sale, in a fixed order: general gear,
 * vehicles, containers, clothes, armour, shields, melee, missile and thrown weapons, 92 entries in
 * all. Each entry is built by a Föremål subtype and stored under the common type
 * Föremål.Utrustning, so code reading the list gets all groups together and tells them apart by
 * type or by index. The list is filled only in Start, so it stays empty until Start has run; Scen
 * calls it once while building the scene.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Start must run once per process: it appends to the static list without clearing it, so a second
/// call, or a second instance started in the same process, would add every entry again under the
/// same indexes.
/// </summary>
public class Utrustningslista : MonoBehaviour
{

    // Priserna är i kopparmynt (km)
    public static List<Föremål.Utrustning> utrustning = new List<Föremål.Utrustning>();

    // Use this for initialization
    void Start()
    {
        // Utrustning (index 101-109, 1010-) //
        utrustning.Add(new Föremål.Utrustning(101, "Rep, 10 m", 1, 30));
        // Each index is a group prefix followed by a running number written out in digits, not
        // added: prefix 10 with item 2 gives 102.
        utrustning.Add(new Föremål.Utrustning(102, "Lykta", 1, 50));
        utrustning.Add(new Föremål.Utrustning(103, "Lampolja", 0.5f, 5));
        utrustning.Add(new Föremål.Utrustning(104, "Elddon", 0.1f, 10));
        utrustning.Add(new Föremål.Utrustning(105, "Filt", 1, 20));
        utrustning.Add(new Föremål.Utrustning(106, "Sovfäll", 2, 40));
        utrustning.Add(new Föremål.Utrustning(107, "Tält", 4, 150));
        utrustning.Add(new Föremål.Utrustning(108, "Kokkärl", 1, 25));
        utrustning.Add(new Föremål.Utrustning(109, "Fältflaska", 0.5f, 10));
        // After item 9 the running number gains a digit, so prefix 10 with item 10 gives 1010, not
        // 110; numerically 1010 to 1032 lie far above 109 and outside 101–109, so a group is
        // recognised by its prefix, not by a numeric range.
        utrustning.Add(new Föremål.Utrustning(1010, "Dagsranson", 0.5f, 5));
        utrustning.Add(new Föremål.Utrustning(1011, "Järnranson, en vecka", 3, 50));
        utrustning.Add(new Föremål.Utrustning(1012, "Kniv", 0.2f, 15));
        utrustning.Add(new Föremål.Utrustning(1013, "Spade", 2, 30));
        utrustning.Add(new Föremål.Utrustning(1014, "Hacka", 2, 40));
        utrustning.Add(new Föremål.Utrustning(1015, "Hammare", 1, 20));
        utrustning.Add(new Föremål.Utrustning(1016, "Kofot", 1.5f, 30));
        utrustning.Add(new Föremål.Utrustning(1017, "Dyrkar", 0.1f, 200));
        utrustning.Add(new Föremål.Utrustning(1018, "Änterhake", 1, 60));
        utrustning.Add(new Föremål.Utrustning(1019, "Kedja, 2 m", 2, 80));
        utrustning.Add(new Föremål.Utrustning(1020, "Fackla", 0.5f, 2));          // säljs 3 åt gången
        utrustning.Add(new Föremål.Utrustning(1021, "Spegel", 0.2f, 100));
        utrustning.Add(new Föremål.Utrustning(1022, "Krita", 0, 1));
        utrustning.Add(new Föremål.Utrustning(1023, "Järnspik", 0, 1));           // säljs 10 åt gången
        utrustning.Add(new Föremål.Utrustning(1024, "Pergament", 0, 10));
        utrustning.Add(new Föremål.Utrustning(1025, "Bläck och penna", 0.1f, 40));
        utrustning.Add(new Föremål.Utrustning(1026, "Bok", 1, 300));
        utrustning.Add(new Föremål.Utrustning(1027, "Fiskedon", 0.2f, 15));
        utrustning.Add(new Föremål.Utrustning(1028, "Såpa", 0.1f, 3));
        utrustning.Add(new Föremål.Utrustning(1029, "Läkeörter", 0.1f, 50));
        utrustning.Add(new Föremål.Utrustning(1030, "Förband", 0.1f, 10));
        utrustning.Add(new Föremål.Utrustning(1031, "Pil", 0.05f, 2));            // säljs 20 åt gången
        utrustning.Add(new Föremål.Utrustning(1032, "Armborstlod", 0.05f, 3));    // säljs 20 åt gången

        // Fordon (index 111-119), räknas inte in i den burna vikten //
        utrustning.Add(new Föremål.Fordon(111, "Åsna", 300, 18));
        // Fordon, like every other subtype below, goes into the same list typed
        // Föremål.Utrustning, which compiles only because each derives from it.
        utrustning.Add(new Föremål.Fordon(112, "Mulåsna", 400, 18));
        utrustning.Add(new Föremål.Fordon(113, "Ponny", 600, 18));
        utrustning.Add(new Föremål.Fordon(114, "Ridhäst", 1000, 18));
        utrustning.Add(new Föremål.Fordon(115, "Stridshäst", 5000, 18));
        utrustning.Add(new Föremål.Fordon(116, "Kärra", 200, 999));
        utrustning.Add(new Föremål.Fordon(117, "Vagn", 800, 999));
        utrustning.Add(new Föremål.Fordon(118, "Roddbåt", 500, 16));
        utrustning.Add(new Föremål.Fordon(119, "Släde", 150, 999));

        // Behållare (index 121-) //
        utrustning.Add(new Föremål.Behållare(121, "Ryggsäck", 1, 20, 20));
        utrustning.Add(new Föremål.Behållare(122, "Säck", 0.5f, 5, 30));
        utrustning.Add(new Föremål.Behållare(123, "Vattenskinn", 0.5f, 10, 2));
        utrustning.Add(new Föremål.Behållare(124, "Bältesväska", 0.2f, 8, 2));

        // Kläder (index 131-) //
        utrustning.Add(new Föremål.Kläder(131, "Vanliga kläder", 1, 20));
        utrustning.Add(new Föremål.Kläder(132, "Fina kläder", 1, 200));
        utrustning.Add(new Föremål.Kläder(133, "Mantel", 1, 30));
        utrustning.Add(new Föremål.Kläder(134, "Stövlar", 1, 40));

        // Rustningar (index 141-147) //
        utrustning.Add(new Föremål.Rustning(141, "Vadderad rustning", 2, 100, 1));
        // The last argument climbs by one with the index, from 1 for 141 up to 7 for 147.
        utrustning.Add(new Föremål.Rustning(142, "Läderrustning", 3, 200, 2));
        utrustning.Add(new Föremål.Rustning(143, "Nitläder", 4, 400, 3));
        utrustning.Add(new Föremål.Rustning(144, "Ringbrynja", 6, 1000, 4));
        utrustning.Add(new Föremål.Rustning(145, "Fjällpansar", 7, 1500, 5));
        utrustning.Add(new Föremål.Rustning(146, "Plåtbrynja", 8, 2500, 6));
        utrustning.Add(new Föremål.Rustning(147, "Plåtrustning", 10, 5000, 7));

        // Sköldar (index 151-153), parad 800-802 //
        utrustning.Add(new Föremål.Sköld(151, "Liten sköld", 1, 50, 1, 2, 800));
        // The last argument is the parry number from the group comment, 800 plus the position in
        // the group: 151 gets 800 and 153 gets 802.
        utrustning.Add(new Föremål.Sköld(152, "Medelstor sköld", 2, 100, 2, 3, 801));
        utrustning.Add(new Föremål.Sköld(153, "Stor sköld", 3, 200, 3, 4, 802));

        // Handvapen (index 161-169, 1610-1622), ett för varje närstridsfärdighet 200-221; parad 300-321 //
        utrustning.Add(new Föremål.Handvapen(161, "Dolk", 0.5f, 30, 1, 1, 1, "Lätt", new Skada("1T4+1", 1, 4, 1), 200, 300));
        // The last two arguments are the melee skill and its parry, 200 and 300 plus the position
        // in the group: Dolk, the first, has 200 and 300.
        utrustning.Add(new Föremål.Handvapen(162, "Kortsvärd", 1, 120, 1, 1, 2, "Lätt", new Skada("1T6+1", 1, 6, 1), 201, 301));
        utrustning.Add(new Föremål.Handvapen(163, "Bredsvärd", 1.5f, 250, 1, 2, 2, "Tungt", new Skada("1T8+1", 1, 8, 1), 202, 302));
        utrustning.Add(new Föremål.Handvapen(164, "Slagsvärd", 2, 400, 1, 3, 3, "Tungt", new Skada("2T6", 2, 6, 0), 203, 303));
        utrustning.Add(new Föremål.Handvapen(165, "Tvåhandssvärd", 3, 600, 2, 4, 4, "Tungt", new Skada("2T8", 2, 8, 0), 204, 304));
        utrustning.Add(new Föremål.Handvapen(166, "Kroksabel", 1.5f, 300, 1, 3, 2, "Tungt", new Skada("1T8+2", 1, 8, 2), 205, 305));
        utrustning.Add(new Föremål.Handvapen(167, "Trästav", 1.5f, 5, 2, 1, 1, "Lätt", new Skada("1T6", 1, 6, 0), 206, 306));
        utrustning.Add(new Föremål.Handvapen(168, "Handyxa", 1, 60, 1, 2, 2, "Lätt", new Skada("1T6+1", 1, 6, 1), 207, 307));
        utrustning.Add(new Föremål.Handvapen(169, "Stridsyxa", 2, 200, 1, 4, 3, "Tungt", new Skada("2T6", 2, 6, 0), 208, 308));
        // The index jumps from 169 to 1610, but skill and parry keep counting by position: the
        // tenth weapon has 209 and 309, and the last, Pålyxa, has 221 and 321, so a new weapon
        // takes the next free pair in both ranges.
        utrustning.Add(new Föremål.Handvapen(1610, "Tvåhandsyxa", 3, 350, 2, 4, 4, "Tungt", new Skada("2T8", 2, 8, 0), 209, 309));
        utrustning.Add(new Föremål.Handvapen(1611, "Träklubba", 1, 5, 1, 1, 1, "Lätt", new Skada("1T6", 1, 6, 0), 210, 310));
        utrustning.Add(new Föremål.Handvapen(1612, "Stor träklubba", 2.5f, 15, 2, 3, 3, "Tungt", new Skada("2T6", 2, 6, 0), 211, 311));
        utrustning.Add(new Föremål.Handvapen(1613, "Stridsklubba", 1.5f, 80, 1, 2, 2, "Tungt", new Skada("1T8", 1, 8, 0), 212, 312));
        utrustning.Add(new Föremål.Handvapen(1614, "Morgonstjärna", 2, 250, 1, 4, 3, "Tungt", new Skada("2T6+1", 2, 6, 1), 213, 313));
        utrustning.Add(new Föremål.Handvapen(1615, "Stridshammare", 1.5f, 150, 1, 2, 2, "Tungt", new Skada("1T10", 1, 10, 0), 214, 314));
        // Each Skada gets its text and three numbers that repeat it: the count before T, the
        // number after T and the bonus after +, 0 when there is none, so "1T6+1" comes with 1, 6,
        // 1 and "2T8" with 2, 8, 0; every entry here keeps the two in agreement, so change them
        // together.
        utrustning.Add(new Föremål.Handvapen(1616, "Kort spjut", 1, 40, 1, 1, 2, "Lätt", new Skada("1T6+1", 1, 6, 1), 215, 315));
        utrustning.Add(new Föremål.Handvapen(1617, "Långt spjut", 2, 60, 2, 2, 3, "Lätt", new Skada("1T8+1", 1, 8, 1), 216, 316));
        utrustning.Add(new Föremål.Handvapen(1618, "Lans", 3, 150, 1, 3, 3, "Tungt", new Skada("1T10+1", 1, 10, 1), 217, 317));
        utrustning.Add(new Föremål.Handvapen(1619, "Stridsgissel", 2, 200, 1, 3, 3, "Tungt", new Skada("2T6", 2, 6, 0), 218, 318));
        utrustning.Add(new Föremål.Handvapen(1620, "Hillebard", 3, 300, 2, 2, 4, "Tungt", new Skada("2T6+1", 2, 6, 1), 219, 319));
        utrustning.Add(new Föremål.Handvapen(1621, "Pik", 3, 120, 2, 2, 4, "Tungt", new Skada("1T10", 1, 10, 0), 220, 320));
        utrustning.Add(new Föremål.Handvapen(1622, "Pålyxa", 3.5f, 350, 2, 4, 4, "Tungt", new Skada("2T8", 2, 8, 0), 221, 321));

        // Projektilvapen (index 171-178), färdighet 600-607 //
        utrustning.Add(new Föremål.Projektilvapen(171, "Liten båge", 0.5f, 100, 1, 50, 1, "Lätt", new Skada("1T6", 1, 6, 0), 600));
        // The last argument is the missile skill, 600 plus the position in the group: Liten båge,
        // index 171, has 600 and Arbalest, index 178, has 607.
        utrustning.Add(new Föremål.Projektilvapen(172, "Kort båge", 1, 200, 2, 80, 1, "Lätt", new Skada("1T8", 1, 8, 0), 601));
        utrustning.Add(new Föremål.Projektilvapen(173, "Lång båge", 1.5f, 400, 3, 120, 1, "Tung", new Skada("1T10", 1, 10, 0), 602));
        utrustning.Add(new Föremål.Projektilvapen(174, "Sammansatt båge", 1.5f, 800, 3, 150, 1, "Tung", new Skada("1T10+1", 1, 10, 1), 603));
        utrustning.Add(new Föremål.Projektilvapen(175, "Slunga", 0.2f, 5, 1, 40, 1, "Lätt", new Skada("1T4", 1, 4, 0), 604));
        utrustning.Add(new Föremål.Projektilvapen(176, "Lätt armborst", 2, 300, 2, 100, 2, "Lätt", new Skada("1T8+1", 1, 8, 1), 605));
        utrustning.Add(new Föremål.Projektilvapen(177, "Tungt armborst", 3, 500, 2, 150, 3, "Tungt", new Skada("1T10+2", 1, 10, 2), 606));
        utrustning.Add(new Föremål.Projektilvapen(178, "Arbalest", 5, 800, 3, 200, 4, "Tungt", new Skada("2T8", 2, 8, 0), 607));

        // Kastvapen (index 181-183), anfall 400-402 och parad 500-502 //
        utrustning.Add(new Föremål.Kastvapen(181, "Kastspjut", 1, 30, 1, 2, "Lätt", new Skada("1T6+1", 1, 6, 1), 400, 500));
        // Thrown weapons carry an attack number from 400 and a parry number from 500 in step:
        // Kastkniv, the second, has 401 and 501.
        utrustning.Add(new Föremål.Kastvapen(182, "Kastkniv", 0.2f, 25, 1, 1, "Lätt", new Skada("1T4", 1, 4, 0), 401, 501));
        utrustning.Add(new Föremål.Kastvapen(183, "Kastyxa", 0.5f, 50, 2, 2, "Lätt", new Skada("1T6", 1, 6, 0), 402, 502));
    }
}
