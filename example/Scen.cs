// Konsolvärden gör Unitys del för skripten, och inget mer: bygger scenen, anropar varje Start() en gång
// och för spelarens handlingar (en per rad) till menyernas publika metoder och fält.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The constructor builds and starts everything, so kör only sends commands to components whose
/// Start has already run; each type appears once in the two arrays, so a type name picks out one
/// component.
/// </summary>
public class Scen
{
    public readonly GameObject generellaKlasser = new GameObject();
    /// <summary>
    /// Data components come first, then the menus in array order; Start is called in this order, so
    /// every data component has started before the first menu does.
    /// </summary>
    private readonly List<Component> komponenter = new List<Component>();

    public Scen()
    {
        foreach (System.Type typ in new[] { typeof(Karaktär), typeof(Färdighetslista), typeof(Utrustningslista), typeof(Dice), typeof(Utilities) })
        {
            komponenter.Add(generellaKlasser.AddComponent(typ));
        }

        System.Type[] menyer = { typeof(Inställningar), typeof(VäljaRas), typeof(Grundegenskaper), typeof(Yrkesval), typeof(KöpaVanligaFärdigheter),
            typeof(KöpaVapenfärdigheter), typeof(KöpaBesvärjelser), typeof(KöpaUtrustning), typeof(Rollformulär) };
        foreach (System.Type typ in menyer)
        {
            Component meny = new GameObject().AddComponent(typ);
            foreach (FieldInfo fält in typ.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Text and any Selectable subtype get a new component on a GameObject of its own,
                // so hiding one button leaves the rest visible; fields of other types keep their
                // initial values.
                if (fält.FieldType == typeof(Text) || typeof(Selectable).IsAssignableFrom(fält.FieldType))
                {
                    fält.SetValue(meny, new GameObject().AddComponent(fält.FieldType));
                }
                else if (fält.FieldType == typeof(GameObject))
                {
                    // A GameObject field named generellaKlasser gets the shared object holding the
                    // five data components, so all menus reach the same instances.
                    GameObject objekt = fält.Name == "generellaKlasser" ? generellaKlasser : new GameObject();
                    if (fält.Name == "myntrassel") objekt.AddComponent(typeof(AudioSource));
                    fält.SetValue(meny, objekt);
                }
            }
            komponenter.Add(meny);
        }

        // Unity anropar varje komponents Start() en gång, innan första bildrutan
        foreach (Component komponent in komponenter)
        {
            // Non-public methods are included because scripts such as Utrustningslista declare
            // Start private; types without Start are skipped, and an exception inside a Start
            // leaves the constructor wrapped in TargetInvocationException.
            komponent.GetType().GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(komponent, null);
        }
    }

    public Component this[string namn]
    {
        get { return komponenter.Find(k => k.GetType().Name == namn); }
    }

    // Läser en handling per rad tills indata tar slut; en rad som inte går att utföra skrivs ut med varför
    public void kör(TextReader indata, TextWriter utdata)
    {
        string rad;
        while ((rad = indata.ReadLine()) != null)
        {
            rad = rad.Trim();
            if (rad.Length == 0) continue;
            try
            {
                utför(rad, utdata);
            }
            catch (TargetInvocationException fel)
            {
                // A method called through reflection has its exception wrapped, so the inner
                // message is printed; either way the loop goes on with the next line.
                utdata.WriteLine("Gick inte: " + rad + " (" + fel.InnerException.Message + ")");
            }
            catch (System.Exception fel)
            {
                utdata.WriteLine("Gick inte: " + rad + " (" + fel.Message + ")");
            }
        }
    }

    private void utför(string rad, TextWriter utdata)
    {
        if (rad.StartsWith("visa "))
        {
            visa(komponent(rad.Substring(5).Trim()), utdata);
            return;
        }

        // Only the first '=' splits the line: "Meny.fält = a=b" gives the target "Meny.fält" and
        // the value "a=b".
        int likhet = rad.IndexOf('=');
        string vänster = (likhet < 0 ? rad : rad.Substring(0, likhet)).Trim();
        // The first word is the target and the rest are arguments, so "KöpaUtrustning.sälj 3"
        // gives two words; a line beginning with '=' gives none, and delar[0] then throws, which
        // kör prints.
        string[] delar = vänster.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        int punkt = delar[0].IndexOf('.');
        if (punkt < 0) throw new System.Exception("skriv Komponent.metod, Komponent.fält = värde eller visa Komponent");
        Component mål = komponent(delar[0].Substring(0, punkt));
        string namn = delar[0].Substring(punkt + 1);

        if (likhet >= 0)
        {
            sätt(mål, namn, rad.Substring(likhet + 1).Trim());
            return;
        }

        // En knapp: den publika metoden, med sitt heltal där den tar ett
        MethodInfo metod = mål.GetType().GetMethod(namn);
        if (metod == null) throw new System.Exception(mål.GetType().Name + " har ingen publik metod " + namn);
        ParameterInfo[] parametrar = metod.GetParameters();
        if (parametrar.Length != delar.Length - 1) throw new System.Exception(namn + " tar " + parametrar.Length + " argument");
        // Only the first extra word is parsed, as an int, so just methods taking nothing or one
        // int can be pressed; a non-number makes int.Parse throw.
        object[] argument = parametrar.Length == 0 ? null : new object[] { int.Parse(delar[1]) };
        // The button is checked before Invoke, so a hidden or locked button stops the call before
        // the menu changes.
        kollaKnapp(mål, namn, argument == null ? 0 : (int)argument[0]);
        metod.Invoke(mål, argument);
    }

