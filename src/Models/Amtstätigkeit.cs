/*
 * Holds one record's order IDs, invoice-related IDs, status flags and nullable dates as plain
 * settable properties with no validation or logic of their own. Clone produces a new instance with
 * every property assigned from the current one, so callers can change a copy without touching the
 * original's fields.
 */
using System;

namespace VELVORA.Amtstätigkeiten.Models
{
	public class Amtstätigkeit
	{
		/// <summary>
		/// Unlike the nullable IDs below, this is a plain int, so an unset instance reports 0 here
		/// rather than null.
		/// </summary>
		public int AuftragId { get; set; }
		public int? AuftragIdErledigt { get; set; }
		public int? AuftragIdUnerledigt { get; set; }

		public int? MitarbeiterVerantwortlichId { get; set; }
		public float? GrenzpunkteGebäudeQkm { get; set; }
		public int? RechnungsdatenId { get; set; }
		public int? RechnungId { get; set; }
		public int? RechnungVorgangId { get; set; }
		public int? RechnungDokumentId { get; set; }
		public bool IsMissingAnsatzleistung { get; set; }
		public int AuftragsartId { get; set; }
		public Leistungsart Leistungsart { get; set; }
		public bool HasVorgangStorniert { get; set; }
		public bool HasVorgangAuftragAufgelöst { get; set; }
		public bool HasErledigungsvorgang { get; set; }
		public bool HasAnsatzdaten { get; set; }
		public bool IsErledigungsvorgangImJahr { get; set; }
		public bool Topf2 { get; set; }
		public bool HasVorgangMessbereit { get; set; }
		public bool HasVorgangWiedervorlageOffen { get; set; }
		public bool HasVorgangGebäudeeinmessungErledigt { get; set; }

		/// <summary>
		/// Each nullable date stays null until assigned, and nothing in this class keeps one date
		/// of a pair ordered before or after the other.
		/// </summary>
		public DateTime? MessbereitDatum { get; set; }
		public DateTime? MessbereitEnde { get; set; }
		public DateTime? GebäudeeinmessungErledigtDatum { get; set; }
		public DateTime? GebäudeeinmessungErledigtEnde { get; set; }

		public DateTime? MessbereitGewähltesDatum { get; set; }
		public DateTime? L1_7_1Kriterium { get; set; }
		public DateTime? GebäudeeinmessungGewältesDatum { get; set; }
		public DateTime? L1_7_2Kriterium { get; set; }

		/// <summary>
		/// Copies member by member, so any property added to the class must also be added here, or
		/// clones silently get its default (null, 0 or false). Leistungsart is assigned as is, so
		/// whether the clone shares that object depends on its type.
		/// </summary>
		public Amtstätigkeit Clone()
		{
			return new Amtstätigkeit()
			{
				AuftragId = AuftragId,
				AuftragIdErledigt = AuftragIdErledigt,
				AuftragIdUnerledigt = AuftragIdUnerledigt,
				AuftragsartId = AuftragsartId,
				Leistungsart = Leistungsart,
				HasVorgangStorniert = HasVorgangStorniert,
				HasVorgangAuftragAufgelöst = HasVorgangAuftragAufgelöst,
				HasErledigungsvorgang = HasErledigungsvorgang,
				IsErledigungsvorgangImJahr = IsErledigungsvorgangImJahr,
				Topf2 = Topf2,
				HasVorgangMessbereit = HasVorgangMessbereit,
				HasVorgangWiedervorlageOffen = HasVorgangWiedervorlageOffen,
				HasVorgangGebäudeeinmessungErledigt = HasVorgangGebäudeeinmessungErledigt,
				MessbereitDatum = MessbereitDatum,
				MessbereitEnde = MessbereitEnde,
				GebäudeeinmessungErledigtDatum = GebäudeeinmessungErledigtDatum,
				GebäudeeinmessungErledigtEnde = GebäudeeinmessungErledigtEnde,
				MessbereitGewähltesDatum = MessbereitGewähltesDatum,
				L1_7_1Kriterium = L1_7_1Kriterium,
				GebäudeeinmessungGewältesDatum = GebäudeeinmessungGewältesDatum,
				L1_7_2Kriterium = L1_7_2Kriterium,
				GrenzpunkteGebäudeQkm = GrenzpunkteGebäudeQkm,
				RechnungId = RechnungId,
				RechnungsdatenId = RechnungsdatenId,
				RechnungVorgangId = RechnungVorgangId,
				RechnungDokumentId = RechnungDokumentId,
				IsMissingAnsatzleistung = IsMissingAnsatzleistung,
				HasAnsatzdaten = HasAnsatzdaten,
				MitarbeiterVerantwortlichId = MitarbeiterVerantwortlichId,
			};
		}
	}
}
