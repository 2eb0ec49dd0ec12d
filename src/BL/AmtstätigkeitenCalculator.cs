/*
 * Classifies the activities of one evaluation year by the process records (Vorgänge) of their
 * orders, through a chain of steps that each change the shared activity list and Vorgang list in
 * place and return the same instance. Later steps read flags that earlier ones set.
 * CalcAmtstätigkeitVorgänge feeds IsErledigt and IsUnerledigt, and
 * AddClonedAmtstätigkeitenFromAnsatzdaten sets HasAnsatzdaten and IsMissingAnsatzleistung.
 * WerteUnerledigteAus skips entries already given AuftragIdErledigt, and RemoveUnrelevantes drops
 * entries with neither id set. ToList hands back the list object that came into the constructor.
 */
using VELVORA.Amtstätigkeiten.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace VELVORA.Amtstätigkeiten.BL
{
    public class AmtstätigkeitenCalculator
    {
        private List<Amtstätigkeit> amtstätigkeiten;
        /// <summary>
        /// Shared with the caller, so removals and Ende changes made here are visible outside, and
        /// BindingList raises ListChanged for each removal.
        /// </summary>
        private readonly BindingList<IVorgang> vorgänge;
        private readonly IAmtsstatistik amtsstatistik;
        private readonly IAuftragRepository auftragRepository;

        public AmtstätigkeitenCalculator(IAmtsstatistik amtsstatistik, List<Amtstätigkeit> amtstätigkeiten, BindingList<IVorgang> vorgänge, IAuftragRepository auftragRepository)
        {
            this.auftragRepository = auftragRepository;
            this.amtsstatistik = amtsstatistik;
            this.vorgänge = vorgänge;
            this.amtstätigkeiten = amtstätigkeiten;
        }

        public AmtstätigkeitenCalculator FilterVorgängeAusSpäterenJahren()
        {
            var jahr = amtsstatistik.AuswertungsJahr;

            // The matches are materialized first because removing from the BindingList while
            // enumerating it would throw; Vorgänge without Datum are kept.
            var vorgangsToRemove = vorgänge.Where(vorgang => vorgang.Datum.HasValue && vorgang.Datum.Value.Year > jahr).ToList();
            foreach (var vorgangToRemove in vorgangsToRemove)
            {
                vorgänge.Remove(vorgangToRemove);
            }
            return this;
        }

        public AmtstätigkeitenCalculator KorrigiereEndeDatumVonVorgängen()
        {
            var jahr = amtsstatistik.AuswertungsJahr;

            // An Ende after the evaluation year is cleared so the Vorgang counts as still open at
            // year end, e.g. year 2023 and Ende 2024-02-01 becomes null; only properties change,
            // so the lazy query is safe to enumerate here.
            var vorgängeMitEndeNachDemJahr = vorgänge.Where(vorgang => vorgang.Ende != null).Where(vorgang => vorgang.Ende.Value.Year > jahr);
            foreach (var vorgang in vorgängeMitEndeNachDemJahr)
            {
                vorgang.Ende = null;
            }
            return this;
        }

        public AmtstätigkeitenCalculator RemoveUnrelevanteAufträge()
        {
            var vorgangsartIdStorniert = amtsstatistik.Konfig.VorgangsartIdStorniert;

            var stornierteAuftragIds = vorgänge.Where(o => o.VorgangsartId == vorgangsartIdStorniert).Select(o => o.AuftragId);
            // Joins activities to Vorgänge by AuftragId and picks orders whose completion Vorgang
            // (the Vorgangsart mapped from the activity's Leistungsart) is not dated in the year;
            // a null Datum gives a null Year, which also differs from the year. One such row is
            // enough, even when another completion Vorgang lies in the year. An unmapped
            // Leistungsart makes the dictionary indexer throw.
            var amtstätigkeitenAuftragIdsToRemove = amtstätigkeiten.Join(vorgänge, o => o.AuftragId, v => v.AuftragId, (a, v) => new { a, v }).Where(av => av.v.VorgangsartId == amtsstatistik.LeistungsartenVorgangsartDict[av.a.Leistungsart] && av.v.Datum?.Year != amtsstatistik.AuswertungsJahr).Select(av => av.v.AuftragId);
            // ToArray fixes the set once, so the repository call and RemoveAll use the same ids
            // and RemoveAll does not re-run the query for each element.
            var auftragIdsToRemove = stornierteAuftragIds.Concat(amtstätigkeitenAuftragIdsToRemove).Distinct().ToArray();

            // The temp table is cut down to the same orders as the in-memory list below.
            auftragRepository.RemoveAufträgeFromTempTable(auftragIdsToRemove);

            amtstätigkeiten.RemoveAll(o => auftragIdsToRemove.Contains(o.AuftragId));

            return this;
        }

        public AmtstätigkeitenCalculator CalcAmtstätigkeitVorgänge()
        {
            var jahr = amtsstatistik.AuswertungsJahr;
            var vorgangsartIdStorniert = amtsstatistik.Konfig.VorgangsartIdStorniert;
            var vorgangsartIdAuftragAufgelöst = amtsstatistik.Konfig.VorgangsartIdAuftragAufgelöst;
            var vorgangsartIdMessbereit = amtsstatistik.Konfig.VorgangsartIdGebäudevermessungVermessungsreif;
            var vorgangsartIdWiedervorlage = amtsstatistik.Konfig.VorgangsartIdWiedervorlage;
            var vorgangsartIdAngemeldeteGebäudeeinmessung = amtsstatistik.Konfig.VorgangsartIdGebäudevermessungNichtVermessungsreif;

            foreach (var amtstätigkeit in amtstätigkeiten)
            {
                // Lazy query, so each flag below scans the Vorgang list again.
                var vorgangs = vorgänge.Where(o => o.AuftragId == amtstätigkeit.AuftragId);
                var vorgangsMitErledigungsvorgang = vorgangs.Where(v => v.VorgangsartId == amtsstatistik.LeistungsartenVorgangsartDict[amtstätigkeit.Leistungsart]);

                amtstätigkeit.HasVorgangStorniert = vorgangs.Any(v => v.VorgangsartId == vorgangsartIdStorniert);
                amtstätigkeit.HasVorgangAuftragAufgelöst = vorgangs.Any(v => v.VorgangsartId == vorgangsartIdAuftragAufgelöst);
                amtstätigkeit.HasErledigungsvorgang = vorgangsMitErledigungsvorgang.Count() > 0;
                amtstätigkeit.IsErledigungsvorgangImJahr = vorgangsMitErledigungsvorgang.Any(v => v.Datum != null && v.Datum.Value.Year == jahr);
                amtstätigkeit.HasVorgangMessbereit = vorgangs.Any(v => v.VorgangsartId == vorgangsartIdMessbereit);
                // A null configured id leaves the flag false; open means Ende is null, which
                // includes Endes cleared by KorrigiereEndeDatumVonVorgängen.
                amtstätigkeit.HasVorgangWiedervorlageOffen = vorgangsartIdWiedervorlage != null && vorgangs.Any(v => v.VorgangsartId == vorgangsartIdWiedervorlage && v.Ende == null);
                amtstätigkeit.HasVorgangGebäudeeinmessungErledigt = vorgangs.Any(v => v.VorgangsartId == vorgangsartIdAngemeldeteGebäudeeinmessung);
            }

            return this;
        }

        /// <summary>
        /// Needs a completion Vorgang, no open Wiedervorlage, and either billing data or no
        /// Ansatzdaten; HasAnsatzdaten is only set by AddClonedAmtstätigkeitenFromAnsatzdaten, so
        /// the result can change after that step.
        /// </summary>
        private bool IsErledigt(Amtstätigkeit amtstätigkeit)
        {
            return amtstätigkeit.HasErledigungsvorgang && (amtstätigkeit.RechnungsdatenId != null || !amtstätigkeit.HasAnsatzdaten) && !amtstätigkeit.HasVorgangWiedervorlageOffen;
        }

        /// <summary>
        /// This can hold for an entry that IsErledigt also accepts (billing data present plus a
        /// missing Ansatzleistung); WerteUnerledigteAus then defers to the erledigt marking.
        /// </summary>
        private bool IsUnerledigt(Amtstätigkeit amtstätigkeit)
        {
            return !amtstätigkeit.HasVorgangAuftragAufgelöst
                && (!amtstätigkeit.HasErledigungsvorgang || amtstätigkeit.HasVorgangWiedervorlageOffen || (amtstätigkeit.HasAnsatzdaten && amtstätigkeit.IsMissingAnsatzleistung));
        }

        public AmtstätigkeitenCalculator AddClonedAmtstätigkeitenFromAnsatzdaten(IAnsatzdatenRepository ansatzdatenRepository)
        {
            var jahr = amtsstatistik.AuswertungsJahr;
            ansatzdatenRepository.Load();
            var ansatzdaten = ansatzdatenRepository.GetItems().ToList();
            var ansatzParser = new AnsatzParser();
            // The snapshot is needed because the loop adds clones to and removes originals from
            // the same list; added clones are not visited again.
            foreach (var amtstätigkeit in amtstätigkeiten.Where(a => IsErledigt(a)).ToList())
            {
                var ansätze = ansatzdaten.Where(o => o.AuftragId == amtstätigkeit.AuftragId);
                // Set after the IsErledigt filter has already been evaluated for this entry.
                amtstätigkeit.HasAnsatzdaten = ansätze.Count() > 0;

                var clonedAmtstätigkeiten = new List<Amtstätigkeit>();
                foreach (var ansatz in ansätze)
                {
                    try
                    {
                        var ansatzLeistung = ansatzParser.GetAnsatzLeistungFrom(ansatz.XmlDaten);
                        if (ansatzLeistung != null)
                        {
                            var clone = amtstätigkeit.Clone();
                            clone.Leistungsart = ansatzLeistung.Leistungsart;
                            clone.GrenzpunkteGebäudeQkm = ansatzLeistung.GrenzpunkteGebäudeQkm;
                            clone.RechnungsdatenId = ansatz.RechnungsdatenId;
                            var vorgangsMitErledigungsvorgang = vorgänge
                                .Where(o => o.AuftragId == amtstätigkeit.AuftragId)
                                .Where(v => v.VorgangsartId == amtsstatistik.LeistungsartenVorgangsartDict[clone.Leistungsart]);
                            clone.HasErledigungsvorgang = vorgangsMitErledigungsvorgang.Count() > 0;
                            clone.IsErledigungsvorgangImJahr = vorgangsMitErledigungsvorgang.Any(v => v.Datum != null && v.Datum.Value.Year == jahr);
                            if (clone.HasErledigungsvorgang)
                            {
                                // Clones without a completion Vorgang for their Leistungsart are
                                // dropped.
                                clonedAmtstätigkeiten.Add(clone);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any parser or lookup error aborts the whole step, wrapped with the order
                        // and billing ids.
                        throw new Exception($"Beim Auswerten der Ansatzdaten von Auftrag-ID \"{ansatz.AuftragId}\" | Rechnungsdaten-ID \"{ansatz.RechnungsdatenId}\" ist ein Fehler aufgetreten: {ex.Message}", ex);
                    }
                }
                amtstätigkeiten.AddRange(clonedAmtstätigkeiten);

                // The original is replaced when some clone carries its Leistungsart. Example:
                // original A, Ansätze parse to A and B, each with a completion Vorgang, gives two
                // clones and the original is removed. With only B, the original stays and is
                // flagged as missing its Ansatzleistung.
                if (clonedAmtstätigkeiten.Count(o => o.Leistungsart == amtstätigkeit.Leistungsart) == 0)
                {
                    amtstätigkeit.IsMissingAnsatzleistung = ansätze.Count() > 0;
                }
                else
                {
                    amtstätigkeiten.Remove(amtstätigkeit);
                }
            }
            return this;
        }

        public AmtstätigkeitenCalculator WerteErledigteAus()
        {
            // Marks completion by copying AuftragId, which excludes the entry from
            // WerteUnerledigteAus.
            foreach (var amtstätigkeit in amtstätigkeiten.Where(a => IsErledigt(a)).ToList())
            {
                amtstätigkeit.AuftragIdErledigt = amtstätigkeit.AuftragId;
            }
            return this;
        }

        public AmtstätigkeitenCalculator WerteUnerledigteAus()
        {
            var jahr = amtsstatistik.AuswertungsJahr;
            var vorgangsartIdGebäudevermessungVermessungsreif = amtsstatistik.Konfig.VorgangsartIdGebäudevermessungVermessungsreif;
            var vorgangsartIdGebäudevermessungNichtVermessungsreif = amtsstatistik.Konfig.VorgangsartIdGebäudevermessungNichtVermessungsreif;
            var useMessbereitDatumEnde = amtsstatistik.Konfig.MessbereitDatumEnde;
            var useGebäudeeinmessungErledigtDatumEnde = amtsstatistik.Konfig.AngemeldeteGebäudeeinmessungDatumEnde;

            // Lazy, but the loop only changes properties that the filter reads by setting them
            // back to null, so enumeration is unaffected.
            var amtstätigkeitenUnerledigt = amtstätigkeiten.Where(a => a.AuftragIdErledigt == null && IsUnerledigt(a));
            // Last tick of the year, e.g. 2023 gives 2023-12-31 23:59:59.9999999.
            var ende = new DateTime(jahr + 1, 1, 1).AddTicks(-1);
            foreach (var amtstätigkeit in amtstätigkeitenUnerledigt)
            {
                var vorgangs = vorgänge.Where(o => o.AuftragId == amtstätigkeit.AuftragId);

                amtstätigkeit.AuftragIdUnerledigt = amtstätigkeit.AuftragId;

                // Only Gebäude entries are reclassified; other Leistungsarten just keep
                // AuftragIdUnerledigt.
                if (amtstätigkeit.Leistungsart == Leistungsart._1_7_Gebäude)
                {
                    // LastOrDefault takes the latest entry in the BindingList's order, not by
                    // date.
                    var vorgangMessbereit = vorgangs.LastOrDefault(v => v.VorgangsartId == vorgangsartIdGebäudevermessungVermessungsreif);
                    var vorgangGebäudeeinmessungNichtVermessungsreif = vorgangs.LastOrDefault(v => v.VorgangsartId == vorgangsartIdGebäudevermessungNichtVermessungsreif);
                    // With an open Wiedervorlage, a vermessungsreif Vorgang is treated as nicht
                    // vermessungsreif and takes the 1.7.3/1.7.4 branch.
                    if (amtstätigkeit.HasVorgangWiedervorlageOffen)
                    {
                        if (vorgangMessbereit != null)
                        {
                            vorgangGebäudeeinmessungNichtVermessungsreif = vorgangMessbereit;
                            vorgangMessbereit = null;
                        }
                    }
                    if (vorgangMessbereit != null)
                    {
                        amtstätigkeit.MessbereitDatum = vorgangMessbereit.Datum;
                        amtstätigkeit.MessbereitEnde = vorgangMessbereit.Ende;
                        // Five months before year end, e.g. 2023 gives 2023-07-31
                        // 23:59:59.9999999; a chosen date of 2023-09-01 yields 1.7.1, 2023-03-01
                        // or null yields 1.7.2, since a lifted comparison with null is false.
                        amtstätigkeit.L1_7_1Kriterium = ende.AddMonths(-5);
                        amtstätigkeit.MessbereitGewähltesDatum = useMessbereitDatumEnde ? vorgangMessbereit.Ende : vorgangMessbereit.Datum;
                        amtstätigkeit.Leistungsart = amtstätigkeit.MessbereitGewähltesDatum >= amtstätigkeit.L1_7_1Kriterium
                            ? Leistungsart._1_7_1_Gebäudegrundriss : Leistungsart._1_7_2_Gebäudegrundriss;
                    }
                    else if (vorgangGebäudeeinmessungNichtVermessungsreif != null)
                    {
                        amtstätigkeit.GebäudeeinmessungErledigtDatum = vorgangGebäudeeinmessungNichtVermessungsreif.Datum;
                        amtstätigkeit.GebäudeeinmessungErledigtEnde = vorgangGebäudeeinmessungNichtVermessungsreif.Ende;
                        // One year before year end, e.g. 2023 gives 2022-12-31 23:59:59.9999999;
                        // 2023-01-10 yields 1.7.3, 2022-06-01 or null yields 1.7.4.
                        amtstätigkeit.L1_7_2Kriterium = ende.AddYears(-1);
                        amtstätigkeit.GebäudeeinmessungGewältesDatum = useGebäudeeinmessungErledigtDatumEnde ? vorgangGebäudeeinmessungNichtVermessungsreif.Ende : vorgangGebäudeeinmessungNichtVermessungsreif.Datum;
                        amtstätigkeit.Leistungsart = amtstätigkeit.GebäudeeinmessungGewältesDatum >= amtstätigkeit.L1_7_2Kriterium
                            ? Leistungsart._1_7_3_Gebäudegrundriss : Leistungsart._1_7_4_Gebäudegrundriss;
                    }
                    else
                    {
                        // A Gebäude entry with neither Vorgang loses both ids and is dropped by
                        // RemoveUnrelevantes.
                        amtstätigkeit.AuftragIdErledigt = null;
                        amtstätigkeit.AuftragIdUnerledigt = null;
                    }
                }
            }

            return this;
        }

        public AmtstätigkeitenCalculator RemoveUnrelevantes()
        {
            // Keeps only entries marked erledigt or unerledigt.
            amtstätigkeiten.RemoveAll(a => !a.AuftragIdUnerledigt.HasValue && !a.AuftragIdErledigt.HasValue);
            return this;
        }

        /// <summary>
        /// Returns the caller's own list instance with all changes, not a copy.
        /// </summary>
        public List<Amtstätigkeit> ToList()
        {
            return amtstätigkeiten;
        }
    }
}
