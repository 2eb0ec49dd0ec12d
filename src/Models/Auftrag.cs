/*
 * Read-only wrapper around a DataRow from AuftragQuery; each property reads the column whose name
 * matches the property, as aliased in that query.
 */
using VELVORA.Core.Data;
using System.Data;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class Auftrag : DataRowItem, IAuftrag
    {
        public int AuftragId => GetValue<int>(nameof(AuftragId));

        public int AuftragsartId => GetValue<int>(nameof(AuftragsartId));

        public int? MitarbeiterVerantwortlichId => GetValue<int?>(nameof(MitarbeiterVerantwortlichId));
        
        public Auftrag(DataRow row) : base(row)
        {
        }
    }
}
