/*
 * Keeps one static skill table shared by every Färdighetslista and computes a character's base
 * chance for a skill index. Start fills lista with Färdighet entries grouped in index blocks, and
 * beräknaGrundchans reads that table, so base chances can only be found after some instance's
 * Start has run. Before that, every index outside 700–799 yields 0. Otherwise the result comes
 * from the character attribute named by the entry's egenskap, rounded to a multiple of five by
 * Utilities.round, or is 0 when the entry has gc false.
 */
using System.Collections.Generic;
using UnityEngine;

public class Färdighetslista : MonoBehaviour
{

    public Färdighetslista() 
    {
        
    }

    /// <summary>
    /// Static, so all instances and the static beräknaGrundchans share this one list. Lookups go by
    /// Färdighet.index and not by list position, so the order of the Add calls does not change any
    /// result.
    /// </summary>
    public static List<Färdighet> lista = new List<Färdighet>(); //hanterar den kod som ligger utanför en metod

    // Use this for initialization
    void Start()
    {
        // Each Start call appends the whole table without clearing lista, so a second instance
        // adds a second copy of every entry. beräknaGrundchans stops at the first entry whose
        // index matches, so a copy gives the same answer as the original.
        lista.Add(new Färdighet(0, "Botanik", "INT", false));
        lista.Add(new Färdighet(1, "Desarmera/Gillra fällor", "SMI", false));
        lista.Add(new Färdighet(2, "Dyrka upp lås", "SMI", false));
        // Example: index 3 has gc true and egenskap INT, so with INT 13 beräknaGrundchans returns
        // round(13) = 15. Index 0 has gc false, so it returns 0 whatever INT is.
        lista.Add(new Färdighet(3, "Finna Dolda Ting", "INT", true));
        lista.Add(new Färdighet(4, "Främmande kulturer", "INT", false));
        lista.Add(new Färdighet(5, "Första hjälpen", "INT", true));
        lista.Add(new Färdighet(6, "Geografi", "INT", false));
        lista.Add(new Färdighet(7, "Gömma sig", "SMI", true));
        lista.Add(new Färdighet(8, "Hasardspel", "INT", true));
        lista.Add(new Färdighet(9, "Heraldik och Genealogi", "INT", false));
        lista.Add(new Färdighet(10, "Historia", "INT", false));
        lista.Add(new Färdighet(11, "Hoppa", "SMI", true));
        lista.Add(new Färdighet(12, "Klättra", "SMI", true));
        lista.Add(new Färdighet(13, "Köpslå", "KAR", true));
        lista.Add(new Färdighet(14, "Lyssna", "INT", true));
        lista.Add(new Färdighet(15, "Läsa och skriva", "INT", false));
        lista.Add(new Färdighet(16, "Sjökunnighet", "INT", true));
        lista.Add(new Färdighet(17, "Navigera", "INT", false));
        lista.Add(new Färdighet(18, "Rida", "SMI", true));
        lista.Add(new Färdighet(19, "Schack och Brädspel", "INT", false));
        lista.Add(new Färdighet(20, "Simma", "SMI", true));
        lista.Add(new Färdighet(21, "Sjunga & Spela", "KAR", true));
        lista.Add(new Färdighet(22, "Smyga", "SMI", true));
        lista.Add(new Färdighet(23, "Spåra", "INT", true));
        lista.Add(new Färdighet(24, "Stjäla föremål", "SMI", true));
        lista.Add(new Färdighet(25, "Upptäcka fara", "PSY", true));
        lista.Add(new Färdighet(26, "Värdesätta", "INT", true));
        lista.Add(new Färdighet(27, "Zoologi", "INT", false));
        lista.Add(new Färdighet(28, "Övertala", "KAR", false));

        // Språkliga färdigheter; samhällets språk och de fem stora raslig språken (index 100-199) //
        lista.Add(new Färdighet(100, "Människotal", "INT", false));
        // Every language entry has gc false, so each of them yields a base chance of 0.
        lista.Add(new Färdighet(101, "Alviska", "INT", false));
        lista.Add(new Färdighet(102, "Ankkväk", "INT", false));
        lista.Add(new Färdighet(103, "Dvärgiska", "INT", false));
        lista.Add(new Färdighet(104, "Halvmannatal", "INT", false));
        lista.Add(new Färdighet(105, "Drakoniska", "INT", false));
        lista.Add(new Färdighet(106, "Mörktunga", "INT", false));

        //Förkämpar (index 200-899) //
        // Nära strid skada, parad och vapen //
        lista.Add(new Färdighet(200, "Dolk", "SMI", true));
        lista.Add(new Färdighet(201, "Kortsvärd", "SMI", true));
        lista.Add(new Färdighet(202, "Bredsvärd", "SMI", true));
        lista.Add(new Färdighet(203, "Slagsvärd", "SMI", true));
        lista.Add(new Färdighet(204, "Tvåhandssvärd", "SMI", true));
        lista.Add(new Färdighet(205, "Kroksabel", "SMI", true));
        lista.Add(new Färdighet(206, "Trästav", "SMI", true));
        lista.Add(new Färdighet(207, "Handyxa", "SMI", true));
        lista.Add(new Färdighet(208, "Stridsyxa", "SMI", true));
        lista.Add(new Färdighet(209, "Tvåhansyxa", "SMI", true));
        lista.Add(new Färdighet(210, "Träklubba", "SMI", true));
        lista.Add(new Färdighet(211, "Stor Träklubba", "SMI", true));
        lista.Add(new Färdighet(212, "Stridsklubba", "SMI", true));
        lista.Add(new Färdighet(213, "Morgonstjärna", "SMI", true));
        lista.Add(new Färdighet(214, "Stridshammare", "SMI", true));
        lista.Add(new Färdighet(215, "Kort Spjut", "SMI", true));
        lista.Add(new Färdighet(216, "Långt Spjut", "SMI", true));
        lista.Add(new Färdighet(217, "Lans", "SMI", true));
        lista.Add(new Färdighet(218, "Stridsgissel", "SMI", true));
        lista.Add(new Färdighet(219, "Hillebard", "SMI", true));
        lista.Add(new Färdighet(220, "Pik", "SMI", true));
        lista.Add(new Färdighet(221, "Pålyxa", "SMI", true));
        // Närstrid anfall vapen //
        lista.Add(new Färdighet(300, "Dolk", "SMI", true));
        // This block repeats the names of the 200 block under its own indices. Entries are told
        // apart only by index, so a name appearing twice does not make the two entries
        // interchangeable.
        lista.Add(new Färdighet(301, "Kortsvärd", "SMI", true));
        lista.Add(new Färdighet(302, "Bredsvärd", "SMI", true));
        lista.Add(new Färdighet(303, "Slagsvärd", "SMI", true));
        lista.Add(new Färdighet(304, "Tvåhandssvärd", "SMI", true));
        lista.Add(new Färdighet(305, "Kroksabel", "SMI", true));
        lista.Add(new Färdighet(306, "Trästav", "SMI", true));
        lista.Add(new Färdighet(307, "Handyxa", "SMI", true));
        lista.Add(new Färdighet(308, "Stridsyxa", "SMI", true));
        lista.Add(new Färdighet(309, "Tvåhansyxa", "SMI", true));
        lista.Add(new Färdighet(310, "Träklubba", "SMI", true));
        lista.Add(new Färdighet(311, "Stor Träklubba", "SMI", true));
        lista.Add(new Färdighet(312, "Stridsklubba", "SMI", true));
        lista.Add(new Färdighet(313, "Morgonstjärna", "SMI", true));
        lista.Add(new Färdighet(314, "Stridshammare", "SMI", true));
        lista.Add(new Färdighet(315, "Kort Spjut", "SMI", true));
        lista.Add(new Färdighet(316, "Långt Spjut", "SMI", true));
        lista.Add(new Färdighet(317, "Lans", "SMI", true));
        lista.Add(new Färdighet(318, "Stridsgissel", "SMI", true));
        lista.Add(new Färdighet(319, "Hillebard", "SMI", true));
        lista.Add(new Färdighet(320, "Pik", "SMI", true));
        lista.Add(new Färdighet(321, "Pålyxa", "SMI", true));
        // Avstridsattackvapen //
        lista.Add(new Färdighet(400, "Kastspjut", "SMI", true));
        lista.Add(new Färdighet(401, "Kastkniv", "SMI", true));
        lista.Add(new Färdighet(402, "Kastyxa", "SMI", true));
        // Avstridsförsvarsvapen //
        lista.Add(new Färdighet(500, "Kastspjut", "SMI", true));
        // The 500 block reuses the three names of the 400 block. Both blocks are SMI with gc true,
        // so each entry resolves to round(SMI).
        lista.Add(new Färdighet(501, "Kastkniv", "SMI", true));
        lista.Add(new Färdighet(502, "Kastyxa", "SMI", true));
        // Avstridsbanvapen //
        lista.Add(new Färdighet(600, "Liten Båge", "SMI", true));
        lista.Add(new Färdighet(601, "Kort Båge", "SMI", true));
        lista.Add(new Färdighet(602, "Lång Båge", "SMI", true));
        lista.Add(new Färdighet(603, "Sammansatt Båge", "SMI", true));
        lista.Add(new Färdighet(604, "Slunga", "SMI", true));
        lista.Add(new Färdighet(605, "Lätt Armborst", "SMI", true));
        lista.Add(new Färdighet(606, "Tungt Armborst", "SMI", true));
        lista.Add(new Färdighet(607, "Arbalest", "SMI", true));
        // Obeväpnad attack //
        lista.Add(new Färdighet(700, "Knytnäve", "SMI", true));
        // This entry and index 700 above both fall in 700–799. For them beräknaGrundchans returns
        // round(STY + SMI) before lista is searched, so their gc and egenskap values are never
        // read there.
        lista.Add(new Färdighet(701, "Spark", "SMI", true));
        // Obeväpnad parad //
        lista.Add(new Färdighet(800, "Liten Sköld", "SMI", true));
        // The shield entries are SMI with gc true, so their base chance is round(SMI).
        lista.Add(new Färdighet(801, "Medelstor Sköld", "SMI", true));
        lista.Add(new Färdighet(802, "Stor Sköld", "SMI", true));

        //Magiker (index 1000-1399) //
        // Skyddande //
        lista.Add(new Färdighet(1000, "Avbild", "INT", false));
        // Every magic entry from 1000 upward has gc false, so each yields a base chance of 0.
        lista.Add(new Färdighet(1001, "Eld", "INT", false));
        lista.Add(new Färdighet(1002, "Frost", "INT", false));
        lista.Add(new Färdighet(1003, "Försegla", "INT", false));
        lista.Add(new Färdighet(1004, "Ljus", "INT", false));
        lista.Add(new Färdighet(1005, "Motståndskraft", "INT", false));
        lista.Add(new Färdighet(1006, "Mörker", "INT", false));
        lista.Add(new Färdighet(1007, "Stenvägg", "INT", false));
        // Anfallande //
        lista.Add(new Färdighet(1100, "Antimagi", "INT", false));
        lista.Add(new Färdighet(1101, "Blixt", "INT", false));
        lista.Add(new Färdighet(1102, "Energistråle", "INT", false));
        lista.Add(new Färdighet(1103, "Förbanna vapen", "INT", false));
        lista.Add(new Färdighet(1104, "Förtrolla vapen", "INT", false));
        lista.Add(new Färdighet(1105, "Lyft", "INT", false));
        lista.Add(new Färdighet(1106, "Minska", "INT", false));
        lista.Add(new Färdighet(1107, "Skingra", "INT", false));
        lista.Add(new Färdighet(1108, "Skydd", "INT", false));
        lista.Add(new Färdighet(1109, "Tankeöverföring", "INT", false));
        lista.Add(new Färdighet(1110, "Varseblivning", "INT", false));
        lista.Add(new Färdighet(1111, "Öka", "INT", false));
        lista.Add(new Färdighet(1112, "Öppna", "INT", false));
        // Vägledande //
        lista.Add(new Färdighet(1200, "Beskyddare", "INT", false));
        lista.Add(new Färdighet(1201, "Elementar/Luft", "INT", false));
        lista.Add(new Färdighet(1202, "Elementar/Eld", "INT", false));
        lista.Add(new Färdighet(1203, "Elementar/Jord", "INT", false));
        lista.Add(new Färdighet(1204, "Elementar/Vatten", "INT", false));
        lista.Add(new Färdighet(1205, "Osynlighet", "INT", false));
        lista.Add(new Färdighet(1206, "Syn", "INT", false));
        // Mäktig //
        lista.Add(new Färdighet(1300, "Förändra", "INT", false));
        lista.Add(new Färdighet(1301, "Hela", "INT", false));
        lista.Add(new Färdighet(1302, "Kontrollera person", "INT", false));
        lista.Add(new Färdighet(1303, "Teleportera", "INT", false));
    }

