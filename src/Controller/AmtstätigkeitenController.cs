/*
 * Drives loading of Amtstätigkeiten from the UI and keeps its options as a settings item.
 * RunCommand and OptionsCommand call LoadAmtstätigkeiten and OpenOptions. Loading checks the
 * configuration first, passes the filters and the selected year to the repository, reports an
 * empty result or an error through the user communicator, and raises Loaded. SaveSettings and
 * RestoreSettings round-trip the configuration, filters and date through AmtstätigkeitenSettings.
 * The PropertyChanged attribute adds change notification to the properties.
 */
using VELVORA.Amtstätigkeiten.Models;
using VELVORA.Amtstätigkeiten.Settings;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;
using Autofac;
using VELVORA.Core.Commands;
using VELVORA.Core.Contracts;
using VELVORA.Core.Contracts.Settings;
using VELVORA.Core.Extensions;
using System.Linq;
using VELVORA.GEObüro.Contracts;
using PropertyChanged;

namespace VELVORA.Amtstätigkeiten.Controller
{
    [AddINotifyPropertyChangedInterface()]
    public class AmtstätigkeitenController : ISettingsItem
    {
        private readonly IUserCommunicator userCommunicator;
        /// <summary>
        /// Receives the current configuration and returns the one to keep; OpenOptions stores the
        /// result as Konfig.
        /// </summary>
        private readonly Func<AmtstätigkeitenKonfig, AmtstätigkeitenKonfig> showOptions;
        private readonly AmtstätigkeitenRepository amtstätigkeitenRepository;

        public DefaultCommand RunCommand { get; }
        public DefaultCommand OptionsCommand { get; }
        /// <summary>
        /// Only the year part is used when loading.
        /// </summary>
        public DateTime Jahr { get; set; } = DateTime.Now;
        public int? MitarbeiterVerantwortlichId { get; set; }
        public int? AuftragslisteId { get; set; }
        public IEnumerable<Amtstätigkeit> DataSource => amtstätigkeitenRepository.DataSource;

        public event EventHandler Loaded;

        public AmtstätigkeitenKonfig Konfig { get; set; }

        public string Name => "Amtstätigkeiten-Controller";

        public string Control => GetType().Name;

        public object Tag { get; set; }

        public AmtstätigkeitenController(IUserCommunicator userCommunicator,
            AmtstätigkeitenRepository amtstätigkeitenRepository,
            Func<AmtstätigkeitenKonfig, AmtstätigkeitenKonfig> showOptions)
        {
            this.amtstätigkeitenRepository = amtstätigkeitenRepository;
            this.showOptions = showOptions;
            this.userCommunicator = userCommunicator;
            this.Konfig = new AmtstätigkeitenKonfig();
            this.RunCommand = new DefaultCommand((o) => LoadAmtstätigkeiten());
            this.OptionsCommand = new DefaultCommand((o) => OpenOptions());
        }

        public void LoadAmtstätigkeiten()
        {
            try
            {
                if (IsValid(this.Konfig))
                {
                    amtstätigkeitenRepository.Load(MitarbeiterVerantwortlichId, AuftragslisteId, Jahr.Year, Konfig);
                    // An empty result still counts as a successful load, so Loaded is raised after
                    // the message.
                    if (amtstätigkeitenRepository.DataSource.Count() == 0)
                    {
                        userCommunicator.Info("Amtstätigkeiten laden", "Es konnten keine passenden Daten gefunden werden.");
                    }
                    // Not raised when the configuration is invalid or an exception occurs, so
                    // listeners only react to completed loads.
                    Loaded?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    userCommunicator.Info("Amtstätigkeiten laden", "Bitte definieren Sie zuerst die Vorgangs- und Leistungsarten in den Optionen.");
                }
            } 
            catch(Exception ex)
            {
                userCommunicator.Error("Amtstätigkeiten laden", $"Beim Laden der Amtstätigkeiten ist ein Fehler aufgetreten.\n\n{ex.Message}", ex);
            }
        }

        private bool IsValid(AmtstätigkeitenKonfig konfig)
        {
            // Valid means the three Vorgangsart IDs are set and the configuration yields at least
            // one Auftragsart with a year count; each check builds a fresh Leistungsarten from the
            // given configuration.
            if (konfig.VorgangsartIdGebäudevermessungNichtVermessungsreif == null ||
                konfig.VorgangsartIdGebäudevermessungVermessungsreif == null ||
                konfig.VorgangsartIdStorniert == null ||
                new BL.Leistungsarten(konfig).CreateAuftragsartenJahreFrom().Count() == 0)
            {
                return false;
            }
            return true;
        }

        public void OpenOptions()
        {
            try
            {
                // If the delegate throws, Konfig keeps its previous value.
                Konfig = showOptions(Konfig);
            }
            catch(Exception ex)
            {
                userCommunicator.Error("Optionen anzeigen", $"Beim Ändern der Optionen ist ein Fehler aufgetreten.\n\n{ex.Message}", ex);
            }
        }


        public void RestoreSettings(object data)
        {
            // Data of any other type is ignored, and the current values stay as they are.
            if (data is AmtstätigkeitenSettings settings)
            {
                Konfig = settings.Konfig;
                MitarbeiterVerantwortlichId = settings.MitarbeiterVerantwortlichId;
                AuftragslisteId = settings.AuftragslisteId;
                Jahr = settings.Jahr;
            }
        }

        public object SaveSettings()
        {
            // Konfig is stored by reference, not duplicated.
            return new AmtstätigkeitenSettings
            {
                Konfig = Konfig,
                MitarbeiterVerantwortlichId = MitarbeiterVerantwortlichId,
                AuftragslisteId = AuftragslisteId,
                Jahr = Jahr,
            };
        }
    }
}
