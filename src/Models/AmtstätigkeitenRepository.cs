/*
 * Builds the year's list of Amtstätigkeit by running one fixed chain of Amtsstatistik steps and
 * exposes the result through DataSource. Load first empties the current list and shows a wait
 * dialog while it works. Whether the chain succeeds or throws, it then hides the dialog and asks
 * the Auftrag repository to drop its temp table if present. If the chain throws, the exception
 * propagates and DataSource stays empty.
 */
using VELVORA.Core.Forms.Views.WaitView;
using VELVORA.Core.Data;
using VELVORA.GEObüroDB.V1_2;
using System.Collections.Generic;
using VELVORA.Amtstätigkeiten.BL;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class AmtstätigkeitenRepository
    {
        private readonly IAnsatzdatenRepository ansatzdatenRepository;
        private readonly IVorgangRepository vorgangRepository;
        private readonly IAuftragRepository auftragRepository;

        /// <summary>
        /// Clear empties the old list object itself before a new list replaces it, so a caller
        /// still holding the previous DataSource sees it become empty.
        /// </summary>
        public IEnumerable<Amtstätigkeit> DataSource => dataSource;
        private List<Amtstätigkeit> dataSource = new List<Amtstätigkeit>();

        public AmtstätigkeitenRepository(
            IAuftragRepository auftragRepository,
            IVorgangRepository vorgangRepository,
            IAnsatzdatenRepository ansatzdatenRepository)
        {
            this.auftragRepository = auftragRepository;
            this.vorgangRepository = vorgangRepository;
            this.ansatzdatenRepository = ansatzdatenRepository;
        }

        public void Load(
            int? mitarbeiterVerantwortlichId,
            int? auftragslisteId,
            int jahr,
            AmtstätigkeitenKonfig konfig)
        {
            dataSource.Clear();
            try
            {
                WaitController.Show("Amtstätigkeiten", "Laden...", null);
                // Each call returns the object the next call runs on. Both filters and the year
                // are set before LoadAufträgeBisZumAuswertungsJahr, and the Ansatzdaten repository
                // is only used at AddClonedAmtstätigkeitenFromAnsatzdaten.
                dataSource = new Amtsstatistik(auftragRepository, vorgangRepository, konfig)
                    .FilterByAuftragsListe(auftragslisteId)
                    .FilterByMitarbeiter(mitarbeiterVerantwortlichId)
                    .AuswertenFürDasJahr(jahr)
                    .LoadAufträgeBisZumAuswertungsJahr()
                    .CreateAmtstätigkeiten()
                    .FilterVorgängeAusSpäterenJahren()
                    .KorrigiereEndeDatumVonVorgängen()
                    .RemoveUnrelevanteAufträge()
                    .CalcAmtstätigkeitVorgänge()
                    .AddClonedAmtstätigkeitenFromAnsatzdaten(ansatzdatenRepository)
                    .WerteErledigteAus()
                    .WerteUnerledigteAus()
                    .RemoveUnrelevantes()
                    .ToList();
            }
            finally
            {
                WaitController.Hide();
                // This sits in finally so it runs after a failed load as well as after a
                // successful one.
                auftragRepository.DropTempTableIfExists();
            }
        }
    }
}
