/*
 * Tests three rules directly, without a database. AnsatzParser is expected to turn an Ansatz's XML
 * into a Leistung, Leistungsarten to give each Auftragsart a year count, and DokumentExecutor to
 * open a Rechnung's document read-only. A small recording IDokumentenManagement captures the call
 * that opens the document.
 */
using System.Collections.Generic;
using VELVORA.Amtstätigkeiten.BL;
using VELVORA.Amtstätigkeiten.Dokumente;
using VELVORA.Amtstätigkeiten.Models;
using VELVORA.GEObüro.Contracts.Dokumente;
using Xunit;

namespace VELVORA.Amtstätigkeiten.Tests
{
    public class RegelTests
    {
        /// <summary>
        /// Only the first Grenzpunkte counts (7, not 9), and Position_9_3 wins over a following
        /// Position_8_2. For Gebäude, the Anzahl values inside the GebäudeVermessung elements add
        /// up (2 + 3 = 5), while the top-level Anzahl 50 and Grenzpunkte 8 are ignored.
        /// Zusammenhängend gives 1 whatever the Anzahl, Position_8_2 splits by Art, and Position_7
        /// yields no Leistung.
        /// </summary>
        [Theory]
        [InlineData("<Position_9_1>x</Position_9_1><Grenzpunkte>7</Grenzpunkte><Grenzpunkte>9</Grenzpunkte>", Leistungsart._1_1Zerlegung, 7)]
        [InlineData("<Position_9_2>x</Position_9_2>", Leistungsart._1_2Sonderung, 0)]
        [InlineData("<Position_9_3>x</Position_9_3><Position_8_2>x</Position_8_2>", Leistungsart._1_3Grenzfeststellung, 0)]
        [InlineData("<Position_1_2>x</Position_1_2>", Leistungsart._1_5AmtlicheGrenzauskunft, 0)]
        [InlineData("<Position_9_4>x</Position_9_4>", Leistungsart._1_6LanggestreckteAnlage, 0)]
        [InlineData("<Position_9_6>x</Position_9_6><GebäudeVermessung><Anzahl>2</Anzahl></GebäudeVermessung><GebäudeVermessung><Anzahl>3</Anzahl></GebäudeVermessung><Anzahl>50</Anzahl><Grenzpunkte>8</Grenzpunkte>", Leistungsart._1_7_Gebäude, 5)]
        [InlineData("<Position_9_6>x</Position_9_6><Zusammenhängend>1</Zusammenhängend><GebäudeVermessung><Anzahl>4</Anzahl></GebäudeVermessung>", Leistungsart._1_7_Gebäude, 1)]
        [InlineData("<Position_2>x</Position_2>", Leistungsart._1_8Standardpräsentation, 0)]
        [InlineData("<Position_8_2>x</Position_8_2><Art>qualifiziert</Art>", Leistungsart._2_1QualifizierterLageplan, 0)]
        [InlineData("<Position_8_2>x</Position_8_2><Art>örtlich</Art><Grenzpunkte>3</Grenzpunkte>", Leistungsart._2_1QualifizierterLageplan, 3)]
        [InlineData("<Position_8_2>x</Position_8_2><Art>einfach</Art>", Leistungsart._2_2EinfacherLageplan, 0)]
        [InlineData("<Position_8_1>x</Position_8_1>", Leistungsart._3PlanunterlagenFürBauleitpläne, 0)]
        [InlineData("<Position_7>x</Position_7><Grenzpunkte>3</Grenzpunkte>", null, 0)]
        public void AnsatzParserErkenntDieLeistungUndIhreGrenzpunkte(string ansatz, Leistungsart? leistungsart, int grenzpunkte)
        {
            // Each case is wrapped in an Ansatz root element; a null result compares as no
            // Leistungsart and 0 Grenzpunkte.
            var leistung = new AnsatzParser().GetAnsatzLeistungFrom($"<Ansatz>{ansatz}</Ansatz>");

            Assert.Equal(leistungsart, leistung?.Leistungsart);
            Assert.Equal(grenzpunkte, leistung?.GrenzpunkteGebäudeQkm ?? 0);
        }

        [Fact]
        public void AuftragsartenGeltenSoVieleJahreWieIhreLängsteLeistungsart()
        {
            var konfig = new AmtstätigkeitenKonfig
            {
                AuftragsartIdLeistungsart1_1 = new[] { 5, 6 },
                JahreLeistungsart1_1 = 3,
                AuftragsartIdLeistungsart1_2 = new int[0],
                AuftragsartIdLeistungsart2_2 = new[] { 5, 6, 7 },
                JahreLeistungsart2_2 = 8,
                AuftragsartIdLeistungsart3 = new[] { 6 },
                JahreLeistungsart3 = 9,
            };

            // Each Auftragsart gets the largest year count among the Leistungsarten that list it.
            // 5 is in 1.1 (3) and 2.2 (8), giving 8; 6 is also in 3 (9), giving 9; 7 is only in
            // 2.2, giving 8. The empty 1.2 list adds nothing.
            Assert.Equal(new Dictionary<int, int> { [5] = 8, [6] = 9, [7] = 8 }, new Leistungsarten(konfig).CreateAuftragsartenJahreFrom());
        }

        [Fact]
        public void DokumentExecutorÖffnetDokumenteDerRechnung()
        {
            var dokumente = new TestDokumentenManagement();
            var executor = new DokumentExecutor(dokumente);

            // RechnungDokumentId and #Dokument are expected to be handled, AuftragId not.
            Assert.True(executor.CanExecute("RechnungDokumentId"));
            Assert.True(executor.CanExecute("#Dokument"));
            Assert.False(executor.CanExecute("AuftragId"));
            // Execute is expected to open document 42 by its ID, not for editing and read-only.
            executor.Execute("GBDokument", 42);
            Assert.Equal((42, false, true), dokumente.Geöffnet);
        }

        private class TestDokumentenManagement : IDokumentenManagement
        {
            /// <summary>
            /// Holds the arguments of the latest OpenDokument call.
            /// </summary>
            public (int, bool, bool) Geöffnet { get; private set; }

            public void OpenDokument(int dokumentId, bool bearbeiten, bool schreibgeschützt) => Geöffnet = (dokumentId, bearbeiten, schreibgeschützt);
        }
    }
}
