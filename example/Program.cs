// Startar karaktärsgeneratorn i konsolen: Unitys del görs av Scen, spelarens handlingar läses från standard in
public class Program
{
    public static void Main()
    {
        new Scen().kör(System.Console.In, System.Console.Out);
    }
}
