/*
 * Test fixture that gives each test its own new SQLite file in the temp folder. It joins the
 * controller to that file through Program.CreateController, with a communicator that records
 * messages. Helpers insert Aufträge, Vorgänge and Rechnungsdaten as raw SQL, and Konfig maps the
 * constant ids onto the controller's settings. A test fills the data, then calls Ausführen, which
 * runs the command for a year and returns the rows. Parallel test runs are switched off for the
 * whole assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VELVORA.Amtstätigkeiten;
using VELVORA.Amtstätigkeiten.Controller;
using VELVORA.Amtstätigkeiten.Models;
using VELVORA.Core.Data;
using VELVORA.GEObüro.Contracts;
using VELVORA.GEObüroDB.V1_2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELVORA.Amtstätigkeiten.Tests
{
    /// <summary>A new SQLite file as the program opens it, filled by the test, and the controller as Program joins it.</summary>
    public sealed class TestDatenbank : IDisposable
    {
        // Vorgangsarten and Auftragsarten of the test data
        public const int Angelegt = 1, Storniert = 2, AbschnittAngelegt = 3, Rechnung = 4, Aufgelöst = 5,
            NichtVermessungsreif = 6, Messbereit = 7, Wiedervorlage = 8, Zerlegt = 10, Festgestellt = 11, Eingemessen = 12;
        /// <summary>
        /// Auftragsart ids; Konfig puts each in exactly one Leistungsart list and leaves the other
        /// lists empty.
        /// </summary>
        public const int Zerlegung = 1, Grenzfeststellung = 2, Gebäude = 3, Lageplan = 4;

        /// <summary>
        /// A Guid file name gives each fixture instance a separate database, so tests do not see
        /// each other's rows.
        /// </summary>
        public string Datei { get; } = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public GEObüroDbConnector Connector { get; }
        public TestKommunikator Kommunikator { get; } = new TestKommunikator();
        public AmtstätigkeitenController Controller { get; }

        public TestDatenbank()
        {
            Connector = new GEObüroDbConnector(Datei);
            Controller = Program.CreateController(Connector, Kommunikator);
            Controller.Konfig = Konfig();
        }

        /// <summary>
        /// Returns a new object on each call, so a test can change its copy without touching the
        /// one the controller holds.
        /// </summary>
        public static AmtstätigkeitenKonfig Konfig() => new AmtstätigkeitenKonfig
        {
            VorgangsartIdStorniert = Storniert,
            VorgangsartIdAbschnittAngelegt = AbschnittAngelegt,
            VorgangsartIdAuftragAufgelöst = Aufgelöst,
            VorgangsartIdGebäudevermessungNichtVermessungsreif = NichtVermessungsreif,
            VorgangsartIdGebäudevermessungVermessungsreif = Messbereit,
            VorgangsartIdWiedervorlage = Wiedervorlage,
            AuftragsartIdLeistungsart1_1 = new[] { Zerlegung },
            AuftragsartIdLeistungsart1_2 = new int[0],
            AuftragsartIdLeistungsart1_3 = new[] { Grenzfeststellung },
            AuftragsartIdLeistungsart1_5 = new int[0],
            AuftragsartIdLeistungsart1_6 = new int[0],
            AuftragsartIdLeistungsart1_7 = new[] { Gebäude },
            AuftragsartIdLeistungsart1_8 = new int[0],
            AuftragsartIdLeistungsart2_1 = new int[0],
            AuftragsartIdLeistungsart2_2 = new[] { Lageplan },
            AuftragsartIdLeistungsart3 = new int[0],
            VorgangsartIdLeistungsart1_1 = Zerlegt,
            VorgangsartIdLeistungsart1_3 = Festgestellt,
            VorgangsartIdLeistungsart1_7 = Eingemessen,
        };

        public void Sql(string sql) => Connector.ExecuteNonQuery(sql);

        /// <summary>An Auftrag with its Vorgänge: (Vorgangsart, Datum, Ende), the first one being "angelegt".</summary>
        public void Auftrag(int id, int auftragsart, int? mitarbeiter, params (int art, string datum, string ende)[] vorgänge)
        {
            // A null mitarbeiter becomes the SQL literal null, because interpolating null would
            // leave an empty slot in the values list.
            Sql($"insert into GBAuftrag (ID, #Mitarbeiter#verantwortlich, #Auftragsart) values ({id}, {mitarbeiter?.ToString() ?? "null"}, {auftragsart})");
            Vorgänge(id, vorgänge);
        }

        public void Vorgänge(int auftrag, params (int art, string datum, string ende)[] vorgänge)
        {
            foreach (var (art, datum, ende) in vorgänge)
            {
                // Datum is always quoted, Ende only when present; (Angelegt, "2020-01-02", null)
                // for Auftrag 7 gives values (7, 1, '2020-01-02', null).
                Sql($"insert into GBVorgang (#Auftrag, #Vorgangsart, Datum, Ende) values ({auftrag}, {art}, '{datum}', {(ende is null ? "null" : $"'{ende}'")})");
            }
        }

        public void Ansatz(int rechnungsdatenId, int auftrag, string xmlDaten)
        {
            // The Rechnungsdaten row is inserted first because the Artikelstamm row refers to it
            // by rechnungsdatenId.
            Sql($"insert into GBRechnungsdaten (ID, #Auftrag) values ({rechnungsdatenId}, {auftrag})");
            Sql($"insert into GBRechnungsdatenArtikelstamm (#Rechnungsdaten, XmlDaten) values ({rechnungsdatenId}, '{xmlDaten}')");
        }

        /// <summary>Ausführen for the year, as the button runs it.</summary>
        public List<Amtstätigkeit> Ausführen(int jahr)
        {
            // Any date inside the year selects it; 1 June is simply a mid-year day.
            Controller.Jahr = new DateTime(jahr, 6, 1);
            Controller.RunCommand.Execute(null);
            // ToList copies the rows into a new list, so later runs do not change the result a
            // test already holds.
            return Controller.DataSource.ToList();
        }

        public void Dispose()
        {
            // The connector is disposed first so the database file is closed before it is deleted.
            Connector.Dispose();
            File.Delete(Datei);
        }
    }

    public class TestKommunikator : IUserCommunicator
    {
        public List<string> Meldungen { get; } = new List<string>();

        /// <summary>
        /// Caption is dropped; tests check only the message text, and Error also leaves out the
        /// exception.
        /// </summary>
        public void Info(string caption, string text) => Meldungen.Add(text);

        public void Error(string caption, string text, Exception exception) => Meldungen.Add(text);
    }
}
