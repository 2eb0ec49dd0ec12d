using VELVORA.Core.Contracts.Data;

namespace VELVORA.Amtstätigkeiten.Models
{
    /// <summary>
    /// Also manages the temp table of AuftragIds that other queries join against.
    /// </summary>
    public interface IAuftragRepository : IDataRowItemRepository<IAuftrag>
    {
        void InsertAuftragsIdsIntoTempTable();
        void DropTempTableIfExists();
        void RemoveAufträgeFromTempTable(int[] auftragIds);
    }
}
