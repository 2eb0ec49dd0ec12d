/*
 * Checks options and settings around the AmtstätigkeitenController. The options command is
 * expected to swap in the Konfig the dialog returns or to report the error. OptionenForm is
 * expected to return an edited copy and to stay open on an unreadable number. The controller's
 * Konfig, year and filters are expected to survive a round trip through a settings file. The modal
 * dialog test uses a Windows Forms timer to act on the open dialog step by step while ShowOptions
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VELVORA.Amtstätigkeiten.Controller;
using VELVORA.Amtstätigkeiten.Forms;
using VELVORA.Amtstätigkeiten.Models;
using VELVORA.Core.Config;
using Xunit;

namespace VELVORA.Amtstätigkeiten.Tests
{
    public class OptionenUndEinstellungenTests
    {
        [Fact]
        public void OptionenErsetzenDieKonfigOderMeldenDenFehler()
        {
            var kommunikator = new TestKommunikator();
            var neu = new AmtstätigkeitenKonfig();
            // The dialog function sits in a variable that the controller's delegate reads on every
            // call, so the test can later swap in a failing version.
            Func<AmtstätigkeitenKonfig, AmtstätigkeitenKonfig> showOptions = alt => neu;
            var controller = new AmtstätigkeitenController(kommunikator, null, konfig => showOptions(konfig));

            controller.OptionsCommand.Execute(null);
            Assert.Same(neu, controller.Konfig);

            // When the dialog throws, the old Konfig is expected to stay, and exactly one message
            // is expected, joining the fixed text and the exception's message with a blank line.
            showOptions = alt => throw new InvalidOperationException("kaputt");
            controller.OptionsCommand.Execute(null);
            Assert.Same(neu, controller.Konfig);
            Assert.Equal("Beim Ändern der Optionen ist ein Fehler aufgetreten.\n\nkaputt", Assert.Single(kommunikator.Meldungen));
        }

        [Fact]
        public void OptionenDialogGibtDieBearbeiteteKonfigOhneLeereListenZurück()
        {
            var konfig = TestDatenbank.Konfig();
            konfig.AuftragsartIdLeistungsart1_1 = new[] { 3, 7 };
            konfig.AuftragsartIdLeistungsart1_2 = null;
            konfig.VorgangsartIdWiedervorlage = null;
            konfig.JahreLeistungsart3 = 4;
            konfig.MessbereitDatumEnde = true;

            // The dialog gets a clone. The last assert checks that the original's null list stayed
            // null while the result holds an empty one, so editing leaves the caller's Konfig
            // alone.
            using (var dialog = new OptionenForm(konfig.Clone()))
            {
                // GetKonfig reads the values without showing the dialog. A null Auftragsart list
                // comes back empty, while a null Vorgangsart stays null.
                var bearbeitet = dialog.GetKonfig();

                Assert.Equal(new[] { 3, 7 }, bearbeitet.AuftragsartIdLeistungsart1_1);
                Assert.Empty(bearbeitet.AuftragsartIdLeistungsart1_2);
                Assert.Null(bearbeitet.VorgangsartIdWiedervorlage);
                Assert.Equal(TestDatenbank.Storniert, bearbeitet.VorgangsartIdStorniert);
                Assert.Equal(4, bearbeitet.JahreLeistungsart3);
                Assert.True(bearbeitet.MessbereitDatumEnde);
                Assert.Null(konfig.AuftragsartIdLeistungsart1_2);
            }
        }

        [Fact]
        public void OptionenDialogBleibtBeiEinerFalschenZahlMitDenEingabenOffen()
        {
            OptionenForm dialog = null;
            TableLayoutPanel tabelle = null;
            var meldungGezeigt = false;
            // Each tick of the 300 ms timer runs the next step while ShowOptions runs the dialog's
            // modal loop; once the queue is empty, ticks do nothing.
            var schritte = new Queue<Action>(new Action[]
            {
                () =>
                {
                    dialog = Application.OpenForms.OfType<OptionenForm>().Single();
                    tabelle = dialog.Controls.OfType<TableLayoutPanel>().Single();
                    // As the final assert shows, cell (1,0) holds VorgangsartIdStorniert and cell
                    // (1,1) holds VorgangsartIdAbschnittAngelegt; "zwei" is not a number.
                    tabelle.GetControlFromPosition(1, 0).Text = "zwei";
                    tabelle.GetControlFromPosition(1, 1).Text = "33";
                    // BeginInvoke posts the click, so this tick handler returns before the error
                    // message opens its own modal loop.
                    dialog.BeginInvoke(new Action(((Button)dialog.AcceptButton).PerformClick));
                },
                () =>
                {
                    // The newest open form is expected to be the error message, shown while the
                    // dialog is still visible.
                    var meldung = Application.OpenForms.Cast<Form>().Last();
                    meldungGezeigt = dialog.Visible && meldung != dialog;
                    meldung.Close();
                },
                () =>
                {
                    // With a valid number the dialog is expected to close, keeping the 33 typed in
                    // the first step.
                    tabelle.GetControlFromPosition(1, 0).Text = "9";
                    ((Button)dialog.AcceptButton).PerformClick();
                },
            });
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (sender, e) => { if (schritte.Count > 0) schritte.Dequeue()(); };
                timer.Start();

                var bearbeitet = OptionenForm.ShowOptions(TestDatenbank.Konfig());

                Assert.True(meldungGezeigt);
                Assert.Equal((9, 33), (bearbeitet.VorgangsartIdStorniert, bearbeitet.VorgangsartIdAbschnittAngelegt));
            }
        }

        [Fact]
        public void EinstellungenBleibenÜberDieDateiErhalten()
        {
            var datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".settings");
            // The controller is built with all three constructor arguments null; saving and
            // restoring its settings is expected to work without them.
            var alt = new AmtstätigkeitenController(null, null, null)
            {
                Konfig = TestDatenbank.Konfig(),
                Jahr = new DateTime(2023, 1, 1),
                MitarbeiterVerantwortlichId = 4,
                AuftragslisteId = 9,
            };
            var speichern = new SettingsController(datei);
            // Both controllers register under the same key, which lets RestoreSettings match the
            // saved values to the new controller.
            speichern.SettingItemProvider.AddSettingItem("CA1DED46-765E-401D-8032-940CE2899815", alt);
            speichern.SaveSettings();

            var neu = new AmtstätigkeitenController(null, null, null);
            var laden = new SettingsController(datei);
            laden.SettingItemProvider.AddSettingItem("CA1DED46-765E-401D-8032-940CE2899815", neu);
            laden.RestoreSettings();

            Assert.Equal(new[] { TestDatenbank.Gebäude }, neu.Konfig.AuftragsartIdLeistungsart1_7);
            Assert.Equal(TestDatenbank.Wiedervorlage, neu.Konfig.VorgangsartIdWiedervorlage);
            Assert.Equal((2023, 4, 9), (neu.Jahr.Year, neu.MitarbeiterVerantwortlichId, neu.AuftragslisteId));
        }
    }
}
