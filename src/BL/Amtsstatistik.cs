/*
 * Builds the setup for a yearly evaluation of orders and their events. The constructor derives
 * lookup dictionaries from the configuration through Leistungsarten. The fluent filter calls only
 * store values. AuswertenFürDasJahr then writes the year, the filters and the Auftragsart-to-years
 * map into the shared query objects of both repositories and hands them to a new AuftragsLoader.
 * Filters must therefore be set before AuswertenFürDasJahr, and they stay on the instance for
 * later evaluations until they are overwritten.
 */
using VELVORA.Amtstätigkeiten.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELVORA.Amtstätigkeiten.BL
{
    public class Amtsstatistik : IAmtsstatistik
    {
        private readonly IAuftragRepository auftragRepository;
        private readonly IVorgangRepository vorgangRepository;
        /// <summary>
        /// Null means the filter is not applied; a value stays in effect until it is replaced by
        /// another call, including one with null.
        /// </summary>
        private int? mitarbeiterVerantwortlichId = null;
        private int? auftragslisteId = null;
        public Dictionary<Leistungsart, int[]> LeistungsartenAuftragsartenDict { get; set; }
        public Dictionary<Leistungsart, int> LeistungsartenJahreDict { get; set; }
        public Dictionary<Leistungsart, int?> LeistungsartenVorgangsartDict { get; set; }
        public Dictionary<int, int> AuftragsartenJahreDict { get; set; }
        public int AuswertungsJahr { get; set; }
        public AmtstätigkeitenKonfig Konfig { get; }

        public Amtsstatistik(IAuftragRepository auftragRepository, IVorgangRepository vorgangRepository, AmtstätigkeitenKonfig konfig)
        {
            this.Konfig = konfig;
            this.vorgangRepository = vorgangRepository;
            this.auftragRepository = auftragRepository;

            var leistungsarten = new Leistungsarten(konfig);
            this.LeistungsartenAuftragsartenDict = leistungsarten.CreateAuftragsartenDict();
            LeistungsartenJahreDict = leistungsarten.CreateJahreDict();
            LeistungsartenVorgangsartDict = leistungsarten.CreateVorgangsartDict();
            AuftragsartenJahreDict = leistungsarten.CreateAuftragsartenJahreFrom();
        }

        public bool IsTopf1Auftragsart(int auftragsartId)
        {
            // The indexer throws KeyNotFoundException if a Topf1 Leistungsart has no entry in the
            // dictionary; the loop returns true at the first list that contains the ID.
            foreach(var leistungsart in Leistungsarten.Topf1Leistungsarten)
            {
                if (LeistungsartenAuftragsartenDict[leistungsart].Contains(auftragsartId))
                {
                    return true;
                }
            }
            return false;
        }

        public int? GetVorgangsartFor(Leistungsart leistungsart)
        {
            return LeistungsartenVorgangsartDict[leistungsart];
        }

        public Leistungsart GetLeistungsartFor(int auftragsartId)
        {
            // First throws InvalidOperationException when no list contains the ID; if several
            // lists contain it, the first entry in dictionary enumeration order decides.
            return LeistungsartenAuftragsartenDict.First(o => o.Value.Contains(auftragsartId)).Key;
        }

        public IAmtsstatistik FilterByMitarbeiter(int? mitarbeiterVerantwortlichId)
        {
            this.mitarbeiterVerantwortlichId = mitarbeiterVerantwortlichId;
            return this;
        }

        public IAmtsstatistik FilterByAuftragsListe(int? auftragslisteId)
        {
            this.auftragslisteId = auftragslisteId;
            return this;
        }

        public AuftragsLoader AuswertenFürDasJahr(int auswertungsJahr)
        {
            this.AuswertungsJahr = auswertungsJahr;

            // InitVorgangQuery reads AuswertungsJahr, so the assignment above must run first.
            InitVorgangQuery();
            InitAuftragQuery(auswertungsJahr);
            return new AuftragsLoader(this, auftragRepository, vorgangRepository);
        }

        private void InitAuftragQuery(int auswertungsJahr)
        {
            // The cast requires the repository's Query to be an AuftragQuery; that object is
            // shared and mutated, so each evaluation overwrites the settings of the previous one.
            var query = (AuftragQuery)auftragRepository.Query;
            query.AuftragsartIds = this.AuftragsartenJahreDict;
            query.MitarbeiterVerantwortlichId = mitarbeiterVerantwortlichId;
            query.AuftragslisteId = auftragslisteId;
            query.JahrAuswertung = auswertungsJahr;
            query.AbschnittAngelegtId = Konfig.VorgangsartIdAbschnittAngelegt;
        }

        private void InitVorgangQuery()
        {
            var query = (VorgangQuery)vorgangRepository.Query;
            query.Konfig = this.Konfig;
            query.Jahr = AuswertungsJahr;
        }
    }
}