    // Som i Unity går en dold eller låst knapp inte att trycka på: knappen som skulle ha anropat metoden letas upp som skripten håller den
    private static void kollaKnapp(Component mål, string namn, int tal)
    {
        object knapp = null;
        if (namn == "add" || namn == "sub")
        {
            // Uses the list in formler when färdigheter is missing or null; the element whose
            // index equals the argument gives the button, and if several match the last one wins.
            foreach (object element in (IEnumerable)(fältvärde(mål, "färdigheter") ?? fältvärde(mål, "formler")))
                if ((int)fältvärde(element, "index") == tal) knapp = fältvärde(element, namn);
        }
        else if (namn == "addSpråk" || namn == "subSpråk")
        {
            IList språklista = (IList)fältvärde(mål, "språklista");
            // Here the argument is a list position: "subSpråk 2" reads field "sub" of
            // språklista[2], and an out-of-range position leaves knapp null.
            if (tal >= 0 && tal < språklista.Count) knapp = fältvärde(språklista[tal], namn.Substring(0, 3));
        }
        else if (mål is Yrkesval && namn.StartsWith("kolla")) knapp = fältvärde(mål, "b" + namn.Substring(5));
        else if (mål is KöpaUtrustning && namn == "sälj") knapp = fältvärde(mål, "knapp" + tal);
        else return;
        // Yrkesval's kollaX checks field bX and KöpaUtrustning's sälj 3 checks knapp3; any other
        // method has already returned unchecked.
        if (knapp == null) throw new System.Exception("ingen sådan knapp");
        if (!((Button)knapp).gameObject.activeSelf) throw new System.Exception("knappen är dold");
        if (!((Button)knapp).interactable) throw new System.Exception("knappen är låst");
    }

    private static object fältvärde(object objekt, string namn)
    {
        return objekt.GetType().GetField(namn)?.GetValue(objekt);
    }

    private Component komponent(string namn)
    {
        Component träff = this[namn];
        if (träff == null) throw new System.Exception("ingen komponent heter " + namn);
        return träff;
    }

    // En toggle på eller av, ett alternativ i en dropdown, eller ett värde som skrivs i ett publikt fält
    private static void sätt(Component mål, string namn, string värde)
    {
        FieldInfo fält = mål.GetType().GetField(namn);
        if (fält == null) throw new System.Exception(mål.GetType().Name + " har inget publikt fält " + namn);
        object nu = fält.GetValue(mål);
        if (nu is Selectable valbar && !valbar.interactable) throw new System.Exception(namn + " är låst");
        // A toggle takes only på or av, a dropdown stores the number with no range check here,
        // string fields take the trimmed rest of the line and int fields are parsed; other field
        // types are refused.
        if (nu is Toggle toggle)
        {
            if (värde != "på" && värde != "av") throw new System.Exception("en toggle är på eller av");
            toggle.isOn = värde == "på";
        }
        else if (nu is Dropdown dropdown) dropdown.value = int.Parse(värde);
        else if (fält.FieldType == typeof(string)) fält.SetValue(mål, värde);
        else if (fält.FieldType == typeof(int)) fält.SetValue(mål, int.Parse(värde));
        else throw new System.Exception(namn + " går inte att skriva i");
    }

    // Vad menyn visar: varje text, varje toggle på/av, varje aktiv knapp och om den går att trycka på
    private static void visa(Component meny, TextWriter utdata)
    {
        foreach (FieldInfo fält in meny.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object värde = fält.GetValue(meny);
            // Trailing newlines are cut and later lines indented, so "A\nB\n" prints "fält: A"
            // then "    B"; toggles are printed even when hidden, buttons only when active.
            if (värde is Text text && !string.IsNullOrEmpty(text.text))
                utdata.WriteLine(fält.Name + ": " + text.text.TrimEnd('\n').Replace("\n", "\n    "));
            else if (värde is Toggle toggle)
                utdata.WriteLine(fält.Name + ": " + (toggle.isOn ? "på" : "av") + (toggle.interactable ? "" : ", låst"));
            else if (värde is Button knapp && knapp.gameObject.activeSelf)
                utdata.WriteLine(fält.Name + ": knapp, " + (knapp.interactable ? "går att trycka" : "låst") + ", " + färg(knapp.image.color));
        }
    }

    private static string färg(Color färg)
    {
        // Exact comparison, so any other colour, such as grey, prints as vit.
        if (färg.Equals(Color.red)) return "röd";
        if (färg.Equals(Color.green)) return "grön";
        return "vit";
    }
}
