/*
 * Simple data holder that pairs a Leistungsart with its GrenzpunkteGebäudeQkm value; the
 * constructor sets both, and both stay writable afterwards.
 */
using VELVORA.Core.Config;
using VELVORA.GEObüro.Contracts;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class AnsatzLeistung
    {
        public Leistungsart Leistungsart { get; set; }

        public int GrenzpunkteGebäudeQkm { get; set; }

        public AnsatzLeistung(Leistungsart leistungsart, int grenzpunkteGebäudeQkm)
        {
            Leistungsart = leistungsart;
            GrenzpunkteGebäudeQkm = grenzpunkteGebäudeQkm;
        }
    }
}
