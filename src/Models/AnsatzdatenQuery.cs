/*
 * Supplies SQL that returns, for each GBRechnungsdatenArtikelstamm row, its XmlDaten, its
 * Rechnungsdaten id and that Rechnungsdaten's Auftrag id. The rows are restricted by the join
 * fragment from AuftragRepository.AuftragIdsJoin, and the aliases match the Ansatzdaten property
 * names.
 */
using VELVORA.GEObüroDB.V1_2;
using VELVORA.Core.Contracts.Data;
using System.Collections.Generic;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class AnsatzdatenQuery : ISelectQuery
    {
        /// <summary>
        /// The string is rebuilt on every read, so the current value of AuftragIdsJoin is used each
        /// time.
        /// </summary>
        public string Select => $@"
  select GBRechnungsdaten.#Auftrag as 'AuftragId', 
  GBRechnungsdatenArtikelstamm.XmlDaten,
  GBRechnungsdatenArtikelstamm.#Rechnungsdaten as 'RechnungsdatenId'
  from
  GBRechnungsdatenArtikelstamm
  inner join GBRechnungsdaten on GBRechnungsdatenArtikelstamm.#Rechnungsdaten = GBRechnungsdaten.ID
	{AuftragRepository.AuftragIdsJoin}=GBRechnungsdaten.#Auftrag
";

        public string TableSelect => null;

        public IEnumerable<object> Parameters => null;
    }
}
