/*
 * Runs the Amtstätigkeiten evaluation on a fresh TestDatenbank in each test and checks which
 * Aufträge come out. For each one it checks the Leistungsart, the erledigt or unerledigt state,
 * the Grenzpunkte and the Rechnungsdaten, plus the messages collected by the shared test
 * Kommunikator. Each test seeds Aufträge with their Vorgänge as (kind, date, optional second date)
 * tuples and optional Ansatz XML, then calls db.Ausführen and compares sorted tuples. The last
 * test runs two controllers over separate connections to one database file, and Dazwischen makes
 * the second evaluation run in the middle of the first.
 */
using System;
using System.Data;
using System.Linq;
using VELVORA.Amtstätigkeiten.Controller;
using VELVORA.Amtstätigkeiten.Models;
using VELVORA.Core.Contracts.Data;
using VELVORA.GEObüroDB.V1_2;
using Xunit;
using static VELVORA.Amtstätigkeiten.Tests.TestDatenbank;

namespace VELVORA.Amtstätigkeiten.Tests
{
    public class AusführenTests
    {
        [Fact]
        public void ZähltDieErledigtenUndUnerledigtenAufträgeDesJahres()
        {
            using (var db = new TestDatenbank())
            {
                // Auftrag 1 was created in 2023 but zerlegt in 2024, so it is expected as
                // erledigt. It takes 4 Grenzpunkte and Rechnungsdaten-ID 100 from its Ansatz, and
                // the third argument shows up as MitarbeiterVerantwortlichId.
                db.Auftrag(1, Zerlegung, 1, (Angelegt, "2023-02-01", null), (Zerlegt, "2024-05-01", null));
                db.Ansatz(100, 1, "<Ansatz><Position_9_1>x</Position_9_1><Grenzpunkte>4</Grenzpunkte></Ansatz>");
                db.Auftrag(2, Zerlegung, 1, (Angelegt, "2024-01-10", null));
                // Aufträge 3 (storniert), 4 (festgestellt in 2023) and 6 (created 2018, never
                // finished) are expected to be missing. Auftrag 5 counts as unerledigt 1.7.1, and
                // 7, festgestellt in 2024 without an Ansatz, counts as erledigt with null
                // Grenzpunkte.
                db.Auftrag(3, Grenzfeststellung, 2, (Angelegt, "2024-03-01", null), (Storniert, "2024-04-01", null));
                db.Auftrag(4, Grenzfeststellung, 2, (Angelegt, "2022-01-01", null), (Festgestellt, "2023-06-01", null));
                db.Auftrag(5, Gebäude, 2, (Angelegt, "2024-02-01", null), (Messbereit, "2024-10-01", null));
                db.Auftrag(6, Zerlegung, 1, (Angelegt, "2018-01-01", null));
                db.Auftrag(7, Grenzfeststellung, 2, (Angelegt, "2024-05-01", null), (Festgestellt, "2024-08-01", null));

                // Sorting by AuftragId keeps the comparison independent of the row order Ausführen
                // returns. The erledigt and unerledigt columns each hold the Auftrag's own ID or
                // null.
                var ergebnis = db.Ausführen(2024).OrderBy(a => a.AuftragId)
                    .Select(a => (a.AuftragId, a.MitarbeiterVerantwortlichId, a.Leistungsart, a.AuftragIdErledigt, a.AuftragIdUnerledigt, a.GrenzpunkteGebäudeQkm, a.RechnungsdatenId));

                Assert.Equal(new (int, int?, Leistungsart, int?, int?, float?, int?)[]
                {
                    (1, 1, Leistungsart._1_1Zerlegung, 1, null, 4, 100),
                    (2, 1, Leistungsart._1_1Zerlegung, null, 2, null, null),
                    (5, 2, Leistungsart._1_7_1_Gebäudegrundriss, null, 5, null, null),
                    (7, 2, Leistungsart._1_3Grenzfeststellung, 7, null, null, null),
                }, ergebnis);
                Assert.Empty(db.Kommunikator.Meldungen);
            }
        }

