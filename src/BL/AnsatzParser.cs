/*
 * Classifies an XML document by searching its raw text for fixed tag substrings in a set priority
 * order, which picks one Leistungsart. It then reads a point count from the parsed XML: for
 * buildings from the Zusammenhängend and Anzahl nodes, otherwise from the first Grenzpunkte node.
 * It returns null when no marker is found.
 */
using System.Xml;

using VELVORA.Amtstätigkeiten.Models;

namespace VELVORA.Amtstätigkeiten.BL
{
    public class AnsatzParser
    {
        /// <summary>
        /// Each constant is a literal substring matched with string.Contains against the unparsed
        /// text, not an XPath expression, so whitespace or attributes inside a tag prevent a match.
        /// </summary>
        public const string _1_1 = "<Position_9_1>";
        public const string _1_2 = "<Position_9_2>";
        public const string _1_3 = "<Position_9_3>";
        public const string _1_5 = "<Position_1_2>";
        public const string _1_6 = "<Position_9_4>";
        public const string _1_7 = "<Position_9_6>";
        public const string _1_8 = "<Position_2>";

        public const string _2_2 = "<Position_8_2>";
        public const string _2_3_mit_2_2 = "<PositionsAuswahl>Beglaubigung</PositionsAuswahl>";
        public const string _2_1_mit_2_2 = "<Art>qualifiziert</Art>";
        public const string _2_1_z_mit_2_2 = "<Art>örtlich</Art>";

        public const string _3 = "<Position_8_1>";

        public AnsatzLeistung GetAnsatzLeistungFrom(string xmlDaten)
        {
            Leistungsart? lstgArt = null;
            int grenzpunkte = 0;

            XmlDocument xmldoc = new XmlDocument();
            // The text is parsed before any marker check, so malformed XML throws here even when
            // no marker would have matched.
            xmldoc.LoadXml(xmlDaten);

            //1.x

            if (xmlDaten.Contains(_1_1))
            {
                // The branches are tested top to bottom and the first contained marker wins. A
                // document holding both Position_9_1 and Position_8_1 becomes _1_1Zerlegung.
                lstgArt = Leistungsart._1_1Zerlegung;
            }
            else if (xmlDaten.Contains(_1_2))
            {
                lstgArt = Leistungsart._1_2Sonderung;
            }
            else if (xmlDaten.Contains(_1_3))
            {
                lstgArt = Leistungsart._1_3Grenzfeststellung;
            }
            else if (xmlDaten.Contains(_1_5))
            {
                lstgArt = Leistungsart._1_5AmtlicheGrenzauskunft;
            }
            else if (xmlDaten.Contains(_1_6))
            {
                lstgArt = Leistungsart._1_6LanggestreckteAnlage;
            }
            else if (xmlDaten.Contains(_1_7))
            {
                lstgArt = Leistungsart._1_7_Gebäude;
            }
            else if (xmlDaten.Contains(_1_8))
            {
                lstgArt = Leistungsart._1_8Standardpräsentation;
            }

            //2.x

            else if (xmlDaten.Contains(_2_2) && (xmlDaten.Contains(_2_1_mit_2_2) || xmlDaten.Contains(_2_1_z_mit_2_2)))
            {
                // Position_8_2 together with either the qualifiziert or the örtlich Art gives 2.1.
                // Position_8_2 alone falls through to 2.2 below.
                lstgArt = Leistungsart._2_1QualifizierterLageplan;
            }
            else if (xmlDaten.Contains(_2_2))
            {
                lstgArt = Leistungsart._2_2EinfacherLageplan;
            }

            //3.x

            else if (xmlDaten.Contains(_3))
            {
                lstgArt = Leistungsart._3PlanunterlagenFürBauleitpläne;
            }

            if (lstgArt != null)
            {
                if (lstgArt == Leistungsart._1_7_Gebäude)
                {   
                    // Only the first Zusammenhängend element's text is compared. Exactly "1" sets
                    // the count to 1 whatever the Anzahl values are.
                    var zusammenhängend = xmldoc.SelectSingleNode("(//Zusammenhängend[1])")?.InnerText;
                    var anzahl = xmldoc.SelectNodes("(//GebäudeVermessung//Anzahl)");

                    if (zusammenhängend == "1")
                    {
                        grenzpunkte = 1;
                    }
                    else
                    {
                        // Sums every Anzahl under any GebäudeVermessung, so values 3 and 4 give 7.
                        // No such nodes leaves 0, and non-numeric text makes int.Parse throw.
                        foreach (XmlNode n in anzahl)
                        {
                            grenzpunkte += int.Parse(n.InnerText);
                        }
                    }
                }
                else
                {
                    var grenzpkt = xmldoc.SelectSingleNode("(//Grenzpunkte)[1]")?.InnerText;
                    // A missing or empty Grenzpunkte element yields 0. Any other non-integer text
                    // throws.
                    grenzpunkte = !string.IsNullOrEmpty(grenzpkt) ? int.Parse(grenzpkt) : 0;
                }
            }

            // With no match, grenzpunkte is still 0 and the caller receives null instead of an
            // AnsatzLeistung.
            return lstgArt != null ?
                new AnsatzLeistung((Leistungsart)lstgArt, grenzpunkte) :
                null;
        }
    }
}
