/*
 * Selects events for the orders held in the temp table filled by AuftragRepository, limited to
 * events dated up to the evaluation year and to the Vorgangsart IDs named in the configuration.
 * Setting Konfig builds the list of IDs, so it must be set before Select is read. Amtsstatistik
 * sets Konfig and Jahr before loading.
 */
using VELVORA.Core.Contracts.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class VorgangQuery : ISelectQuery
    {
        private AmtstätigkeitenKonfig konfig;
        private List<int> vorgangsarten;

        public IEnumerable<object> Parameters => null;
        public AmtstätigkeitenKonfig Konfig {
            get => konfig;
            set
            {
                // A null value fails in the list initializer, because the getter returns it; each
                // unset ID becomes -1, and Distinct in Select collapses repeated IDs such as
                // several -1 entries.
                konfig = value;
                vorgangsarten = new List<int>
                {
                    Konfig.VorgangsartIdStorniert ?? -1,
                    Konfig.VorgangsartIdAbschnittAngelegt ?? -1,

					Konfig.VorgangsartIdAuftragAufgelöst ?? -1,
                    Konfig.VorgangsartIdGebäudevermessungVermessungsreif ?? -1,
                    Konfig.VorgangsartIdWiedervorlage ?? -1,
                    Konfig.VorgangsartIdGebäudevermessungNichtVermessungsreif ?? -1,

                    Konfig.VorgangsartIdLeistungsart1_1 ?? -1,
                    Konfig.VorgangsartIdLeistungsart1_2 ?? -1,
                    Konfig.VorgangsartIdLeistungsart1_3 ?? -1,
                    Konfig.VorgangsartIdLeistungsart1_5 ?? -1,
                    Konfig.VorgangsartIdLeistungsart1_6 ?? -1,
                    Konfig.VorgangsartIdLeistungsart1_7 ?? -1,
                    Konfig.VorgangsartIdLeistungsart1_8 ?? -1,
                    Konfig.VorgangsartIdLeistungsart2_1 ?? -1,
                    Konfig.VorgangsartIdLeistungsart2_2 ?? -1,
                    Konfig.VorgangsartIdLeistungsart3 ?? -1,
                };
            }
        }
        public int? Jahr { get; set; }

        public string AuftragIdJoin => AuftragRepository.AuftragIdsJoin;
        /// <summary>
        /// Rows with a null Datum fail the YEAR comparison in SQL and are left out; the join
        /// requires the temp table to exist on the same connection.
        /// </summary>
        public string Select => $@"select ID as 'VorgangId',
#Auftrag as 'AuftragId',
#Vorgangsart as 'VorgangsartId',
Datum,
Ende
from GBVorgang
{AuftragIdJoin}=GBVorgang.#Auftrag
WHERE YEAR(Datum) <= {Jahr} AND #Vorgangsart in ({String.Join(",", vorgangsarten.Distinct())})";

        public string TableSelect => null;
    }
}
