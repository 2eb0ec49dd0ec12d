/*
 * Starts the Windows Forms application: it takes the database from the first command-line argument
 * or the "Datenbank" app setting, opens one connector, and runs the main form with a controller,
 * that connector and a per-user settings file.
 */
using VELVORA.Amtstätigkeiten.Controller;
using VELVORA.Amtstätigkeiten.Forms;
using VELVORA.Amtstätigkeiten.Models;
using VELVORA.Core.Config;
using VELVORA.Core.Contracts.Data;
using VELVORA.GEObüro;
using VELVORA.GEObüro.Contracts;
using VELVORA.GEObüroDB.V1_2;
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace VELVORA.Amtstätigkeiten
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // A first argument always wins over the setting; with neither, the value is null.
            var datenbank = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Datenbank"];
            var einstellungen = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VELVORA", "Amtstätigkeiten.settings");
            // The connector is disposed only when Application.Run returns, after the main form
            // closes.
            using (var connector = new GEObüroDbConnector(datenbank))
            {
                Application.Run(new AmtstätigkeitenForm(CreateController(connector, new UserCommunicator()), connector, new SettingsController(einstellungen)));
            }
        }

        /// <summary>
        /// All three repositories share the given connector, each with its own query object.
        /// </summary>
        public static AmtstätigkeitenController CreateController(IDbConnector connector, IUserCommunicator userCommunicator)
        {
            var amtstätigkeitenRepository = new AmtstätigkeitenRepository(
                new AuftragRepository(connector, new AuftragQuery()),
                new VorgangRepository(connector, new VorgangQuery()),
                new AnsatzdatenRepository(connector, new AnsatzdatenQuery()));
            return new AmtstätigkeitenController(userCommunicator, amtstätigkeitenRepository, OptionenForm.ShowOptions);
        }
    }
}
