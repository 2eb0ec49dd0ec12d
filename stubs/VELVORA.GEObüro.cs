// Stand-in for the host program GEObüro and its framework (VELVORA.GEObüro), which cannot be had here:
// only the types and members that the module calls, in the namespaces that it imports.
using Autofac;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELVORA.Core.Contracts.Data;
using VELVORA.Core.Data;
using VELVORA.Core.Forms.Editors;
using VELVORA.GEObüro.Contracts;
using VELVORA.GEObüro.Editors;

namespace VELVORA.GEObüro.Contracts
{
    public interface IUserCommunicator
    {
        void Info(string caption, string text);
        void Error(string caption, string text, Exception exception);
    }
}

namespace VELVORA.GEObüro.Contracts.Data
{
    public interface IFirmaSelection
    {
    }

    public interface IAdressDataManager
    {
    }
}

namespace VELVORA.GEObüro.Contracts.Dokumente
{
    public interface IDokumentenManagement
    {
        void OpenDokument(int dokumentId, bool bearbeiten, bool schreibgeschützt);
    }
}

namespace VELVORA.GEObüro
{
    public static class IoC
    {
        public static ContainerBuilder CreateBuilder()
        {
            var builder = new ContainerBuilder();
            builder.RegisterType<GEObüroRepositoryItemAdapter>().AsSelf();
            return builder;
        }
    }

    public interface IAdressNormalisierer
    {
    }

    public class AdressNormalisierer : IAdressNormalisierer
    {
        public AdressNormalisierer(IDbConnector connector, string land) { }
    }

    /// <summary>Tells the user in a message box.</summary>
    public class UserCommunicator : IUserCommunicator
    {
        public void Info(string caption, string text) => MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

        public void Error(string caption, string text, Exception exception) => MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}

namespace VELVORA.GEObüro.Data
{
    public static class DataRowExtensions
    {
    }
}

namespace VELVORA.GEObüro.DAL
{
    public class AdressDataManager : Contracts.Data.IAdressDataManager
    {
    }

    public class AdressenWortIndexGenerator
    {
    }
}

namespace VELVORA.GEObüro.Editors
{
    /// <summary>Fills each attached editor with the rows of its table: the ID as value, the name shown, and an empty choice for all.</summary>
    public class GEObüroRepositoryItemAdapter
    {
        private readonly IDbConnector connector;
        private readonly List<EditorWrapperControl> editors = new List<EditorWrapperControl>();

        public GEObüroRepositoryItemAdapter(IDbConnector connector)
        {
            this.connector = connector;
        }

        public void Attach(EditorWrapperControl editor) => editors.Add(editor);

        public void ReloadData()
        {
            foreach (var editor in editors)
            {
                var rows = connector.GetDataTable($"select ID, Name from [{editor.TabellenName}] order by Name").Rows.Cast<DataRow>();
                editor.Edit.Items.Clear();
                editor.Edit.Items.Add(new EditorWrapperEdit.Eintrag { Name = "" });
                editor.Edit.Items.AddRange(rows.Select(row => new EditorWrapperEdit.Eintrag { Id = Convert.ToInt32(row["ID"]), Name = Convert.ToString(row["Name"]) }).ToArray());
            }
        }
    }
}

namespace VELVORA.GEObüro.Forms.Initializer
{
    /// <summary>Exportieren: writes the grid's visible columns and its rows to an .xlsx file that the user names.</summary>
    public class GridExportToExcelInitializer
    {
        public GridExportToExcelInitializer(GridControl grid, SimpleButton button)
        {
            button.Click += (_, __) =>
            {
                using (var dialog = new SaveFileDialog { Filter = "Excel-Arbeitsmappe (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
                {
                    if (dialog.ShowDialog() == DialogResult.OK) Export((GridView)grid.MainView, dialog.FileName);
                }
            };
        }

        private static void Export(GridView view, string file)
        {
            var columns = view.VisibleColumns.ToList();
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.AddWorksheet("Export");
                for (int c = 0; c < columns.Count; c++) sheet.Cell(1, c + 1).Value = columns[c].Caption;
                int r = 2;
                foreach (var row in view.SortedRows())
                {
                    for (int c = 0; c < columns.Count; c++)
                    {
                        var value = GridView.GetValue(row, columns[c].FieldName);
                        sheet.Cell(r, c + 1).Value = value is Enum ? value.ToString() : value;
                    }
                    r++;
                }
                workbook.SaveAs(file);
            }
        }
    }
}

namespace VELVORA.GEObüro.XtraGrid
{
    public class AutoGridColumnInitializer : Component
    {
        public static bool UseGBDB { get; set; }

        public GridControl GridControl { get; set; }
        public bool ActiveLoaderFilter { get; set; }
        public AutoGridColumnManager AutoGridColumnManager { get; } = new AutoGridColumnManager();
    }

    public class AutoGridColumnManager
    {
        public ContainerBuilder ContainerBuilder { get; } = new ContainerBuilder();
        public Dictionary<string, string> ForeignKeyColumnNames { get; } = new Dictionary<string, string>();
    }
}
