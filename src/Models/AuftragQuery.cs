/*
 * Builds the SQL that selects distinct orders relevant to an evaluation year, with optional
 * filters for the responsible employee and an order list. An order counts when its start date
 * falls within a window of years given per Auftragsart. Values are written straight into the SQL
 * text, so TableSelect and Parameters are null.
 */
using VELVORA.Core.Contracts.Data;
using VELVORA.Core.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class AuftragQuery : ISelectQuery
    {
        public Dictionary<int, int> AuftragsartIds { get; set; }
        public int? MitarbeiterVerantwortlichId { get; set; }
        public int? AuftragslisteId { get; set; }
        public int JahrAuswertung { get; set; }

        public int? AbschnittAngelegtId { get; set; }

        /// <summary>
        /// The start date comes from one of three joined events. For an order without Abschnitt it
        /// is its own event of Vorgangsart 1. For an Abschnitt it is the configured
        /// Abschnitt-created event, falling back to the main order's Vorgangsart 1 event. A missing
        /// AbschnittAngelegtId becomes -1 so the statement stays syntactically complete.
        /// </summary>
        public string Select => $@"
select DISTINCT GBAuftrag.ID as 'AuftragId',
	GBAuftrag.#Mitarbeiter#verantwortlich as MitarbeiterVerantwortlichId,
	GBAuftrag.#Auftragsart as AuftragsartId
from GBAuftrag
left outer join GBVorgang HauptauftragVorgang on GBAuftrag.Abschnitt IS NULL AND HauptauftragVorgang.#Auftrag = GBAUftrag.ID AND HauptauftragVorgang.#Vorgangsart=1
left outer join GBVorgang AbschnittVorgang on GBAuftrag.Abschnitt IS NOT NULL AND AbschnittVorgang.#Auftrag = GBAuftrag.ID AND AbschnittVorgang.#Vorgangsart={AbschnittAngelegtId ?? -1}
left outer join GBVorgang AbschnittHauptVorgang on GBAuftrag.Abschnitt IS NOT NULL AND AbschnittHauptVorgang.#Auftrag = GBAuftrag.#Auftrag#Hauptauftrag AND AbschnittHauptVorgang.#Vorgangsart=1
where {AuftragsartBedingung}";

        public string TableSelect => null;
        public IEnumerable<object> Parameters => null;

        private string AuftragsartBedingung
        {
            get
            {
                var bedingung = new ConditionBuilder();
                if (MitarbeiterVerantwortlichId != null)
                {
                    bedingung.AddBedingung($@"GBAuftrag.#Mitarbeiter#verantwortlich = {MitarbeiterVerantwortlichId.Value}");
                }
                if (AuftragslisteId != null)
                {
                    bedingung.AddBedingung($@"GBAuftrag.ID in (select #Auftrag from GBAuftragAuftragsliste where #Auftragsliste = {AuftragslisteId})");
                }
                // AuftragsartIds must be set, because Count on null throws; when the map is empty,
                // no Auftragsart condition is added.
                if (AuftragsartIds.Count() > 0)
                {
                    var auftragsartConditions = new ConditionBuilder();
                    foreach (var auftragsart in AuftragsartIds)
                    {
                        // Example: for key 5 with value 3 and a start year of 2020, the test is
                        // 2020+3-1 >= year and 2020 <= year, so evaluation years 2020 to 2022
                        // match.
                        auftragsartConditions.AddBedingung($@"(GBAuftrag.#Auftragsart={auftragsart.Key} AND YEAR(ISNULL(ISNULL(AbschnittVorgang.Datum,AbschnittHauptVorgang.Datum),HauptauftragVorgang.Datum))+{auftragsart.Value}-1 >= {JahrAuswertung} AND YEAR(ISNULL(ISNULL(AbschnittVorgang.Datum,AbschnittHauptVorgang.Datum),HauptauftragVorgang.Datum)) <= {JahrAuswertung})");
                    }
                    bedingung.AddBedingung(auftragsartConditions.ToConditionWithOR(true));
                }
                return bedingung.ToConditionWithAND();
            }
        }
    }
}