        [Fact]
        public void MeldetFehlendeKonfigKeineDatenUndFehler()
        {
            using (var db = new TestDatenbank())
            {
                // The configured Konfig is kept aside so it can be put back after the first run,
                // which uses an empty AmtstätigkeitenKonfig.
                var konfig = db.Controller.Konfig;
                db.Controller.Konfig = new AmtstätigkeitenKonfig();
                // Each of the three runs is expected to add one message, in this order: missing
                // configuration, then no data in the still empty database, then the failure on the
                // broken Ansatz.
                db.Ausführen(2024);
                db.Controller.Konfig = konfig;
                db.Ausführen(2024);
                db.Auftrag(1, Zerlegung, 1, (Angelegt, "2024-01-10", null), (Zerlegt, "2024-05-01", null));
                // This Ansatz XML is unclosed and cannot be parsed, and the expected message names
                // both Auftrag-ID 1 and Rechnungsdaten-ID 100.
                db.Ansatz(100, 1, "<Ansatz><Position_9_1>");
                db.Ausführen(2024);

                Assert.Equal("Bitte definieren Sie zuerst die Vorgangs- und Leistungsarten in den Optionen.", db.Kommunikator.Meldungen[0]);
                Assert.Equal("Es konnten keine passenden Daten gefunden werden.", db.Kommunikator.Meldungen[1]);
                Assert.StartsWith("Beim Laden der Amtstätigkeiten ist ein Fehler aufgetreten.\n\nBeim Auswerten der Ansatzdaten von Auftrag-ID \"1\" | Rechnungsdaten-ID \"100\"", db.Kommunikator.Meldungen[2]);
                // The count check makes sure none of the three runs adds more than one message.
                Assert.Equal(3, db.Kommunikator.Meldungen.Count);
            }
        }

        [Fact]
        public void TeiltGebäudeeinmessungenNachMessbereitUndWiedervorlageAuf()
        {
            using (var db = new TestDatenbank())
            {
                // Gebäude Aufträge are expected to split as follows: created and messbereit in
                // 2024 gives 1.7.1, and created 2023 and messbereit in March 2024 gives 1.7.2.
                // Nicht vermessungsreif in 2024 gives 1.7.3, and in 2023 it gives 1.7.4.
                db.Auftrag(1, Gebäude, 1, (Angelegt, "2024-01-05", null), (Messbereit, "2024-09-01", null));
                db.Auftrag(2, Gebäude, 1, (Angelegt, "2023-01-05", null), (Messbereit, "2024-03-01", null));
                db.Auftrag(3, Gebäude, 1, (Angelegt, "2024-01-05", null), (NichtVermessungsreif, "2024-02-01", null));
                db.Auftrag(4, Gebäude, 1, (Angelegt, "2022-01-05", null), (NichtVermessungsreif, "2023-05-01", null));
                // A Wiedervorlage after Messbereit is expected to move Auftrag 5 from 1.7.1 to
                // 1.7.3. Auftrag 6, with only its Angelegt entry, is expected not to appear.
                db.Auftrag(5, Gebäude, 1, (Angelegt, "2024-01-05", null), (Messbereit, "2024-09-01", null), (Wiedervorlage, "2024-10-01", null));
                db.Auftrag(6, Gebäude, 1, (Angelegt, "2024-01-05", null));
                // Among the Zerlegungen, an open Wiedervorlage (7) or one ending only in 2025 (9)
                // keeps the Auftrag unerledigt. One ending in August 2024 (8) makes it erledigt,
                // and the aufgelöst Auftrag 10 is expected to drop out.
                db.Auftrag(7, Zerlegung, 1, (Angelegt, "2024-01-05", null), (Zerlegt, "2024-06-01", null), (Wiedervorlage, "2024-07-01", null));
                db.Auftrag(8, Zerlegung, 1, (Angelegt, "2024-01-05", null), (Zerlegt, "2024-06-01", null), (Wiedervorlage, "2024-07-01", "2024-08-01"));
                db.Auftrag(9, Zerlegung, 1, (Angelegt, "2024-01-05", null), (Zerlegt, "2024-06-01", null), (Wiedervorlage, "2024-07-01", "2025-01-10"));
                db.Auftrag(10, Zerlegung, 1, (Angelegt, "2024-01-05", null), (Aufgelöst, "2024-03-01", null));

                // Only whether AuftragIdErledigt is set is compared; no Gebäude row is expected to
                // be erledigt.
                var ergebnis = db.Ausführen(2024).OrderBy(a => a.AuftragId).Select(a => (a.AuftragId, a.Leistungsart, a.AuftragIdErledigt.HasValue));

                Assert.Equal(new[]
                {
                    (1, Leistungsart._1_7_1_Gebäudegrundriss, false),
                    (2, Leistungsart._1_7_2_Gebäudegrundriss, false),
                    (3, Leistungsart._1_7_3_Gebäudegrundriss, false),
                    (4, Leistungsart._1_7_4_Gebäudegrundriss, false),
                    (5, Leistungsart._1_7_3_Gebäudegrundriss, false),
                    (7, Leistungsart._1_1Zerlegung, false),
                    (8, Leistungsart._1_1Zerlegung, true),
                    (9, Leistungsart._1_1Zerlegung, false),
                }, ergebnis);
            }
        }

