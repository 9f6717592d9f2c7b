/*
 * Builds a fresh list of upper-case credit lines on each call: three title lines first, then
 * section headings ending in a colon. Each heading is followed by its entries, and the list keeps
 * insertion order, so the caller receives every heading directly before its entries.
 */
using System.Collections.Generic;

namespace BioShooter
{
    public class Credits
    {
        public static List<string> getCreditList()
        {
            List<string> creditList = new List<string>();
            creditList.Add("NANODOC");
            creditList.Add("DALVALIN STUDIO");
            creditList.Add("VALNENO GAMES");

            creditList.Add("PROGRAMMING:");
            creditList.Add("ALEX MORROW");

            creditList.Add("ART:");
            creditList.Add("SAM PRESTON");
            creditList.Add("DANA WELLS HART");
            creditList.Add("CHRIS LANE");

            creditList.Add("SOUND FX:");
            creditList.Add("SOUNDBIBLE.COM");
            creditList.Add("BFXR.NET");

            creditList.Add("MUSIC:");
            creditList.Add("NOSOAPRADIO.US");

            return creditList;
        }
    }
}
