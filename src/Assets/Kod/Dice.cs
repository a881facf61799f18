using UnityEngine;

public class Dice : MonoBehaviour
{
    // Use this for initialization
    //Denna används för att generera slumptal
    void Start()
    {
        //Vi sätter ett random värde för vårt random tal så att ett tal genereas en gång första gången panelen startar
        Random.seed = System.Environment.TickCount;

        //annars kommer vi ej att få något random med tal med hjälp av metoden nedan som säger tärningamll vilket tal den ska ge
    }

    /// <summary>
    /// Unity's integer Random.Range leaves out its upper bound, so Random.Range(1, 2 + 1) gives 1
    /// or 2. The same applies to every dN below. Each method sums `number` rolls and then adds mod,
    /// so a number of 0 or less returns just mod. Example: d6(2, 1) gives 3 to 13.
    /// </summary>
    public static int d2(int number, int mod)
    {
        int value = 0;
        for (int i = 1; i <= number; i++)
        {
            value += Random.Range(1, 2 + 1);
        }
        value += mod;
        return value;
    }

    public static int d3(int number, int mod = 0)
    {
        int value = 0;
        for (int i = 1; i <= number; i++)
        {
            value += Random.Range(1, 3 + 1);
        }
        value += mod;
        return value;
    }

    public static int d4(int number, int mod)
    {
        int value = 0;
        for (int i = 1; i <= number; i++)
        {
            value += Random.Range(1, 4 + 1);
        }
        value += mod;
        return value;
    }

    public static int d6(int number, int mod)
    {
        int value = 0;
        for (int i = 1; i <= number; i++)
        {
            value += Random.Range(1, 6 + 1);
        }
        value += mod;
        return value;
    }

    public static int d8(int number, int mod)
    {
        int value = 0;
        for (int i = 1; i <= number; i++)
        {
            value += Random.Range(1, 8 + 1);
        }
        value += mod;
        return value;
    }

    public static int d10(int number, int mod)
    {
        int value = 0;
        for (int i = 1; i <= number; i++)
        {
            value += Random.Range(1, 10 + 1);
        }
        value += mod;
        return value;
    }
    public static int d12(int number, int mod)
    {
        int value = 0;
        for (int i = 1; i <= number; i++)
        {
            value += Random.Range(1, 12 + 1);
        }
        value += mod;
        return value;
    }

    public static int d20(int number, int mod)
    {
        int value = 0;
        for (int i = 1; i <= number; i++)
        {
            value += Random.Range(1, 20 + 1);
        }
        value += mod;
        return value;
    }

    public static int d100(int number, int mod = 0)
    {
        int value = 0;
        for (int i = 1; i <= number; i++)
        {
            value += Random.Range(1, 100 + 1);
        }
        value += mod;
        return value;
    }

    /// <summary>
    /// Rolls n dice of size d plus m, x times in all, and keeps the highest total. For a d not in
    /// the switch, best stays 0, so the result is 0 whenever x is 1 or more.
    /// </summary>
    public static int bestOf(int x, int n, int d, int m)   // Behålla bästa värde av ett antal slag med valfri dobbelsten
    {
        // Start value below any real roll, so the first roll always wins. It is returned unchanged
        // when x is 0 or less.
        int result = -9999;
        int best = 0;
        for (int i = 1; i <= x; i++)
        {
            switch (d)
            {
                case 2: best = d2(n, m); break;
                case 3: best = d3(n, m); break;
                case 4: best = d4(n, m); break;
                case 6: best = d6(n, m); break;
                case 8: best = d8(n, m); break;
                case 10: best = d10(n, m); break;
                case 12: best = d12(n, m); break;
                case 20: best = d20(n, m); break;
                case 100: best = d100(n, m); break;
                default: break;
            }
            if (best > result) result = best;
        }
        return result;
    }

}
