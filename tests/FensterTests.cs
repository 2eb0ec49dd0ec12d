/*
 * Opens the AmtstätigkeitenForm on a TestDatenbank and checks it through its controls. The tests
 * cover the labels, buttons and grid columns, the Mitarbeiter editor and how its choice reaches
 * the controller, the grouped result grid after Ausführen, and settings kept between two openings.
 * Öffnen shows the form with a settings file and lets pending messages run, and Alle walks the
 * control tree so each test can find controls by type or text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VELVORA.Amtstätigkeiten.Forms;
using VELVORA.Core.Config;
using VELVORA.Core.Forms.Editors;
using Xunit;
using static VELVORA.Amtstätigkeiten.Tests.TestDatenbank;

namespace VELVORA.Amtstätigkeiten.Tests
{
    public class FensterTests
    {
        private static AmtstätigkeitenForm Öffnen(TestDatenbank db, string einstellungen = null)
        {
            // Without a given file, each form gets a new temporary settings path, so no test reads
            // settings that another test saved.
            var form = new AmtstätigkeitenForm(db.Controller, db.Connector, new SettingsController(einstellungen ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".settings")));
            form.Show();
            // DoEvents lets pending window messages be handled before the test reads the controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Walks depth-first, with each child coming before its own children; the root control
        /// itself is not included.
        /// </summary>
        private static IEnumerable<Control> Alle(Control control) => control.Controls.Cast<Control>().SelectMany(c => Alle(c).Prepend(c));

        [Fact]
        public void ZeigtFelderKnöpfeUndSpalten()
        {
            using (var db = new TestDatenbank())
            {
                db.Sql("insert into GBMitarbeiter (ID, Name) values (1, 'Meier'), (2, 'Albers')");
                using (var form = Öffnen(db))
                {
                    var texte = Alle(form).Select(c => c.Text).ToList();
                    var tabelle = Alle(form).OfType<DataGridView>().Single();
                    var mitarbeiter = Alle(form).OfType<EditorWrapperControl>().Single(c => c.TabellenName == "GBMitarbeiter");

                    Assert.Equal("Übersicht Amtstätigkeiten", form.Text);
                    Assert.Empty(new[] { "Mitarbeiter verantwortlich:", "Auftragsliste:", "Jahr:", "Optionen", "Ausführen", "Exportieren", "Ergebnisse" }.Except(texte));
                    Assert.Equal(new[] { "Auftrag erledigt", "Grenzpunkte / Gebäude / Km²", "Auftrag unerledigt", "Auftragsart", "Ansatz", "Mitarbeiter verantwortlich", "Leistungsart" },
                        tabelle.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    // The employees are expected sorted by name after an empty entry, so index 2
                    // is Meier with ID 1 and index 0 means no Mitarbeiter filter.
                    Assert.Equal(new[] { "", "Albers", "Meier" }, mitarbeiter.Edit.Items.Cast<object>().Select(o => o.ToString()));
                    mitarbeiter.Edit.SelectedIndex = 2;
                    // ValidateChildren is expected to push the editor's choice into the
                    // controller.
                    form.ValidateChildren();
                    Assert.Equal(1, db.Controller.MitarbeiterVerantwortlichId);
                    mitarbeiter.Edit.SelectedIndex = 0;
                    form.ValidateChildren();
                    Assert.Null(db.Controller.MitarbeiterVerantwortlichId);
                    form.Close();
                }
            }
        }

        [Fact]
        public void AusführenZeigtDieAnzahlJeMitarbeiterUndLeistungsart()
        {
            using (var db = new TestDatenbank())
            {
                db.Auftrag(1, Zerlegung, 1, (Angelegt, "2024-01-05", null), (Zerlegt, "2024-05-01", null));
                db.Ansatz(100, 1, "<Ansatz><Position_9_1>x</Position_9_1><Grenzpunkte>4</Grenzpunkte></Ansatz>");
                db.Auftrag(2, Zerlegung, 1, (Angelegt, "2024-01-05", null));
                db.Auftrag(3, Zerlegung, 1, (Angelegt, "2024-01-05", null));
                db.Auftrag(4, Grenzfeststellung, 2, (Angelegt, "2024-01-05", null));
                db.Controller.Jahr = new DateTime(2024, 1, 1);
                using (var form = Öffnen(db))
                {
                    Alle(form).OfType<Button>().Single(b => b.Text == "Ausführen").PerformClick();
                    // Each grid row is reduced to its first three cells, Auftrag erledigt,
                    // Grenzpunkte and Auftrag unerledigt, joined by bars. The rows are read before
                    // the form is closed.
                    var zeilen = Alle(form).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Select(z => string.Join("|", z.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.FormattedValue))).ToList();
                    form.Close();

                    // Rows are grouped by Mitarbeiter, then Leistungsart, and each group ends in a
                    // total row that counts Aufträge instead of showing IDs. Mitarbeiter 1 has one
                    // erledigt Auftrag with 4 Grenzpunkte and two unerledigt ones, giving 1|4|2
                    // for both the Leistungsart group and the Mitarbeiter group.
                    Assert.Equal(new[]
                    {
                        "Mitarbeiter verantwortlich: 1||", "    Leistungsart: _1_1Zerlegung||", "||2", "||3", "1|4|", "1|4|2", "1|4|2",
                        "Mitarbeiter verantwortlich: 2||", "    Leistungsart: _1_3Grenzfeststellung||", "||4", "0|0|1", "0|0|1",
                    }, zeilen);
                }
            }
        }
    
        [Fact]
        public void ZeigtDieEinstellungenBeimNächstenStartWieder()
        {
            var einstellungen = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".settings");
            using (var db = new TestDatenbank())
            {
                db.Sql("insert into GBMitarbeiter (ID, Name) values (1, 'Meier'), (2, 'Albers')");
                using (var form = Öffnen(db, einstellungen))
                {
                    // Year 2023 and Meier (index 2) are set on the first form, and closing it is
                    // expected to write them to the shared settings file.
                    Alle(form).OfType<NumericUpDown>().Single().Value = 2023;
                    Alle(form).OfType<EditorWrapperControl>().Single(c => c.TabellenName == "GBMitarbeiter").Edit.SelectedIndex = 2;
                    form.ValidateChildren();
                    form.Close();
                }
            }
            // The new database gets the same employees again, so that the restored ID 1 again
            // shows as Meier.
            using (var db = new TestDatenbank())
            {
                db.Sql("insert into GBMitarbeiter (ID, Name) values (1, 'Meier'), (2, 'Albers')");
                using (var form = Öffnen(db, einstellungen))
                {
                    // The restored values are expected both on the controller and in the controls.
                    Assert.Equal((2023, 1), (db.Controller.Jahr.Year, db.Controller.MitarbeiterVerantwortlichId));
                    Assert.Contains("2023", Alle(form).Select(c => c.Text));
                    Assert.Contains("Meier", Alle(form).OfType<EditorWrapperControl>().Select(c => c.Edit.Text));
                    form.Close();
                }
            }
        }
    }
}
