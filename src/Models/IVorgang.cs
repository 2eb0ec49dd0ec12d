using System;

namespace VELVORA.Amtstätigkeiten.Models
{
    public interface IVorgang
    {
        int VorgangId { get; }
        int AuftragId { get; }
        int VorgangsartId { get; }
        DateTime? Datum { get; }
        /// <summary>
        /// Settable so the calculator can clear Ende values that fall after AuswertungsJahr.
        /// </summary>
        DateTime? Ende { get; set; }
    }
}
