using VELVORA.Core.Contracts.Data;

namespace VELVORA.Amtstätigkeiten.Models
{
    /// <summary>
    /// Repository of IVorgang items that adds no members of its own.
    /// </summary>
    public interface IVorgangRepository : IDataRowItemRepository<IVorgang>
    {
    }
}
