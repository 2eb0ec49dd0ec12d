using VELVORA.Amtstätigkeiten.Models;
using System.Collections.Generic;

namespace VELVORA.Amtstätigkeiten.BL
{
    public interface IAmtsstatistik
    {
        /// <summary>
        /// Maps each Leistungsart to its Erledigungs-Vorgangsart. A null value matches no Vorgang,
        /// and a missing key throws.
        /// </summary>
        Dictionary<Leistungsart, int?> LeistungsartenVorgangsartDict { get; }
        int AuswertungsJahr { get; }
        AmtstätigkeitenKonfig Konfig { get; }

        bool IsTopf1Auftragsart(int auftragsartId);
        Leistungsart GetLeistungsartFor(int auftragsartId);
        IAmtsstatistik FilterByMitarbeiter(int? mitarbeiterVerantwortlichId);
        IAmtsstatistik FilterByAuftragsListe(int? auftragslisteId);
        AuftragsLoader AuswertenFürDasJahr(int auswertungsJahr);
    }
}
