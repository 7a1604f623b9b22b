/*
 * Plays an 800 Hz, 75 ms console beep only when the app setting Beep parses as true.
 */
using System;
using System.Configuration;

namespace RenneLia.Common
{
    public class BeepSound
    {
        public static void Beep()
        {
            if (ConfigurationManager.AppSettings["Beep"] != null && bool.Parse(ConfigurationManager.AppSettings["Beep"]))
            {
                Console.Beep(800, 75);
            }
        }
    }
}
