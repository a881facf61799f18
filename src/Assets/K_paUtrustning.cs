/*
 * Runs an equipment shop screen. It buys items listed in Utrustningslista.utrustning into the
 * character's karaktär.utrustning list and sells them back, keeping the coin counts gm, sm and km
 * on the Karaktär component. After each change it redraws 25 inventory slots. Start must run first
 * to fill the slot arrays and fetch Karaktär; initialiseraMenyer, Köp and sälj each end by calling
 * uppdateraMinUtrustning. Prices count in copper, with 10 copper per silver and 100 per gold.
 */
using UnityEngine;
using UnityEngine.UI;


public class KöpaUtrustning : MonoBehaviour {

  public Text namn0, antal0, namn1, antal1, namn2, antal2, namn3, antal3, namn4, antal4, namn5, antal5, namn6, antal6, namn7, antal7, namn8, antal8, namn9, antal9, namn10, antal10, namn11, antal11, namn12, antal12, namn13, antal13, namn14, antal14, namn15, antal15, namn16, antal16, namn17, antal17, namn18, antal18, namn19, antal19, namn20, antal20, namn21, antal21, namn22, antal22, namn23, antal23, namn24, antal24 ;
  public Button knapp0, knapp1, knapp2, knapp3, knapp4, knapp5, knapp6, knapp7, knapp8, knapp9, knapp10, knapp11, knapp12, knapp13, knapp14, knapp15, knapp16, knapp17, knapp18, knapp19, knapp20, knapp21, knapp22, knapp23, knapp24;
  public Text textGm, textSm, textKm;
  /// <summary>
  /// Coin values copied from karaktär in initialiseraMenyer; the buying and selling code reads and
  /// writes karaktär's fields instead of these.
  /// </summary>
  public static int Guld, Silver, Koppar;
  public GameObject myntrassel;
  public GameObject generellaKlasser;

  private Karaktär karaktär;
  /// <summary>
  /// Start fills slot i of these arrays from the fields numbered i, so slot i shows entry i of
  /// karaktär.utrustning.
  /// </summary>
  private Text[] textAntal = new Text[25];
  private Text[] textNamn = new Text[25];
  private Button[] knapp = new Button[25];

  void Start()
  {
    karaktär = generellaKlasser.GetComponent<Karaktär>();
    textAntal[0] = antal0;
    textAntal[1] = antal1;
    textAntal[2] = antal2;
    textAntal[3] = antal3;
    textAntal[4] = antal4;
    textAntal[5] = antal5;
    textAntal[6] = antal6;
    textAntal[7] = antal7;
    textAntal[8] = antal8;
    textAntal[9] = antal9;
    textAntal[10] = antal10;
    textAntal[11] = antal11;
    textAntal[12] = antal12;
    textAntal[13] = antal13;
    textAntal[14] = antal14;
    textAntal[15] = antal15;
    textAntal[16] = antal16;
    textAntal[17] = antal17;
    textAntal[18] = antal18;
    textAntal[19] = antal19;
    textAntal[20] = antal20;
    textAntal[21] = antal21;
    textAntal[22] = antal22;
    textAntal[23] = antal23;
    textAntal[24] = antal24;

    textNamn[0] = namn0;
    textNamn[1] = namn1;
    textNamn[2] = namn2;
    textNamn[3] = namn3;
    textNamn[4] = namn4;
    textNamn[5] = namn5;
    textNamn[6] = namn6;
    textNamn[7] = namn7;
    textNamn[8] = namn8;
    textNamn[9] = namn9;
    textNamn[10] = namn10;
    textNamn[11] = namn11;
    textNamn[12] = namn12;
    textNamn[13] = namn13;
    textNamn[14] = namn14;
    textNamn[15] = namn15;
    textNamn[16] = namn16;
    textNamn[17] = namn17;
    textNamn[18] = namn18;
    textNamn[19] = namn19;
    textNamn[20] = namn20;
    textNamn[21] = namn21;
    textNamn[22] = namn22;
    textNamn[23] = namn23;
    textNamn[24] = namn24;

    knapp[0] = knapp0;
    knapp[1] = knapp1;
    knapp[2] = knapp2;
    knapp[3] = knapp3;
    knapp[4] = knapp4;
    knapp[5] = knapp5;
    knapp[6] = knapp6;
    knapp[7] = knapp7;
    knapp[8] = knapp8;
    knapp[9] = knapp9;
    knapp[10] = knapp10;
    knapp[11] = knapp11;
    knapp[12] = knapp12;
    knapp[13] = knapp13;
    knapp[14] = knapp14;
    knapp[15] = knapp15;
    knapp[16] = knapp16;
    knapp[17] = knapp17;
    knapp[18] = knapp18;
    knapp[19] = knapp19;
    knapp[20] = knapp20;
    knapp[21] = knapp21;
    knapp[22] = knapp22;
    knapp[23] = knapp23;
    knapp[24] = knapp24;
  }

