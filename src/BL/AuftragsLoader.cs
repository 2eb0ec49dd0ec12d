/*
 * Loads the orders, records their ids in a temp table, and wraps the loaded items in an
 * AmtstätigkeitenLoader, which is the next step toward the calculator.
 */
using VELVORA.Amtstätigkeiten.Models;

namespace VELVORA.Amtstätigkeiten.BL
{
    public class AuftragsLoader
    {
        private readonly IAmtsstatistik amtsstatistik;
        private readonly IAuftragRepository auftragRepository;
        private readonly IVorgangRepository vorgangRepository;

        public AuftragsLoader(
           IAmtsstatistik amtsstatistik, IAuftragRepository auftragRepository, IVorgangRepository vorgangRepository)
        {
            this.vorgangRepository = vorgangRepository;
            this.auftragRepository = auftragRepository;
            this.amtsstatistik = amtsstatistik;
        }

        public AmtstätigkeitenLoader LoadAufträgeBisZumAuswertungsJahr()
        {
            auftragRepository.Load();
            // Runs after Load and before GetItems. The same repository instance goes on through
            // the loader to the calculator.
            auftragRepository.InsertAuftragsIdsIntoTempTable();         

            return new AmtstätigkeitenLoader(amtsstatistik, auftragRepository.GetItems(), vorgangRepository, auftragRepository);
        }
    }
}
