// Ersättare för Unity-motorn (UnityEngine): bara de delar som skripten och konsolvärden anropar.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        private readonly List<Component> komponenter = new List<Component>();

        /// <summary>
        /// A public field in this stub, so anything can write it; in Unity activeSelf is a
        /// read-only property changed only through SetActive.
        /// </summary>
        public bool activeSelf = true;

        // Konsolvärden sätter komponenterna på objekten, som Unity gör när scenen laddas
        public Component AddComponent(System.Type typ)
        {
            // Only creates and attaches the component; Unity's AddComponent also runs Awake on it
            // at once, which this stub never calls.
            Component komponent = (Component)System.Activator.CreateInstance(typ);
            komponent.gameObject = this;
            komponenter.Add(komponent);
            return komponent;
        }

        public T GetComponent<T>()
        {
            foreach (Component komponent in komponenter)
            {
                if (komponent is T träff) return träff;
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public static class Random
    {
        private static System.Random slump = new System.Random();

        public static int seed
        {
            set { slump = new System.Random(value); }
        }

        // Som i Unity: max ingår inte
        public static int Range(int min, int max)
        {
            return slump.Next(min, max);
        }
    }

    // Sparar värdena i en liten fil i arbetskatalogen, så att de läses in igen vid nästa start
    public static class PlayerPrefs
    {
        private const string fil = "PlayerPrefs.txt";

        private static Dictionary<string, int> läs()
        {
            var värden = new Dictionary<string, int>();
            if (System.IO.File.Exists(fil))
            {
                foreach (string rad in System.IO.File.ReadAllLines(fil))
                {
                    string[] delar = rad.Split('=');
                    värden[delar[0]] = int.Parse(delar[1]);
                }
            }
            return värden;
        }

        public static int GetInt(string key)
        {
            int value;
            return läs().TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> värden = läs();
            värden[key] = value;
            var rader = new List<string>();
            foreach (KeyValuePair<string, int> par in värden) rader.Add(par.Key + "=" + par.Value);
            System.IO.File.WriteAllLines(fil, rader);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            System.Environment.Exit(0);
        }
    }

    // Ingen ljudenhet här: Play gör ingenting
    public class AudioSource : Component
    {
        public void Play()
        {
        }
    }

    public struct Color
    {
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
    }
}
