/*
 * Turns the loaded orders into Amtstätigkeit records and hands them to an
 * AmtstätigkeitenCalculator. Each record's Leistungsart and pot flag come from the statistics
 * service. Before the calculator is built, the Vorgang repository is loaded and its items are
 * passed on with the order repository.
 */
using VELVORA.Amtstätigkeiten.Models;
using System.Collections.Generic;
using System.Linq;

namespace VELVORA.Amtstätigkeiten.BL
{
    public class AmtstätigkeitenLoader
    {
        private readonly IAmtsstatistik amtsstatistik;
        private readonly IEnumerable<IAuftrag> aufträge;
        private readonly IVorgangRepository vorgangRepository;
        private readonly IAuftragRepository auftragRepository;

        public AmtstätigkeitenLoader(IAmtsstatistik amtsstatistik, IEnumerable<IAuftrag> aufträge,
            IVorgangRepository vorgangRepository, IAuftragRepository auftragRepository)
        {
            this.auftragRepository = auftragRepository;
            this.vorgangRepository = vorgangRepository;
            this.aufträge = aufträge;
            this.amtsstatistik = amtsstatistik;
        }

        public AmtstätigkeitenCalculator CreateAmtstätigkeiten()
        {
            // ToList runs the deferred projection once, here and before the Vorgang load. The
            // calculator therefore gets a fixed list and does not re-query the statistics service
            // each time it enumerates.
            var aufträgeAmtstätigkeiten = GetAmtstätigkeitenFromAuftrag(aufträge).ToList();
            // Load is called before GetItems, the same order AuftragsLoader uses on the order
            // repository.
            vorgangRepository.Load();
            var vorgänge = vorgangRepository.GetItems();

            return new AmtstätigkeitenCalculator(amtsstatistik, aufträgeAmtstätigkeiten, vorgänge, auftragRepository);
        }

        private IEnumerable<Amtstätigkeit> GetAmtstätigkeitenFromAuftrag(IEnumerable<IAuftrag> aufträge)
        {
            // Topf2 is the negation of IsTopf1Auftragsart, so every record falls into exactly one
            // of the two pots.
            return aufträge.Select(auftrag => new Amtstätigkeit
            {
                AuftragId = auftrag.AuftragId,
                AuftragsartId = auftrag.AuftragsartId,
                MitarbeiterVerantwortlichId = auftrag.MitarbeiterVerantwortlichId,
                Leistungsart = this.amtsstatistik.GetLeistungsartFor(auftrag.AuftragsartId),
                Topf2 = !this.amtsstatistik.IsTopf1Auftragsart(auftrag.AuftragsartId)
            });
        }
    }
}
