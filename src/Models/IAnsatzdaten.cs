namespace VELVORA.Amtstätigkeiten.Models
{
    /// <summary>
    /// One Ansatz per Auftrag and Rechnungsdaten. XmlDaten is parsed by AnsatzParser.
    /// </summary>
    public interface IAnsatzdaten
    {
        int AuftragId { get; }
        string XmlDaten { get; }
        int RechnungsdatenId { get; }
    }
}
