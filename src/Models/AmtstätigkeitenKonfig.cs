/*
 * Holds the settings for the Amtstätigkeiten evaluation. For each of ten Leistungsart groups it
 * keeps three settings: the Auftragsart ids that belong to the group, one Vorgangsart id and a
 * year count. Six standalone Vorgangsart ids and two end-date flags complete it.
 * AmtstätigkeitenRepository.Load hands an instance to Amtsstatistik, so these values steer that
 * evaluation. Clone gives an editable copy that shares the id arrays with the original.
 */
using PropertyChanged;

namespace VELVORA.Amtstätigkeiten.Models
{
    /// <summary>
    /// With this attribute, every public auto-property raises PropertyChanged when its value
    /// changes, so views bound to an instance see edits without hand-written notification code.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    [System.Serializable]
    public class AmtstätigkeitenKonfig
    {
        /// <summary>
        /// Default for five of the ten Leistungsart Vorgangsart ids (1_5, 1_8, 2_1, 2_2 and 3); the
        /// other five, and the six ids just below, start as null.
        /// </summary>
        private const int vorgangsartIdRechnung = 4;

        public int? VorgangsartIdStorniert { get; set; }
        public int? VorgangsartIdAbschnittAngelegt { get; set; }
        public int? VorgangsartIdAuftragAufgelöst { get; set; }
        public int? VorgangsartIdGebäudevermessungNichtVermessungsreif { get; set; }
        public int? VorgangsartIdGebäudevermessungVermessungsreif { get; set; }
        public int? VorgangsartIdWiedervorlage { get; set; }

        /// <summary>
        /// Both flags start false because they have no initializer.
        /// </summary>
        public bool AngemeldeteGebäudeeinmessungDatumEnde { get; set; }
        public bool MessbereitDatumEnde { get; set; }

        /// <summary>
        /// The id arrays start null. Clone copies only the array reference, so changing an element
        /// through a clone also changes the original.
        /// </summary>
        public int[] AuftragsartIdLeistungsart1_1 { get; set; }
        public int[] AuftragsartIdLeistungsart1_2 { get; set; }
        public int[] AuftragsartIdLeistungsart1_3 { get; set; }
        public int[] AuftragsartIdLeistungsart1_5 { get; set; }
        public int[] AuftragsartIdLeistungsart1_6 { get; set; }
        public int[] AuftragsartIdLeistungsart1_7 { get; set; }
        public int[] AuftragsartIdLeistungsart1_8 { get; set; }
        public int[] AuftragsartIdLeistungsart2_1 { get; set; }
        public int[] AuftragsartIdLeistungsart2_2 { get; set; }
        public int[] AuftragsartIdLeistungsart3 { get; set; }

        /// <summary>
        /// These use the same group suffixes as the arrays above and the year counts below. None of
        /// the three sets has a 1_4 group.
        /// </summary>
        public int? VorgangsartIdLeistungsart1_1 { get; set; }
        public int? VorgangsartIdLeistungsart1_2 { get; set; }
        public int? VorgangsartIdLeistungsart1_3 { get; set; }
        public int? VorgangsartIdLeistungsart1_5 { get; set; } = vorgangsartIdRechnung;
        public int? VorgangsartIdLeistungsart1_6 { get; set; }
        public int? VorgangsartIdLeistungsart1_7 { get; set; }
        public int? VorgangsartIdLeistungsart1_8 { get; set; } = vorgangsartIdRechnung;
        public int? VorgangsartIdLeistungsart2_1 { get; set; } = vorgangsartIdRechnung;
        public int? VorgangsartIdLeistungsart2_2 { get; set; } = vorgangsartIdRechnung;
        public int? VorgangsartIdLeistungsart3 { get; set; } = vorgangsartIdRechnung;

        /// <summary>
        /// Every year count starts at 5. Unlike the ids these are plain ints, so they can never be
        /// null.
        /// </summary>
        public int JahreLeistungsart1_1 { get; set; } = 5;
        public int JahreLeistungsart1_2 { get; set; } = 5;
        public int JahreLeistungsart1_3 { get; set; } = 5;
        public int JahreLeistungsart1_5 { get; set; } = 5;
        public int JahreLeistungsart1_6 { get; set; } = 5;
        public int JahreLeistungsart1_7 { get; set; } = 5;
        public int JahreLeistungsart1_8 { get; set; } = 5;
        public int JahreLeistungsart2_1 { get; set; } = 5;
        public int JahreLeistungsart2_2 { get; set; } = 5;
        public int JahreLeistungsart3 { get; set; } = 5;