  public void initialiseraMenyer()
  {
    Guld = karaktär.gm;
    Silver = karaktär.sm;
    Koppar = karaktär.km;
    
    uppdateraMinUtrustning();
  }

  public void Köp(int index)
  {   
    // Placeholder kept only if no catalogue entry has this index.
    var föremål = new Föremål.Utrustning(10, string.Empty, 0f, 0, false);

    foreach (var f1 in Utrustningslista.utrustning)
    {
      if(f1.index == index)
      {
        föremål = f1;
        break;
      }
    }

    int antal;

    // Units bought per click; for example index 1023 adds 10 units for ten times the unit price.
    switch(index)
    {
      case 1020: antal = 3;
        break;
      case 1023: antal = 10;
        break;
      case 1031: antal = 20;
        break;
      case 1032: antal = 20;
        break;
      default: antal = 1;
        break;  
    }

    // Whole purse in copper; for example 2 gm, 3 sm and 4 km give 234.
    int kvarKm = karaktär.km + (10 * karaktär.sm) + (100 * karaktär.gm);
    int produktPris = (antal*föremål.pris);

    // An unaffordable purchase returns here, before coins or inventory change.
    if(produktPris <= kvarKm)
    {
      betala(produktPris);
      myntrassel.GetComponent<AudioSource>().Play();
    }
    else
      return;

    bool finnsRedan = false;

    // An owned item gets the new units added to its stack; otherwise a new entry is appended.
    foreach (var item in karaktär.utrustning)
    {
      if(item.index == index)
      {
        finnsRedan = true;
        item.antal += antal;
      }
    }
    if(!finnsRedan)
    {
      karaktär.utrustning.Add(new Karaktär.Föremål(index,antal));
    }

    uppdateraMinUtrustning();
  }

  /// <summary>
  /// Takes copper first, then breaks gold into silver until silver covers the rest, pays whole
  /// silver, and breaks one more silver for change. Example: gm 1, sm 0, km 3, pris 57 leaves 54
  /// after copper; one gold becomes 10 sm; 5 sm pay 50; the last 4 take one silver and return 6 km,
  /// ending at gm 0, sm 4, km 6.
  /// </summary>
  private void betala(int pris)
  {
    if(karaktär.km >= pris)
    {
      karaktär.km -= pris;
    }
    else
    {
      pris -= karaktär.km;
      karaktär.km = 0;
      while(karaktär.sm*10 < pris)
      {
        karaktär.gm--;
        karaktär.sm += 10;
      }
      karaktär.sm -= pris / 10;
      pris = pris % 10;
      if(pris > 0)
      {
        karaktär.sm--;
        karaktär.km += 10 - pris;
      }
    }
  }

  public void sälj(int platsIndex)
  {
    int pris = 0;
    // pris stays 0 if the catalogue has no matching index.
    foreach (var f1 in Utrustningslista.utrustning)
    {
      if(f1.index == karaktär.utrustning[platsIndex].index)
      {
        pris = f1.pris;
        break;
      }
    }

    // An emptied stack is removed, shifting later slots down by one.
    karaktär.utrustning[platsIndex].antal--;
    if(karaktär.utrustning[platsIndex].antal == 0)
      karaktär.utrustning.RemoveAt(platsIndex);

    // The refund is split into new coins added to the purse; for example 257 gives 2 gm, 5 sm and
    // 7 km.
    int vGuld = pris / 100;
    pris -= (vGuld*100);
    int vSilver = pris / 10;
    int vKoppar = pris % 10;

    karaktär.gm += vGuld;
    karaktär.sm += vSilver;
    karaktär.km += vKoppar;

    uppdateraMinUtrustning();
  }
 
  /// <summary>
  /// Fills and enables one slot per inventory entry in list order, then clears and disables the
  /// rest up to slot 25.
  /// </summary>
  public void uppdateraMinUtrustning()
  {
    int index = 0;
    foreach (var item in karaktär.utrustning)
    {
      knapp[index].interactable = true;
      textAntal[index].text = item.antal.ToString();
      textNamn[index].text = Utrustningslista.utrustning.Find(u => u.index == item.index).namn;
      index++;
    }
    for (int i = index; i < 25; i++)
    {
      knapp[i].interactable = false;
      textAntal[i].text = string.Empty;
      textNamn[i].text = string.Empty;
    }

    textGm.text = karaktär.gm.ToString();
    textSm.text = karaktär.sm.ToString();
    textKm.text = karaktär.km.ToString();
  }
}
