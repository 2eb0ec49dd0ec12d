/*
 * Hosts a read-only results grid whose filters (responsible employee, order list and year) are
 * two-way bound to an AmtstätigkeitenController. The Execute and Options buttons invoke that
 * controller's commands. Each time the controller raises Loaded, the grid is pointed at the
 * controller's DataSource. Grid columns come from an auto-column initializer whose Autofac builder
 * receives the connector and the foreign-key lookup names. The two editor wrappers draw their
 * lookup data from a second Autofac container, built on demand and disposed with the form.
 */
using Autofac;
using DevExpress.XtraEditors;
using VELVORA.Amtstätigkeiten.Controller;
using VELVORA.Amtstätigkeiten.Initializers;
using VELVORA.Amtstätigkeiten.Models;
using VELVORA.Core.Contracts;
using VELVORA.Core.Contracts.Data;
using VELVORA.Core.Contracts.Settings;
using VELVORA.Core.Forms;
using VELVORA.Core.Forms.Editors;
using VELVORA.Core.Forms.Forms;
using VELVORA.Core.Forms.Initializer;
using VELVORA.Core.Forms.Settings;
using VELVORA.Core.Forms.Views;
using VELVORA.GEObüro;
using VELVORA.GEObüro.Data;
using VELVORA.GEObüro.DAL;
using VELVORA.GEObüro.Editors;
using VELVORA.GEObüro.Forms.Initializer;
using VELVORA.GEObüro.XtraGrid;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELVORA.Amtstätigkeiten.Forms
{
    public partial class AmtstätigkeitenForm : XtraForm
    {
        private readonly IDbConnector connector;
        /// <summary>
        /// Autofac container for the editor wrappers; it is built once by AttachEditorWrapper and
        /// disposed by the form's Disposed handler.
        /// </summary>
        private Autofac.IContainer context;
        private GEObüroRepositoryItemAdapter repositoryAdapter;

        public AmtstätigkeitenForm(AmtstätigkeitenController controller, IDbConnector connector, ISettingsController settingsController)
        {
            this.connector = connector;
            // This static switch is set before InitializeComponent, so it is already in effect
            // when the designer creates the grid column initializer.
            AutoGridColumnInitializer.UseGBDB = true;
            WaitView.ParentForm = this;

            InitializeComponent();
            // The grid view layout and the controller are added as setting items, each under its
            // own fixed key.
            var settingsInitializer = new FormSettingsInitializer(this, "FBB4E69E-9BA0-40EF-92CC-A5892CD77C28", settingsController);
            settingsInitializer.SettingsController.SettingItemProvider.AddSettingItem("8D13EBD5-D24C-44F3-9B02-EF1873963E39", new GridViewSettingsItem(gridView1.Name, gridView1));
            settingsInitializer.SettingsController.SettingItemProvider.AddSettingItem("CA1DED46-765E-401D-8032-940CE2899815", controller);

            autoGridColumnInitializerAmtstätigkeiten.ActiveLoaderFilter = true;
            // Registers EmptyExecutor as the IExecutor that the column manager's container
            // resolves.
            autoGridColumnInitializerAmtstätigkeiten.AutoGridColumnManager.ContainerBuilder.RegisterType<EmptyExecutor>().As<IExecutor>();
            _ = new ButtonCommandInitializer(simpleButtonExecute, controller.RunCommand);
            _ = new ButtonCommandInitializer(simpleButtonOptions, controller.OptionsCommand);

            // Export to Excel
            _ = new GridExportToExcelInitializer(gridControlErgebnisse, simpleButtonExportToXlsx);

            // AttachEditorWrapper loads the lookup data before AddDataBindings binds the wrapper
            // editors to the controller.
            InitAutoGrid(connector);
            AttachEditorWrapper();
            AddDataBindings(controller);
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.CustomSummaryCalculate += GridView1_CustomSummaryCalculate;

            // Reassigning DataSource on every Loaded event swaps in the controller's current
            // result set, so each run replaces what the grid shows.
            controller.Loaded += (_, __) =>
            {
                gridControlErgebnisse.DataSource = controller.DataSource;
            };
        }

        /// <summary>
        /// Formatting is enabled on each binding, and each property name must match a public
        /// controller property, because WinForms Binding resolves it by name at runtime.
        /// </summary>
        private void AddDataBindings(AmtstätigkeitenController controller)
        {
            editorWrapperControlMitarbeiterVerantwortlich.Edit.DataBindings.Add("EditValue", controller, "MitarbeiterVerantwortlichId", true);
            editorWrapperControlAuftragliste.Edit.DataBindings.Add("EditValue", controller, "AuftragslisteId", true);
            dateEditJahr.DataBindings.Add("EditValue", controller, "Jahr", true);
        }

        /// <summary>
        /// Backs the Custom group summaries on AuftragIdUnerledigt and AuftragIdErledigt, counting
        /// the rows whose value is non-null. For example, if a group's Calculate calls see 101,
        /// null and 102, its total becomes 2. The Finalize phase leaves the count as it is.
        /// </summary>
        private void GridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
                e.TotalValue = 0;

            // Both Start and Calculate add one for a non-null FieldValue, so the running total
            // stays an int counter.
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start || e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
                e.TotalValue = Convert.ToInt32(e.TotalValue) + (e.FieldValue is null ? 0 : 1);
        }

        private void InitAutoGrid(IDbConnector connector)
        {
            var builder = autoGridColumnInitializerAmtstätigkeiten.AutoGridColumnManager.ContainerBuilder;
            builder.RegisterInstance(connector).As<IDbConnector>();
            builder.RegisterType<DummyFirmaSelection>().As<VELVORA.GEObüro.Contracts.Data.IFirmaSelection>().InstancePerLifetimeScope();

            repositoryItemImageComboBoxLeistungsart.Items.AddEnum(typeof(Leistungsart));
            // Maps each id field to the lookup name the column manager uses for it; the three
            // Auftrag id fields share #Auftrag.
            autoGridColumnInitializerAmtstätigkeiten.AutoGridColumnManager.ForeignKeyColumnNames.Add("AuftragId", "#Auftrag");
            autoGridColumnInitializerAmtstätigkeiten.AutoGridColumnManager.ForeignKeyColumnNames.Add("AuftragIdErledigt", "#Auftrag");
            autoGridColumnInitializerAmtstätigkeiten.AutoGridColumnManager.ForeignKeyColumnNames.Add("AuftragIdUnerledigt", "#Auftrag");
            autoGridColumnInitializerAmtstätigkeiten.AutoGridColumnManager.ForeignKeyColumnNames.Add("AuftragsartId", "#Auftragsart");
            autoGridColumnInitializerAmtstätigkeiten.AutoGridColumnManager.ForeignKeyColumnNames.Add("RechnungsdatenId", "#Rechnungsdaten");
            autoGridColumnInitializerAmtstätigkeiten.AutoGridColumnManager.ForeignKeyColumnNames.Add("MitarbeiterVerantwortlichId", "#Mitarbeiter");
        }

        private void AttachEditorWrapper()
        {
            // The container is built only on the first call, so later calls reuse it and register
            // no second disposal handler.
            if (context is null)
            {
                var builder = IoC.CreateBuilder();
                builder
                .Register(c => connector)
                .As<IDbConnector>()
                .SingleInstance();
                builder.RegisterType<AdressDataManager>().As<VELVORA.GEObüro.Contracts.Data.IAdressDataManager>();
                builder.RegisterType<AdressenWortIndexGenerator>().AsSelf();
                builder
                .Register(c => new AdressNormalisierer(c.Resolve<IDbConnector>(), ""))
                .As<IAdressNormalisierer>();

                context = builder.Build();
                Disposed += (_, __) => context.Dispose();
            }
            repositoryAdapter = context.Resolve<GEObüroRepositoryItemAdapter>();

            editorWrapperControlMitarbeiterVerantwortlich.Attach(repositoryAdapter);
            editorWrapperControlAuftragliste.Attach(repositoryAdapter);
            // Both wrappers share this one adapter, so a single reload supplies lookup data to
            // both.
            repositoryAdapter.ReloadData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the Autofac context is
            // released through the Disposed handler.
            if (disposing && (components is not null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
