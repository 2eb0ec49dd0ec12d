using VELVORA.Amtstätigkeiten.Models;
using System;

namespace VELVORA.Amtstätigkeiten.Settings
{
    [Serializable]
    public class AmtstätigkeitenSettings
    {
        public AmtstätigkeitenKonfig Konfig { get; set; }
        public int? MitarbeiterVerantwortlichId { get; set; }
        public int? AuftragslisteId { get; set; }
        public DateTime Jahr { get; set; }
    }
}