    /// <summary>
    /// Returns the base chance of skill index for karaktär. Indices 700–799 return round(STY + SMI)
    /// at once; for example, STY 12 and SMI 14 give round(26) = 25. Any other index is found by a
    /// linear search of lista. An unknown index, an entry with gc false, or an egenskap outside the
    /// seven handled names all return 0.
    /// </summary>
    public static int beräknaGrundchans(int index, Karaktär karaktär)
    {
        if ((index >= 700) && (index <= 799))
        {
            return Utilities.round(karaktär.STY + karaktär.SMI);
        }

        // This placeholder has gc false. If no entry matches, it stays in place and the check
        // below returns 0 instead of reading a missing entry.
        Färdighet fardighet = new Färdighet(999, string.Empty, string.Empty, false);

        foreach (Färdighet f in Färdighetslista.lista)
        {
            if (f.index == index)
            {
                fardighet = f;
                break;
            }
        }

        // gc false means the skill has no base chance, so the character's attributes are not used
        // at all.
        if (fardighet.gc == false)
        { 
            return 0; 
        }

        string egenskapsgrupp = fardighet.egenskap;

        // This is an exact, case-sensitive string match. The entries in lista use only INT, SMI,
        // KAR and PSY; the STY, FYS and STO cases serve any other entry that names them.
        switch (egenskapsgrupp)
        {
            case "STY": return Utilities.round(karaktär.STY);
            case "FYS": return Utilities.round(karaktär.FYS);
            case "STO": return Utilities.round(karaktär.STO);
            case "INT": return Utilities.round(karaktär.INT);
            case "PSY": return Utilities.round(karaktär.PSY);
            case "SMI": return Utilities.round(karaktär.SMI);
            case "KAR": return Utilities.round(karaktär.KAR);
        }

        // This is reached when gc is true but egenskap matches none of the seven cases.
        return 0;
    }
}
