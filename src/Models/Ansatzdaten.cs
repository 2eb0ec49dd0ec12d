/*
 * Wraps one result row of AnsatzdatenQuery; each property reads the column named like itself,
 * matching the query's aliases AuftragId, XmlDaten and RechnungsdatenId.
 */
using VELVORA.Core.Data;
using VELVORA.GEObüroDB.V1_2;
using System.Data;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class Ansatzdaten : DataRowItem, IAnsatzdaten
    {
        public int AuftragId => GetValue<int>(nameof(AuftragId));
        public string XmlDaten => GetValue<string>(nameof(XmlDaten));
        public int RechnungsdatenId => GetValue<int>(nameof(RechnungsdatenId));

        public Ansatzdaten(DataRow row) : base(row) { }
    }
}
