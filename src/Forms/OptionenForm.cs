using VELVORA.Amtstätigkeiten.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VELVORA.Amtstätigkeiten.Forms
{
    /// <summary>
    /// Edits a clone of the Konfig: the Vorgangsarten and switches, and per Leistungsart
    /// the Auftragsarten (as text such as "3, 7"), the Vorgangsart and the Jahre.
    /// </summary>
    public class OptionenForm : Form
    {
        /// <summary>
        /// Prefix of the Auftragsarten properties. The rest of the name is the Leistungsart number,
        /// which locates the matching Vorgangsart and Jahre properties.
        /// </summary>
        private const string auftragsarten = "AuftragsartIdLeistungsart";
        private readonly AmtstätigkeitenKonfig konfig;
        private readonly Dictionary<PropertyInfo, Control> felder = new Dictionary<PropertyInfo, Control>();
        private readonly TableLayoutPanel tabelle = new TableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 4 };

        public OptionenForm(AmtstätigkeitenKonfig konfig)
        {
            this.konfig = konfig;
            Text = "Optionen";
            Size = new System.Drawing.Size(920, 720);
            StartPosition = FormStartPosition.CenterScreen;

            // Properties without "Leistungsart" in their name get one row each. The
            // per-Leistungsart properties go in the table below.
            foreach (var property in typeof(AmtstätigkeitenKonfig).GetProperties().Where(o => !o.Name.Contains("Leistungsart")))
            {
                AddZeile(property.Name, Feld(property.Name));
            }
            AddZeile("Leistungsart", new Label { Text = "Auftragsarten" }, new Label { Text = "Vorgangsart" }, new Label { Text = "Jahre" });
            foreach (var property in typeof(AmtstätigkeitenKonfig).GetProperties().Where(o => o.Name.StartsWith(auftragsarten)))
            {
                var nummer = property.Name.Substring(auftragsarten.Length);
                // Enum names must start with "_" plus the number, so 1_3 matches
                // _1_3Grenzfeststellung. First throws if no name matches.
                var leistungsart = Enum.GetNames(typeof(Leistungsart)).First(o => o.StartsWith("_" + nummer));
                AddZeile(leistungsart, Feld(property.Name), Feld("VorgangsartIdLeistungsart" + nummer), Feld("JahreLeistungsart" + nummer));
            }

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var knöpfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            knöpfe.Controls.AddRange(new Control[] { abbrechen, ok });
            Controls.Add(tabelle);
            Controls.Add(knöpfe);
            AcceptButton = ok;
            CancelButton = abbrechen;
            // Parsing while closing keeps the dialog open on bad input. ShowOptions then calls
            // GetKonfig again on the same text. Abbrechen skips parsing entirely.
            FormClosing += (sender, e) =>
            {
                try
                {
                    if (DialogResult == DialogResult.OK) GetKonfig();
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    e.Cancel = true;
                    MessageBox.Show(this, $"Bitte geben Sie in die Felder nur ganze Zahlen ein.\n\n{ex.Message}", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };
        }

        public static AmtstätigkeitenKonfig ShowOptions(AmtstätigkeitenKonfig konfig)
        {
            // The dialog edits a clone, so cancelling leaves the caller's Konfig untouched.
            using (var form = new OptionenForm(konfig.Clone()))
            {
                return form.ShowDialog() == DialogResult.OK ? form.GetKonfig() : konfig;
            }
        }

        /// <summary>The edited clone; an Auftragsart list left empty is an empty list, not null.</summary>
        public AmtstätigkeitenKonfig GetKonfig()
        {
            foreach (var feld in felder)
            {
                // Checkboxes give bool, and int[] text is split on commas, semicolons or spaces.
                // Empty text gives null only for int?. Any other value goes through int.Parse,
                // which throws FormatException on empty text.
                var text = feld.Value.Text.Trim();
                var type = feld.Key.PropertyType;
                feld.Key.SetValue(konfig,
                    feld.Value is CheckBox checkBox ? checkBox.Checked
                    : type == typeof(int[]) ? text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray()
                    : text.Length == 0 && type == typeof(int?) ? null
                    : (object)int.Parse(text));
            }
            return konfig;
        }

        private Control Feld(string propertyName)
        {
            var property = typeof(AmtstätigkeitenKonfig).GetProperty(propertyName);
            var wert = property.GetValue(konfig);
            // bool properties get a CheckBox and all others a TextBox. A null value shows as empty
            // text.
            Control feld = wert is bool check
                ? new CheckBox { Checked = check }
                : new TextBox { Text = wert is int[] liste ? string.Join(", ", liste) : Convert.ToString(wert), Width = 160 };
            felder[property] = feld;
            return feld;
        }

        private void AddZeile(string text, params Control[] controls)
        {
            // RowCount++ yields the old count, so each call fills the next new row.
            var zeile = tabelle.RowCount++;
            tabelle.Controls.Add(new Label { Text = text, AutoSize = true, Margin = new Padding(3, 6, 3, 0) }, 0, zeile);
            for (int spalte = 0; spalte < controls.Length; spalte++)
            {
                tabelle.Controls.Add(controls[spalte], spalte + 1, zeile);
            }
        }
    }
}
