/*
 * Builds per-Leistungsart lookups from AmtstätigkeitenKonfig: Auftragsart id arrays, year counts
 * and optional Vorgangsart ids. It also combines the first two into a map from each Auftragsart id
 * to a year value. Every builder creates a new dictionary on each call.
 */
using VELVORA.Amtstätigkeiten.Models;
using System.Collections.Generic;
using System.Linq;

namespace VELVORA.Amtstätigkeiten.BL
{
    public class Leistungsarten
    {
        private readonly AmtstätigkeitenKonfig konfig;

        /// <summary>
        /// Fixed set of kinds counted as pot 1. It leaves out 1.5, 1.8 and all 2.x and 3 kinds.
        /// </summary>
        public static readonly Leistungsart[] Topf1Leistungsarten = {
            Leistungsart._1_1Zerlegung,
            Leistungsart._1_2Sonderung,
            Leistungsart._1_3Grenzfeststellung,
            Leistungsart._1_6LanggestreckteAnlage,
            Leistungsart._1_7_Gebäude
        };

        public Leistungsarten(AmtstätigkeitenKonfig konfig)
        {
            this.konfig = konfig;
        }

        /// <summary>
        /// Maps each of the ten kinds to its configured array of Auftragsart ids. An array may be
        /// null or empty, and CreateAuftragsartenJahreFrom skips those.
        /// </summary>
        public Dictionary<Leistungsart, int[]> CreateAuftragsartenDict()
        {
            var auftragsartenDict = new Dictionary<Leistungsart, int[]>();
            auftragsartenDict.Add(Leistungsart._1_1Zerlegung, konfig.AuftragsartIdLeistungsart1_1);
            auftragsartenDict.Add(Leistungsart._1_2Sonderung, konfig.AuftragsartIdLeistungsart1_2);
            auftragsartenDict.Add(Leistungsart._1_3Grenzfeststellung, konfig.AuftragsartIdLeistungsart1_3);
            auftragsartenDict.Add(Leistungsart._1_5AmtlicheGrenzauskunft, konfig.AuftragsartIdLeistungsart1_5);
            auftragsartenDict.Add(Leistungsart._1_6LanggestreckteAnlage, konfig.AuftragsartIdLeistungsart1_6);
            auftragsartenDict.Add(Leistungsart._1_7_Gebäude, konfig.AuftragsartIdLeistungsart1_7);
            auftragsartenDict.Add(Leistungsart._1_8Standardpräsentation, konfig.AuftragsartIdLeistungsart1_8);
            auftragsartenDict.Add(Leistungsart._2_1QualifizierterLageplan, konfig.AuftragsartIdLeistungsart2_1);
            auftragsartenDict.Add(Leistungsart._2_2EinfacherLageplan, konfig.AuftragsartIdLeistungsart2_2);
            auftragsartenDict.Add(Leistungsart._3PlanunterlagenFürBauleitpläne, konfig.AuftragsartIdLeistungsart3);
            return auftragsartenDict;
        }

        /// <summary>
        /// Contains all ten keys, the same as the Auftragsart map. The year lookups in
        /// CreateAuftragsartenJahreFrom therefore never miss a key.
        /// </summary>
        public Dictionary<Leistungsart, int> CreateJahreDict()
        {
            var jahreDict = new Dictionary<Leistungsart, int>();
            jahreDict.Add(Leistungsart._1_1Zerlegung, konfig.JahreLeistungsart1_1);
            jahreDict.Add(Leistungsart._1_2Sonderung, konfig.JahreLeistungsart1_2);
            jahreDict.Add(Leistungsart._1_3Grenzfeststellung, konfig.JahreLeistungsart1_3);
            jahreDict.Add(Leistungsart._1_5AmtlicheGrenzauskunft, konfig.JahreLeistungsart1_5);
            jahreDict.Add(Leistungsart._1_6LanggestreckteAnlage, konfig.JahreLeistungsart1_6);
            jahreDict.Add(Leistungsart._1_7_Gebäude, konfig.JahreLeistungsart1_7);
            jahreDict.Add(Leistungsart._1_8Standardpräsentation, konfig.JahreLeistungsart1_8);
            jahreDict.Add(Leistungsart._2_1QualifizierterLageplan, konfig.JahreLeistungsart2_1);
            jahreDict.Add(Leistungsart._2_2EinfacherLageplan, konfig.JahreLeistungsart2_2);
            jahreDict.Add(Leistungsart._3PlanunterlagenFürBauleitpläne, konfig.JahreLeistungsart3);
            return jahreDict;
        }

        /// <summary>
        /// The value per kind is nullable, so a kind can have no configured Vorgangsart id.
        /// </summary>
        public Dictionary<Leistungsart, int?> CreateVorgangsartDict()
        {
            var vorgangsartDict = new Dictionary<Leistungsart, int?>();
            vorgangsartDict.Add(Leistungsart._1_1Zerlegung, konfig.VorgangsartIdLeistungsart1_1);
            vorgangsartDict.Add(Leistungsart._1_2Sonderung, konfig.VorgangsartIdLeistungsart1_2);
            vorgangsartDict.Add(Leistungsart._1_3Grenzfeststellung, konfig.VorgangsartIdLeistungsart1_3);
            vorgangsartDict.Add(Leistungsart._1_5AmtlicheGrenzauskunft, konfig.VorgangsartIdLeistungsart1_5);
            vorgangsartDict.Add(Leistungsart._1_6LanggestreckteAnlage, konfig.VorgangsartIdLeistungsart1_6);
            vorgangsartDict.Add(Leistungsart._1_7_Gebäude, konfig.VorgangsartIdLeistungsart1_7);
            vorgangsartDict.Add(Leistungsart._1_8Standardpräsentation, konfig.VorgangsartIdLeistungsart1_8);
            vorgangsartDict.Add(Leistungsart._2_1QualifizierterLageplan, konfig.VorgangsartIdLeistungsart2_1);
            vorgangsartDict.Add(Leistungsart._2_2EinfacherLageplan, konfig.VorgangsartIdLeistungsart2_2);
            vorgangsartDict.Add(Leistungsart._3PlanunterlagenFürBauleitpläne, konfig.VorgangsartIdLeistungsart3);
            return vorgangsartDict;
        }

        /// <summary>
        /// Inverts the kind-to-ids map. Each Auftragsart id gets the largest year value among all
        /// kinds whose array lists it. For example, id 5 listed under 1.1 with 10 years and under
        /// 2.2 with 3 years maps to 10.
        /// </summary>
        public Dictionary<int, int> CreateAuftragsartenJahreFrom()
        {
            var auftragsartenDict = CreateAuftragsartenDict();
            var jahreDict = CreateJahreDict();

            var auftragsartenJahre = new Dictionary<int, int>();
            // For a null array, Length is null and null > 0 is false, so null arrays are skipped
            // along with empty ones.
            foreach (var leistungsartAuftragsarten in auftragsartenDict.Where(o => o.Value?.Length > 0))
            {
                foreach (int auftragsartId in leistungsartAuftragsarten.Value)
                {
                    // A later kind overwrites only a strictly larger year, so ties keep the value
                    // already stored. An id listed twice in one array is harmless.
                    if (!auftragsartenJahre.ContainsKey(auftragsartId) || auftragsartenJahre[auftragsartId] < jahreDict[leistungsartAuftragsarten.Key])
                    {
                        auftragsartenJahre[auftragsartId] = jahreDict[leistungsartAuftragsarten.Key];
                    }
                }
            }
            // Ids that appear in no configured array are absent, so callers must check for a key
            // before indexing.
            return auftragsartenJahre;
        }
    }    
}
