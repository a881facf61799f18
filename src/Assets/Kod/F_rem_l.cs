using UnityEngine;

public class Föremål : MonoBehaviour {

	/// <summary>
	/// Base equipment type. Every subclass calls base(10, "", 0, 0, false) and then overwrites each
	/// field, so those base values never survive construction.
	/// </summary>
	public class Utrustning					// Generellt utrustningsobjekt
	{
		public int index;                   // Utrustningens indexnummer [global]
		public string namn;                 // Namn
        public float vikt;                  // Vikt
        public int pris;                    // Pris
        public bool trasig = false;         // Trasig/oanvändbar [False=helt; True=trasig]
        /// <summary>
        /// Each subclass declares its own typ field. This one is private, so code in each class
        /// reads only the field declared there.
        /// </summary>
        private string typ = "Utrustning";  // Instansvariabel för presentation av utrustningens idenitet; används i Inventory-detalj modifierad

		// Konstruktor
		public Utrustning(int pIndex = 10, string pNamn = "", float pVikt = 0, int pPris = 0, bool pTrasig = false) {
	    	index = pIndex;
	    	namn = pNamn;
	    	vikt = pVikt;
	    	pris = pPris;
	    	trasig = pTrasig;
		}
	}

	public class Fordon: Utrustning
	{
        private int färdighet;              // Index för färdigheten [999=ej relevant]
        private string typ = "Fordon";      // Instansvariabel för presentation av utrustningens idenitet; används i Inventory-detalj modifierad

        // Konstruktor
        public Fordon(int pIndex = 11, string pNamn = "", int pPris = 0, int pFärdighet = 99, float pVikt = 1000, bool pTrasig = false) : base(10, string.Empty, 0, 0, false) {
	    	index = pIndex;
	    	namn = pNamn;
	    	vikt = pVikt;
	    	pris = pPris;
	    	trasig = pTrasig;
			färdighet = pFärdighet;
		}
	}	

	public class Behållare: Utrustning
	{
        public float volym;                  // Volym som behållaren har (för att få plats med objekt i)
        private string typ = "Behållare";    // Instansvariabel för presentation av utrustningens idenitet; används i Inventory-detalj modifierad

        // Konstruktor
        public Behållare(int pIndex = 12, string pNamn = "", float pVikt = 0, int pPris = 0, float pVolym = 0, bool pTrasig = false) : base(10, string.Empty, 0, 0, false) {
	    	index = pIndex;
	    	namn = pNamn;
	    	vikt = pVikt;
	    	pris = pPris;
			volym = pVolym;
	    	trasig = pTrasig;
		}
	}	

	public class Kläder : Utrustning
	{
        private bool iklädd;                // Iklädd [True = plagget bärs]
        private string typ = "Kläder";      // Instansvariabel för presentation av utrustningens idenitet; används i Inventory-detalj modifierad

        // Konstruktor
        public Kläder(int pIndex = 13, string pNamn = "", float pVikt = 0, int pPris = 0, bool pIklädd = false, bool pTrasig = false) : base(10, string.Empty, 0, 0, false) {
	    	index = pIndex;
	    	namn = pNamn;
	    	vikt = pVikt;
	    	pris = pPris;
			iklädd = pIklädd;
	    	trasig = pTrasig;
		}
	}	

	public class Rustning : Utrustning
	{
        public int abs;                     // Rustningens absorbering [AB]
        public string typ = "Rustning";     // Instansvariabel för presentation av utrustningens idenitet; sätts persistent av konstruktorn

        // Konstruktor
        public Rustning(int pIndex = 14, string pNamn = "", float pVikt = 0, int pPris = 0, int pAbs = 1, bool pTrasig = false) : base(10, string.Empty, 0, 0, false) {
	    	index = pIndex;
	    	namn = pNamn;
	    	vikt = pVikt;
	    	pris = pPris;
			abs = pAbs;
	    	trasig = pTrasig;
		}
	}	

	public class Sköld: Utrustning
	{
        public int abs;                  // Skölderns absorbering [AB]
        public int STYGrupp;             // Krävande STY-värde
        public int parad;                // Index för paradfärdighet som   används    [999=ej relevant]
        public string typ = "Sköld";     // Instansvariabel för presentation av utrustningens idenitet; sätts persistent av konstruktorn

