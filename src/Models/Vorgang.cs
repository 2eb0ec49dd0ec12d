/*
 * Wraps a DataRow from VorgangQuery, with columns named after the properties; every value is
 * read-only except Ende, which writes back to the row and raises a change notification.
 */
using VELVORA.Core.Data;
using System;
using System.Data;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class Vorgang : DataRowItem, IVorgang
    {
        public int VorgangId => GetValue<int>(nameof(VorgangId));
        public int AuftragId => GetValue<int>(nameof(AuftragId));
        public int VorgangsartId => GetValue<int>(nameof(VorgangsartId));
        public DateTime? Datum => GetValue<DateTime?>(nameof(Datum));
        public DateTime? Ende { get => GetValue<DateTime?>(nameof(Ende)); 
            set
            {
                // An equal value, including null against null, returns early, so the row is not
                // written and no notification is raised.
                if (Equals(Ende, value)) return;
                SetValue(nameof(Ende), value);
                OnPropertyChanged(nameof(Ende));
            }
        }

        public Vorgang(DataRow row) : base(row)
        {
        }
    }
}
