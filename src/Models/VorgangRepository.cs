/*
 * Repository that reads Vorgang rows through the inherited base class, using the given connector
 * and VorgangQuery, and adds no logic.
 */
using VELVORA.Core.Contracts.Data;
using VELVORA.Core.Data;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class VorgangRepository : DataRowItemRepository<Vorgang, IVorgang>, IVorgangRepository
    {
        public VorgangRepository(IDbConnector connector, VorgangQuery query) : base(connector, query)
        {
        }
    }
}