        /// <summary>
        /// Every one of the 38 properties is copied by hand. A property added to the class must
        /// also be added here, or the clone silently keeps that property's initializer value.
        /// </summary>
        public AmtstätigkeitenKonfig Clone()
        {
            // The object initializer runs after the field initializers, so the defaults 4 and 5
            // are overwritten with the source values, including nulls.
            return new AmtstätigkeitenKonfig()
            {
                VorgangsartIdStorniert = VorgangsartIdStorniert,
                VorgangsartIdAbschnittAngelegt = VorgangsartIdAbschnittAngelegt,
                VorgangsartIdGebäudevermessungNichtVermessungsreif = VorgangsartIdGebäudevermessungNichtVermessungsreif,
                VorgangsartIdGebäudevermessungVermessungsreif = VorgangsartIdGebäudevermessungVermessungsreif,
                VorgangsartIdWiedervorlage = VorgangsartIdWiedervorlage,
                VorgangsartIdAuftragAufgelöst = VorgangsartIdAuftragAufgelöst,                

                AngemeldeteGebäudeeinmessungDatumEnde = AngemeldeteGebäudeeinmessungDatumEnde,
                MessbereitDatumEnde = MessbereitDatumEnde,                

                AuftragsartIdLeistungsart1_1 = AuftragsartIdLeistungsart1_1,
                AuftragsartIdLeistungsart1_2 = AuftragsartIdLeistungsart1_2,
                AuftragsartIdLeistungsart1_3 = AuftragsartIdLeistungsart1_3,
                AuftragsartIdLeistungsart1_5 = AuftragsartIdLeistungsart1_5, 
                AuftragsartIdLeistungsart1_6 = AuftragsartIdLeistungsart1_6, 
                AuftragsartIdLeistungsart1_7 = AuftragsartIdLeistungsart1_7, 
                AuftragsartIdLeistungsart1_8 = AuftragsartIdLeistungsart1_8, 
                AuftragsartIdLeistungsart2_1 = AuftragsartIdLeistungsart2_1, 
                AuftragsartIdLeistungsart2_2 = AuftragsartIdLeistungsart2_2, 
                AuftragsartIdLeistungsart3 = AuftragsartIdLeistungsart3,

                VorgangsartIdLeistungsart1_1 = VorgangsartIdLeistungsart1_1, 
                VorgangsartIdLeistungsart1_2 = VorgangsartIdLeistungsart1_2,
                VorgangsartIdLeistungsart1_3 = VorgangsartIdLeistungsart1_3,
                VorgangsartIdLeistungsart1_5 = VorgangsartIdLeistungsart1_5, 
                VorgangsartIdLeistungsart1_6 = VorgangsartIdLeistungsart1_6, 
                VorgangsartIdLeistungsart1_7 = VorgangsartIdLeistungsart1_7, 
                VorgangsartIdLeistungsart1_8 = VorgangsartIdLeistungsart1_8, 
                VorgangsartIdLeistungsart2_1 = VorgangsartIdLeistungsart2_1, 
                VorgangsartIdLeistungsart2_2 = VorgangsartIdLeistungsart2_2, 
                VorgangsartIdLeistungsart3 = VorgangsartIdLeistungsart3,

                JahreLeistungsart1_1 = JahreLeistungsart1_1, 
                JahreLeistungsart1_2 = JahreLeistungsart1_2, 
                JahreLeistungsart1_3 = JahreLeistungsart1_3, 
                JahreLeistungsart1_5 = JahreLeistungsart1_5, 
                JahreLeistungsart1_6 = JahreLeistungsart1_6, 
                JahreLeistungsart1_7 = JahreLeistungsart1_7, 
                JahreLeistungsart1_8 = JahreLeistungsart1_8, 
                JahreLeistungsart2_1 = JahreLeistungsart2_1, 
                JahreLeistungsart2_2 = JahreLeistungsart2_2, 
                JahreLeistungsart3 = JahreLeistungsart3
            };
        }
    }
}