        [Theory]
        [InlineData(false, Leistungsart._1_7_2_Gebäudegrundriss)]
        [InlineData(true, Leistungsart._1_7_1_Gebäudegrundriss)]
        public void NimmtFürMessbereitDatumOderEnde(bool messbereitDatumEnde, Leistungsart erwartet)
        {
            using (var db = new TestDatenbank())
            {
                db.Controller.Konfig.MessbereitDatumEnde = messbereitDatumEnde;
                // The Messbereit entry has a date in March and a second date in September 2024.
                // With MessbereitDatumEnde off the expected class is 1.7.2, and with it on it is
                // 1.7.1, so only the flag changes the result.
                db.Auftrag(1, Gebäude, 1, (Angelegt, "2024-01-05", null), (Messbereit, "2024-03-01", "2024-09-01"));

                // Single also asserts that this one Auftrag yields exactly one row.
                Assert.Equal(erwartet, db.Ausführen(2024).Single().Leistungsart);
            }
        }

        [Fact]
        public void ZähltJedeLeistungDerAnsatzdatenEinzeln()
        {
            using (var db = new TestDatenbank())
            {
                // Auftrag 1 has two Ansätze, a Grenzfeststellung with 5 Grenzpunkte and an
                // einfacher Lageplan. It is expected as two erledigt rows, one per Leistung, with
                // the Lageplan row showing 0 rather than null points.
                db.Auftrag(1, Grenzfeststellung, 1, (Angelegt, "2024-01-05", null), (Festgestellt, "2024-04-01", null), (Rechnung, "2024-05-01", null));
                db.Ansatz(101, 1, "<Ansatz><Position_9_3>x</Position_9_3><Grenzpunkte>5</Grenzpunkte></Ansatz>");
                db.Ansatz(102, 1, "<Ansatz><Position_8_2>x</Position_8_2><Art>einfach</Art></Ansatz>");
                // Auftrag 2's only Ansatz is a Position_8_1, which the parser reads as
                // Planunterlagen. Its row is expected to keep Leistungsart 1.3, stay unerledigt
                // with null points and set IsMissingAnsatzleistung, although it was festgestellt
                // in 2024.
                db.Auftrag(2, Grenzfeststellung, 1, (Angelegt, "2024-01-05", null), (Festgestellt, "2024-04-01", null));
                db.Ansatz(103, 2, "<Ansatz><Position_8_1>x</Position_8_1></Ansatz>");

                // ThenBy sorts one Auftrag's rows by the values of the Leistungsart enum, and the
                // expected list relies on _1_3Grenzfeststellung sorting before
                // _2_2EinfacherLageplan.
                var ergebnis = db.Ausführen(2024).OrderBy(a => a.AuftragId).ThenBy(a => a.Leistungsart)
                    .Select(a => (a.AuftragId, a.Leistungsart, a.AuftragIdErledigt, a.AuftragIdUnerledigt, a.GrenzpunkteGebäudeQkm, a.IsMissingAnsatzleistung));

                Assert.Equal(new (int, Leistungsart, int?, int?, float?, bool)[]
                {
                    (1, Leistungsart._1_3Grenzfeststellung, 1, null, 5, false),
                    (1, Leistungsart._2_2EinfacherLageplan, 1, null, 0, false),
                    (2, Leistungsart._1_3Grenzfeststellung, null, 2, null, true),
                }, ergebnis);
            }
        }

        [Fact]
        public void WähltAufträgeNachDemAnlagejahrDesAuftragsOderAbschnitts()
        {
            using (var db = new TestDatenbank())
            {
                // With this Konfig, the lower bound of the year window lies between 2019-12-31 and
                // 2020-03-01, and 2025 is past the evaluated year. So of Aufträge 1 to 3, only 1
                // is expected.
                db.Auftrag(1, Zerlegung, 1, (Angelegt, "2020-03-01", null));
                db.Auftrag(2, Zerlegung, 1, (Angelegt, "2019-12-31", null));
                db.Auftrag(3, Zerlegung, 1, (Angelegt, "2025-01-01", null));
                // Aufträge 10 and 20 use Auftragsart 99. They are expected to be absent themselves
                // and serve as Hauptaufträge for the Abschnitte inserted next.
                db.Auftrag(10, 99, 1, (Angelegt, "2015-01-01", null));
                db.Auftrag(20, 99, 1, (Angelegt, "2022-01-01", null));
                // Abschnitt 11 is expected by its AbschnittAngelegt in 2023, although its Angelegt
                // entry is from 2010. Abschnitt 12, without Vorgänge and under Hauptauftrag 10
                // from 2015, is left out, while 21 under Hauptauftrag 20 from 2022 is kept.
                db.Sql("insert into GBAuftrag (ID, #Auftragsart, Abschnitt, #Auftrag#Hauptauftrag) values (11, 1, 1, 10), (12, 1, 2, 10), (21, 1, 1, 20)");
                db.Vorgänge(11, (Angelegt, "2010-01-01", null), (AbschnittAngelegt, "2023-05-01", null));

                Assert.Equal(new[] { 1, 11, 21 }, db.Ausführen(2024).Select(a => a.AuftragId).OrderBy(id => id));
            }
        }