        // Konstruktor
        public Sköld(int pIndex = 15, string pNamn = "", float pVikt = 0, int pPris = 0, int pSTYGrupp = 1, int pAbs = 1, int pParad = 899, bool pTrasig = false) : base(10, string.Empty, 0, 0, false) {
	    	index = pIndex;
	    	namn = pNamn;
	    	vikt = pVikt;
	    	pris = pPris;
			STYGrupp = pSTYGrupp;
			abs = pAbs;
	    	trasig = pTrasig;
			parad = pParad;
		}
	}	

	/// <summary>
	/// Subclass constructors set typ to their own class name. The weight class passed as pTyp goes
	/// into tyngd instead.
	/// </summary>
	public abstract class Vapen: Utrustning
	{
        public int fattning;                   
        public Skada skada;     
        public int STYGrupp;
		public string typ;
		public string tyngd;				// Viktklass [Lätt/Tungt]
		
		/// <summary>
		/// Runs the base constructor with placeholder values that each subclass constructor then
		/// overwrites.
		/// </summary>
		protected Vapen(): base(10, string.Empty, 0, 0, false) {}
	}	

	public class Handvapen: Vapen
	{
	    public int BV;                  // Balansvärde
        public int anfall;              // Index för anfallsfärdighet som används     [999=ej relevant]
        public int parad;               // Index för paradfärdighet som   används     [999=ej relevant]

        // Konstruktor
		public Handvapen(int pIndex = 16, string pNamn = "", float pVikt = 0, int pPris = 0, int pFattning = 1, int pSTYGrupp = 1, int pBV = 1, 
        string pTyp = "Lätt", Skada pSkada = null, int pAnfall = 299, int pParad = 399, bool pTrasig = false) {
	    	index = pIndex;
	    	namn = pNamn;
	    	vikt = pVikt;
	    	pris = pPris;
	    	fattning = pFattning;
	    	STYGrupp = pSTYGrupp;
	    	BV = pBV;
	    	// pTyp lands in tyngd, not typ. typ is fixed to the class name below.
	    	tyngd = pTyp;
	    	trasig = pTrasig;
	    	// skada defaults to null when no Skada is passed.
	    	skada = pSkada;
			typ = "Handvapen";
			anfall = pAnfall;
			parad = pParad;
		}
	}
	public class Projektilvapen: Vapen
	{
	    public int räckvidd;            // Anfallsvapnets längsta möjliga utlösningsavstång i meter
        public int laddtid;             // Hur lång tid det tar att ladda vapnet [ST]
        public int anfall;              // Index för anfallsfärdighet som används     [999=ej relevant]

        // Konstruktor
        public Projektilvapen(int pIndex = 17, string pNamn = "", float pVikt = 0, int pPris = 0, int pSTYGrupp = 1, int pRäckvidd = 1, int pLaddtid = 1, 
        string pTyp = "Lätt", Skada pSkada = null, int pAnfall = 699, bool pTrasig = false) {
	    	index = pIndex;
	    	namn = pNamn;
	    	vikt = pVikt;
	    	pris = pPris;
	    	STYGrupp = pSTYGrupp;
	    	räckvidd = pRäckvidd;
	    	laddtid = pLaddtid;
	    	tyngd = pTyp;
	    	skada = pSkada;
	    	trasig = pTrasig;
			typ = "Projektilvapen";
			anfall = pAnfall;
		}
	}

	public class Kastvapen: Vapen
	{
	    public int BV;                  // Balansvärde
        public int räckvidd;            // Anfallsvapnets längsta möjliga utlösningsavstång i meter
        public int anfall;              // Index för anfallsfärdighet som används     [999=ej relevant]
        public int parad;               // Index för paradfärdighet som   används     [999=ej relevant]

        // Konstruktor
        public Kastvapen(int pIndex = 18, string pNamn = "", float pVikt = 0, int pPris = 0, int pSTYGrupp = 1, int pBV = 1, 
        string pTyp = "Lätt", Skada pSkada = null, int pAnfall = 499, int pParad = 599, bool pTrasig = false) {
	    	index = pIndex;
	    	namn = pNamn;
	    	vikt = pVikt;
	    	pris = pPris;
	    	STYGrupp = pSTYGrupp;
	    	BV = pBV;
	    	// Set to 1 here whatever is passed, because this constructor takes no range argument.
	    	räckvidd = 1;
	    	tyngd = pTyp;
	    	skada = pSkada;
	    	trasig = pTrasig;
			typ = "Kastvapen";
			anfall = pAnfall;
			parad = pParad;
		}
	}
}
