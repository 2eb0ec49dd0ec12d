namespace VELVORA.Amtstätigkeiten.Models
{
    /// <summary>
    /// Read-only Auftrag data, and AuftragId is the value stored in the temp table.
    /// </summary>
    public interface IAuftrag
    {
        int AuftragId { get; }
        int AuftragsartId { get; }
        int? MitarbeiterVerantwortlichId { get; }
    }
}
