/*
 * Provides a quit helper and round, which snaps a value to a multiple of five.
 */
using UnityEngine;

 public class Utilities : MonoBehaviour
     {
     public Utilities()
         {
         }
     public void avsluta()
     {
         Application.Quit();
     }
 
 
     /// <summary>
     /// Example: for 12 the rest is 2, giving 10. For 13 the rest is 3, so 13 − 3 + 5.1 = 15.1, and
     /// the cast gives 15.
     /// </summary>
     public static int round(float x)
         {
         float rest = x % 5;
 
         if (rest < 2.5f)
             return (int)(x - rest);
         else
             return (int)(x - rest + 5.1f);
         }
     }
