namespace VELVORA.Amtstätigkeiten.Forms
{
    partial class AmtstätigkeitenForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmtstätigkeitenForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.editorWrapperControlAuftragliste = new VELVORA.Core.Forms.Editors.EditorWrapperControl();
            this.simpleButtonExportToXlsx = new DevExpress.XtraEditors.SimpleButton();
            this.editorWrapperControlMitarbeiterVerantwortlich = new VELVORA.Core.Forms.Editors.EditorWrapperControl();
            this.simpleButtonExecute = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOptions = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditJahr = new DevExpress.XtraEditors.DateEdit();
            this.gridControlErgebnisse = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAuftragId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuftragIdErledigt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrenzpunkteGebäudeQkm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuftragIdUnerledigt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuftragsArt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRechnungsdatenId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsMissingAnsatzleistung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeistungsart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBoxLeistungsart = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colHasVorgangStorniert = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHasErledigungsvorgang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHasAnsatzdaten = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsErledigungsvorgangImJahr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTopf2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHasVorgangMessbereit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHasVorgangGebäudeeinmessungErledigt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessbereitDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessbereitEnde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGebäudeeinmessungErledigtDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGebäudeeinmessungErledigtEnde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessbereitGewähltesDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colL1_7_1Kriterium = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGebäudeeinmessungGewältesDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colL1_7_2Kriterium = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMitarbeiterVerantwortlichId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHasVorgangWiedervorlageOffen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.autoGridColumnInitializerAmtstätigkeiten = new VELVORA.GEObüro.XtraGrid.AutoGridColumnInitializer();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditJahr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditJahr.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlErgebnisse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxLeistungsart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.editorWrapperControlAuftragliste);
            this.layoutControl1.Controls.Add(this.simpleButtonExportToXlsx);
            this.layoutControl1.Controls.Add(this.editorWrapperControlMitarbeiterVerantwortlich);
            this.layoutControl1.Controls.Add(this.simpleButtonExecute);
            this.layoutControl1.Controls.Add(this.simpleButtonOptions);
            this.layoutControl1.Controls.Add(this.dateEditJahr);
            this.layoutControl1.Controls.Add(this.gridControlErgebnisse);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1192, 408);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // editorWrapperControlAuftragliste
            // 
            this.editorWrapperControlAuftragliste.Location = new System.Drawing.Point(469, 12);
            this.editorWrapperControlAuftragliste.MaximumSize = new System.Drawing.Size(250, 0);
            this.editorWrapperControlAuftragliste.MinimumSize = new System.Drawing.Size(250, 0);
            this.editorWrapperControlAuftragliste.Name = "editorWrapperControlAuftragliste";
            this.editorWrapperControlAuftragliste.Size = new System.Drawing.Size(250, 22);
            this.editorWrapperControlAuftragliste.TabellenName = "GBAuftragsliste";
            this.editorWrapperControlAuftragliste.TabIndex = 15;
            // 
            // simpleButtonExportToXlsx
            // 
            this.simpleButtonExportToXlsx.ImageOptions.Image = global::VELVORA.Amtstätigkeiten.Properties.Resources.MIME_Excel_16x16;
            this.simpleButtonExportToXlsx.Location = new System.Drawing.Point(1090, 12);
            this.simpleButtonExportToXlsx.MaximumSize = new System.Drawing.Size(90, 0);
            this.simpleButtonExportToXlsx.MinimumSize = new System.Drawing.Size(90, 0);
            this.simpleButtonExportToXlsx.Name = "simpleButtonExportToXlsx";
            this.simpleButtonExportToXlsx.Size = new System.Drawing.Size(90, 22);
            this.simpleButtonExportToXlsx.StyleController = this.layoutControl1;
            this.simpleButtonExportToXlsx.TabIndex = 14;
            this.simpleButtonExportToXlsx.Text = "Exportieren";
            // 
            // editorWrapperControlMitarbeiterVerantwortlich
            // 
            this.editorWrapperControlMitarbeiterVerantwortlich.Location = new System.Drawing.Point(145, 12);
            this.editorWrapperControlMitarbeiterVerantwortlich.MaximumSize = new System.Drawing.Size(250, 0);
            this.editorWrapperControlMitarbeiterVerantwortlich.MinimumSize = new System.Drawing.Size(250, 0);
            this.editorWrapperControlMitarbeiterVerantwortlich.Name = "editorWrapperControlMitarbeiterVerantwortlich";
            this.editorWrapperControlMitarbeiterVerantwortlich.Size = new System.Drawing.Size(250, 22);
            this.editorWrapperControlMitarbeiterVerantwortlich.TabellenName = "GBMitarbeiter";
            this.editorWrapperControlMitarbeiterVerantwortlich.TabIndex = 13;
            // 
            // simpleButtonExecute
            // 
            this.simpleButtonExecute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonExecute.ImageOptions.Image")));
            this.simpleButtonExecute.Location = new System.Drawing.Point(941, 12);
            this.simpleButtonExecute.MaximumSize = new System.Drawing.Size(80, 0);
            this.simpleButtonExecute.MinimumSize = new System.Drawing.Size(80, 0);
            this.simpleButtonExecute.Name = "simpleButtonExecute";
            this.simpleButtonExecute.Size = new System.Drawing.Size(80, 22);
            this.simpleButtonExecute.StyleController = this.layoutControl1;
            this.simpleButtonExecute.TabIndex = 7;
            this.simpleButtonExecute.Text = "Ausführen";
            // 
            // simpleButtonOptions
            // 
            this.simpleButtonOptions.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonOptions.ImageOptions.Image")));
            this.simpleButtonOptions.Location = new System.Drawing.Point(857, 12);
            this.simpleButtonOptions.MaximumSize = new System.Drawing.Size(80, 0);
            this.simpleButtonOptions.MinimumSize = new System.Drawing.Size(80, 0);
            this.simpleButtonOptions.Name = "simpleButtonOptions";
            this.simpleButtonOptions.Size = new System.Drawing.Size(80, 22);
            this.simpleButtonOptions.StyleController = this.layoutControl1;
            this.simpleButtonOptions.TabIndex = 6;
            this.simpleButtonOptions.Text = "Optionen";
            // 
            // dateEditJahr
            // 
            this.dateEditJahr.EditValue = null;
            this.dateEditJahr.Location = new System.Drawing.Point(753, 12);
            this.dateEditJahr.MaximumSize = new System.Drawing.Size(100, 0);
            this.dateEditJahr.MinimumSize = new System.Drawing.Size(100, 0);
            this.dateEditJahr.Name = "dateEditJahr";
            this.dateEditJahr.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditJahr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditJahr.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditJahr.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.dateEditJahr.Properties.DisplayFormat.FormatString = "yyyy";
            this.dateEditJahr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dateEditJahr.Properties.EditFormat.FormatString = "yyyy";
            this.dateEditJahr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dateEditJahr.Properties.Mask.EditMask = "yyyy";
            this.dateEditJahr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dateEditJahr.Properties.ShowToday = false;
            this.dateEditJahr.Properties.ShowYearNavigationButtons = DevExpress.Utils.DefaultBoolean.True;
            this.dateEditJahr.Properties.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearsGroupView;
            this.dateEditJahr.Properties.VistaCalendarViewStyle = ((DevExpress.XtraEditors.VistaCalendarViewStyle)((DevExpress.XtraEditors.VistaCalendarViewStyle.YearsGroupView | DevExpress.XtraEditors.VistaCalendarViewStyle.CenturyView)));
            this.dateEditJahr.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dateEditJahr.Size = new System.Drawing.Size(100, 20);
            this.dateEditJahr.StyleController = this.layoutControl1;
            this.dateEditJahr.TabIndex = 5;
            // 
            // gridControlErgebnisse
            // 
            this.gridControlErgebnisse.Location = new System.Drawing.Point(24, 71);
            this.gridControlErgebnisse.MainView = this.gridView1;
            this.gridControlErgebnisse.Name = "gridControlErgebnisse";
            this.gridControlErgebnisse.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBoxLeistungsart});
            this.gridControlErgebnisse.Size = new System.Drawing.Size(1144, 313);
            this.gridControlErgebnisse.TabIndex = 4;
            this.gridControlErgebnisse.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAuftragId,
            this.colAuftragIdErledigt,
            this.colGrenzpunkteGebäudeQkm,
            this.colAuftragIdUnerledigt,
            this.colAuftragsArt,
            this.colRechnungsdatenId,
            this.colIsMissingAnsatzleistung,
            this.colLeistungsart,
            this.colHasVorgangStorniert,
            this.colHasErledigungsvorgang,
            this.colHasAnsatzdaten,
            this.colIsErledigungsvorgangImJahr,
            this.colTopf2,
            this.colHasVorgangMessbereit,
            this.colHasVorgangGebäudeeinmessungErledigt,
            this.colMessbereitDatum,
            this.colMessbereitEnde,
            this.colGebäudeeinmessungErledigtDatum,
            this.colGebäudeeinmessungErledigtEnde,
            this.colMessbereitGewähltesDatum,
            this.colL1_7_1Kriterium,
            this.colGebäudeeinmessungGewältesDatum,
            this.colL1_7_2Kriterium,
            this.colMitarbeiterVerantwortlichId,
            this.colHasVorgangWiedervorlageOffen});
            this.gridView1.GridControl = this.gridControlErgebnisse;
            this.gridView1.GroupCount = 2;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "AuftragIdUnerledigt", this.colAuftragIdUnerledigt, "{0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "AuftragIdErledigt", this.colAuftragIdErledigt, "{0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GrenzpunkteGebäudeQkm", this.colGrenzpunkteGebäudeQkm, "{0}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.ShowFooterItem = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colMitarbeiterVerantwortlichId, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLeistungsart, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colAuftragId
            // 
            this.colAuftragId.Caption = "Auftrag";
            this.colAuftragId.FieldName = "AuftragId";
            this.colAuftragId.Name = "colAuftragId";
            this.colAuftragId.Width = 150;
            // 
            // colAuftragIdErledigt
            // 
            this.colAuftragIdErledigt.Caption = "Auftrag erledigt";
            this.colAuftragIdErledigt.FieldName = "AuftragIdErledigt";
            this.colAuftragIdErledigt.Name = "colAuftragIdErledigt";
            this.colAuftragIdErledigt.Visible = true;
            this.colAuftragIdErledigt.VisibleIndex = 0;
            this.colAuftragIdErledigt.Width = 150;
            // 
            // colGrenzpunkteGebäudeQkm
            // 
            this.colGrenzpunkteGebäudeQkm.Caption = "Grenzpunkte / Gebäude / Km²";
            this.colGrenzpunkteGebäudeQkm.FieldName = "GrenzpunkteGebäudeQkm";
            this.colGrenzpunkteGebäudeQkm.Name = "colGrenzpunkteGebäudeQkm";
            this.colGrenzpunkteGebäudeQkm.Visible = true;
            this.colGrenzpunkteGebäudeQkm.VisibleIndex = 1;
            this.colGrenzpunkteGebäudeQkm.Width = 170;
            // 
            // colAuftragIdUnerledigt
            // 
            this.colAuftragIdUnerledigt.Caption = "Auftrag unerledigt";
            this.colAuftragIdUnerledigt.FieldName = "AuftragIdUnerledigt";
            this.colAuftragIdUnerledigt.Name = "colAuftragIdUnerledigt";
            this.colAuftragIdUnerledigt.Visible = true;
            this.colAuftragIdUnerledigt.VisibleIndex = 2;
            this.colAuftragIdUnerledigt.Width = 150;
            // 
            // colAuftragsArt
            // 
            this.colAuftragsArt.Caption = "Auftragsart";
            this.colAuftragsArt.FieldName = "AuftragsartId";
            this.colAuftragsArt.Name = "colAuftragsArt";
            this.colAuftragsArt.Visible = true;
            this.colAuftragsArt.VisibleIndex = 3;
            this.colAuftragsArt.Width = 120;
            // 
            // colRechnungsdatenId
            // 
            this.colRechnungsdatenId.Caption = "Ansatz";
            this.colRechnungsdatenId.FieldName = "RechnungsdatenId";
            this.colRechnungsdatenId.Name = "colRechnungsdatenId";
            this.colRechnungsdatenId.Visible = true;
            this.colRechnungsdatenId.VisibleIndex = 4;
            // 
            // colIsMissingAnsatzleistung
            // 
            this.colIsMissingAnsatzleistung.Caption = "Ansatzleistung fehlt";
            this.colIsMissingAnsatzleistung.FieldName = "IsMissingAnsatzleistung";
            this.colIsMissingAnsatzleistung.Name = "colIsMissingAnsatzleistung";
            // 
            // colLeistungsart
            // 
            this.colLeistungsart.Caption = "Leistungsart";
            this.colLeistungsart.ColumnEdit = this.repositoryItemImageComboBoxLeistungsart;
            this.colLeistungsart.FieldName = "Leistungsart";
            this.colLeistungsart.Name = "colLeistungsart";
            this.colLeistungsart.Visible = true;
            this.colLeistungsart.VisibleIndex = 7;
            this.colLeistungsart.Width = 150;
            // 
            // repositoryItemImageComboBoxLeistungsart
            // 
            this.repositoryItemImageComboBoxLeistungsart.AutoHeight = false;
            this.repositoryItemImageComboBoxLeistungsart.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBoxLeistungsart.Name = "repositoryItemImageComboBoxLeistungsart";
            // 
            // colHasVorgangStorniert
            // 
            this.colHasVorgangStorniert.Caption = "Vorgang storniert";
            this.colHasVorgangStorniert.FieldName = "HasVorgangStorniert";
            this.colHasVorgangStorniert.Name = "colHasVorgangStorniert";
            // 
            // colHasErledigungsvorgang
            // 
            this.colHasErledigungsvorgang.Caption = "Vorgang erledigt";
            this.colHasErledigungsvorgang.FieldName = "HasErledigungsvorgang";
            this.colHasErledigungsvorgang.Name = "colHasErledigungsvorgang";
            // 
            // colHasAnsatzdaten
            // 
            this.colHasAnsatzdaten.Caption = "Hat Ansatzdaten";
            this.colHasAnsatzdaten.FieldName = "HasAnsatzdaten";
            this.colHasAnsatzdaten.Name = "colHasAnsatzdaten";
            // 
            // colIsErledigungsvorgangImJahr
            // 
            this.colIsErledigungsvorgangImJahr.Caption = "Erledigungsvorgang im Jahr";
            this.colIsErledigungsvorgangImJahr.FieldName = "IsErledigungsvorgangImJahr";
            this.colIsErledigungsvorgangImJahr.Name = "colIsErledigungsvorgangImJahr";
            // 
            // colTopf2
            // 
            this.colTopf2.Caption = "Topf 1 / 2";
            this.colTopf2.FieldName = "Topf2";
            this.colTopf2.Name = "colTopf2";
            // 
            // colHasVorgangMessbereit
            // 
            this.colHasVorgangMessbereit.Caption = "Hat Vorgang Messbereit";
            this.colHasVorgangMessbereit.FieldName = "HasVorgangMessbereit";
            this.colHasVorgangMessbereit.Name = "colHasVorgangMessbereit";
            // 
            // colHasVorgangGebäudeeinmessungErledigt
            // 
            this.colHasVorgangGebäudeeinmessungErledigt.Caption = "Hat Vorgang Gebäudeeinmessung Erledigt";
            this.colHasVorgangGebäudeeinmessungErledigt.FieldName = "HasVorgangGebäudeeinmessungErledigt";
            this.colHasVorgangGebäudeeinmessungErledigt.Name = "colHasVorgangGebäudeeinmessungErledigt";
            // 
            // colMessbereitDatum
            // 
            this.colMessbereitDatum.Caption = "Messbereit Datum";
            this.colMessbereitDatum.FieldName = "MessbereitDatum";
            this.colMessbereitDatum.Name = "colMessbereitDatum";
            // 
            // colMessbereitEnde
            // 
            this.colMessbereitEnde.Caption = "Messbereit Ende";
            this.colMessbereitEnde.FieldName = "MessbereitEnde";
            this.colMessbereitEnde.Name = "colMessbereitEnde";
            // 
            // colGebäudeeinmessungErledigtDatum
            // 
            this.colGebäudeeinmessungErledigtDatum.Caption = "Gebäudeeinmessung angemeldet Datum";
            this.colGebäudeeinmessungErledigtDatum.FieldName = "GebäudeeinmessungErledigtDatum";
            this.colGebäudeeinmessungErledigtDatum.Name = "colGebäudeeinmessungErledigtDatum";
            // 
            // colGebäudeeinmessungErledigtEnde
            // 
            this.colGebäudeeinmessungErledigtEnde.Caption = "Gebäudeeinmessung angemeldet Ende";
            this.colGebäudeeinmessungErledigtEnde.FieldName = "GebäudeeinmessungErledigtEnde";
            this.colGebäudeeinmessungErledigtEnde.Name = "colGebäudeeinmessungErledigtEnde";
            // 
            // colMessbereitGewähltesDatum
            // 
            this.colMessbereitGewähltesDatum.Caption = "Messbereit gewähltes Datum";
            this.colMessbereitGewähltesDatum.FieldName = "MessbereitGewähltesDatum";
            this.colMessbereitGewähltesDatum.Name = "colMessbereitGewähltesDatum";
            // 
            // colL1_7_1Kriterium
            // 
            this.colL1_7_1Kriterium.Caption = "1.7.1 Kriterium";
            this.colL1_7_1Kriterium.FieldName = "L1_7_1Kriterium";
            this.colL1_7_1Kriterium.Name = "colL1_7_1Kriterium";
            // 
            // colGebäudeeinmessungGewältesDatum
            // 
            this.colGebäudeeinmessungGewältesDatum.Caption = "Gebäudeeinmessung angemeldet gewähltes Datum";
            this.colGebäudeeinmessungGewältesDatum.FieldName = "GebäudeeinmessungGewältesDatum";
            this.colGebäudeeinmessungGewältesDatum.Name = "colGebäudeeinmessungGewältesDatum";
            // 
            // colL1_7_2Kriterium
            // 
            this.colL1_7_2Kriterium.Caption = "1.7.2 Kriterium";
            this.colL1_7_2Kriterium.FieldName = "L1_7_2Kriterium";
            this.colL1_7_2Kriterium.Name = "colL1_7_2Kriterium";
            // 
            // colMitarbeiterVerantwortlichId
            // 
            this.colMitarbeiterVerantwortlichId.Caption = "Mitarbeiter verantwortlich";
            this.colMitarbeiterVerantwortlichId.FieldName = "MitarbeiterVerantwortlichId";
            this.colMitarbeiterVerantwortlichId.Name = "colMitarbeiterVerantwortlichId";
            this.colMitarbeiterVerantwortlichId.Visible = true;
            this.colMitarbeiterVerantwortlichId.VisibleIndex = 5;
            this.colMitarbeiterVerantwortlichId.Width = 150;
            // 
            // colHasVorgangWiedervorlageOffen
            // 
            this.colHasVorgangWiedervorlageOffen.Caption = "Wiedervorlage vorhanden und offen";
            this.colHasVorgangWiedervorlageOffen.FieldName = "HasVorgangWiedervorlageOffen";
            this.colHasVorgangWiedervorlageOffen.Name = "colHasVorgangWiedervorlageOffen";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1192, 408);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dateEditJahr;
            this.layoutControlItem2.Location = new System.Drawing.Point(711, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem2.Text = "Jahr:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(25, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonOptions;
            this.layoutControlItem3.Location = new System.Drawing.Point(845, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(84, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonExecute;
            this.layoutControlItem4.Location = new System.Drawing.Point(929, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(84, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(1013, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(65, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1172, 362);
            this.layoutControlGroup1.Text = "Ergebnisse";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControlErgebnisse;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1148, 317);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.editorWrapperControlMitarbeiterVerantwortlich;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(387, 26);
            this.layoutControlItem6.Text = "Mitarbeiter verantwortlich:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(128, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonExportToXlsx;
            this.layoutControlItem5.Location = new System.Drawing.Point(1078, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(94, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.editorWrapperControlAuftragliste;
            this.layoutControlItem7.Location = new System.Drawing.Point(387, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(324, 26);
            this.layoutControlItem7.Text = "Auftragsliste:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(65, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // autoGridColumnInitializerAmtstätigkeiten
            // 
            this.autoGridColumnInitializerAmtstätigkeiten.GridControl = this.gridControlErgebnisse;
            // 
            // AmtstätigkeitenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 408);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AmtstätigkeitenForm.IconOptions.Icon")));
            this.MinimumSize = new System.Drawing.Size(1069, 396);
            this.Name = "AmtstätigkeitenForm";
            this.Text = "Übersicht Amtstätigkeiten";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditJahr.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditJahr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlErgebnisse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxLeistungsart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExecute;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOptions;
        private DevExpress.XtraEditors.DateEdit dateEditJahr;
        private DevExpress.XtraGrid.GridControl gridControlErgebnisse;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private VELVORA.Core.Forms.Editors.EditorWrapperControl editorWrapperControlMitarbeiterVerantwortlich;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private VELVORA.GEObüro.XtraGrid.AutoGridColumnInitializer autoGridColumnInitializerAmtstätigkeiten;
        private DevExpress.XtraGrid.Columns.GridColumn colAuftragId;
        private DevExpress.XtraGrid.Columns.GridColumn colAuftragIdErledigt;
        private DevExpress.XtraGrid.Columns.GridColumn colGrenzpunkteGebäudeQkm;
        private DevExpress.XtraGrid.Columns.GridColumn colAuftragIdUnerledigt;
        private DevExpress.XtraGrid.Columns.GridColumn colAuftragsArt;
        private DevExpress.XtraGrid.Columns.GridColumn colRechnungsdatenId;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMissingAnsatzleistung;
        private DevExpress.XtraGrid.Columns.GridColumn colLeistungsart;
        private DevExpress.XtraGrid.Columns.GridColumn colHasVorgangStorniert;
        private DevExpress.XtraGrid.Columns.GridColumn colHasErledigungsvorgang;
        private DevExpress.XtraGrid.Columns.GridColumn colHasAnsatzdaten;
        private DevExpress.XtraGrid.Columns.GridColumn colIsErledigungsvorgangImJahr;
        private DevExpress.XtraGrid.Columns.GridColumn colTopf2;
        private DevExpress.XtraGrid.Columns.GridColumn colHasVorgangMessbereit;
        private DevExpress.XtraGrid.Columns.GridColumn colHasVorgangGebäudeeinmessungErledigt;
        private DevExpress.XtraGrid.Columns.GridColumn colMessbereitDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colMessbereitEnde;
        private DevExpress.XtraGrid.Columns.GridColumn colGebäudeeinmessungErledigtDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colGebäudeeinmessungErledigtEnde;
        private DevExpress.XtraGrid.Columns.GridColumn colMessbereitGewähltesDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colL1_7_1Kriterium;
        private DevExpress.XtraGrid.Columns.GridColumn colGebäudeeinmessungGewältesDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colL1_7_2Kriterium;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxLeistungsart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExportToXlsx;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn colMitarbeiterVerantwortlichId;
        private VELVORA.Core.Forms.Editors.EditorWrapperControl editorWrapperControlAuftragliste;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn colHasVorgangWiedervorlageOffen;
    }
}
