/*
 * Repository that reads Ansatzdaten rows through the inherited DataRowItemRepository, using the
 * connector and AnsatzdatenQuery it receives, and adds no logic of its own.
 */
using VELVORA.Core.Config;
using VELVORA.Core.Contracts.Data;
using VELVORA.Amtstätigkeiten;
using VELVORA.Core.Data;
using VELVORA.GEObüro.Data;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class AnsatzdatenRepository : DataRowItemRepository<Ansatzdaten, IAnsatzdaten>, IAnsatzdatenRepository
    {
        public AnsatzdatenRepository(IDbConnector connector, AnsatzdatenQuery query) : base(connector, query)
        {
        }
    }
}