        [Theory]
        [InlineData(null, null, new[] { 1, 2, 3 })]
        [InlineData(1, null, new[] { 1, 3 })]
        [InlineData(null, 10, new[] { 1, 2 })]
        public void FiltertNachMitarbeiterUndAuftragsliste(int? mitarbeiter, int? auftragsliste, int[] erwartet)
        {
            using (var db = new TestDatenbank())
            {
                db.Auftrag(1, Zerlegung, 1, (Angelegt, "2024-01-05", null));
                db.Auftrag(2, Zerlegung, 2, (Angelegt, "2024-01-05", null));
                db.Auftrag(3, Zerlegung, 1, (Angelegt, "2024-01-05", null));
                // Auftrag 3 is on list 11 and Aufträge 1 and 2 on list 10. So Mitarbeiter 1 gives
                // 1 and 3, Auftragsliste 10 gives 1 and 2, and null in both means no filter and
                // all three.
                db.Sql("insert into GBAuftragAuftragsliste (#Auftrag, #Auftragsliste) values (1, 10), (2, 10), (3, 11)");
                db.Controller.MitarbeiterVerantwortlichId = mitarbeiter;
                db.Controller.AuftragslisteId = auftragsliste;

                Assert.Equal(erwartet, db.Ausführen(2024).Select(a => a.AuftragId).OrderBy(id => id));
            }
        }

        [Fact]
        public void ZweiBenutzerZählenZugleichJederSeineAufträge()
        {
            using (var db = new TestDatenbank())
            using (var zweiteVerbindung = new GEObüroDbConnector(db.Datei))
            {
                db.Auftrag(1, Zerlegung, 1, (Angelegt, "2024-01-10", null));
                db.Auftrag(2, Zerlegung, 2, (Angelegt, "2024-01-10", null));
                // Builds a controller through Program.CreateController with the shared
                // Kommunikator, the test Konfig, one Mitarbeiter filter and a date in 2024 as
                // Jahr.
                AmtstätigkeitenController Benutzer(IDbConnector verbindung, int mitarbeiter)
                {
                    var controller = Program.CreateController(verbindung, db.Kommunikator);
                    controller.Konfig = Konfig();
                    controller.MitarbeiterVerantwortlichId = mitarbeiter;
                    controller.Jahr = new DateTime(2024, 6, 1);
                    return controller;
                }
                var zweiter = Benutzer(zweiteVerbindung, 2);
                // The first user's connector runs the second user's RunCommand when it first reads
                // the Vorgänge, so zweiter has to be assigned before that run starts.
                var erster = Benutzer(new Dazwischen(db.Connector, () => zweiter.RunCommand.Execute(null)), 1);

                // The whole run of the second user thus happens inside the first user's run. Each
                // user is expected to get only their own Auftrag, and no message is expected.
                erster.RunCommand.Execute(null);

                Assert.Equal(new[] { 1 }, erster.DataSource.Select(a => a.AuftragId));
                Assert.Equal(new[] { 2 }, zweiter.DataSource.Select(a => a.AuftragId));
                Assert.Empty(db.Kommunikator.Meldungen);
            }
        }

        /// <summary>The first user's connection: when it reads the Vorgänge, the second user runs Ausführen.</summary>
        private class Dazwischen : IDbConnector
        {
            private readonly IDbConnector connector;
            /// <summary>
            /// Holds the second user's run until it is used once.
            /// </summary>
            private Action zweiterBenutzer;

            public Dazwischen(IDbConnector connector, Action zweiterBenutzer) => (this.connector, this.zweiterBenutzer) = (connector, zweiterBenutzer);

            public IDbCommand CreateCommand(string sql)
            {
                // Only the first command whose SQL contains the exact, case-sensitive text "from
                // GBVorgang" triggers the second user.
                if (zweiterBenutzer != null && sql.Contains("from GBVorgang"))
                {
                    var ausführen = zweiterBenutzer;
                    // The field is cleared before the call, so the hook is spent even if the
                    // second run throws or creates further commands on this connector.
                    zweiterBenutzer = null;
                    ausführen();
                }
                // The first user's command is created only after the second run has finished.
                return connector.CreateCommand(sql);
            }
        }
    }
}
