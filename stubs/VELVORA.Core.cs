// Stand-in for the maker's framework VELVORA.Core, which cannot be had here:
// only the types and members that the module calls, in the namespaces that it imports.
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using VELVORA.Core.Contracts;
using VELVORA.Core.Contracts.Data;
using VELVORA.Core.Contracts.Settings;
using VELVORA.Core.Extensions;
using VELVORA.GEObüro.Editors;

namespace VELVORA.Core.Contracts
{
    public interface IExecutor
    {
        bool ExecuteOnDoubleClick { get; }
        bool CanExecute(string fieldName);
        void Execute(string tableName, object id);
    }
}

namespace VELVORA.Core.Contracts.Data
{
    public interface IDbConnector
    {
        IDbCommand CreateCommand(string sql);
    }

    public interface ISelectQuery
    {
        string Select { get; }
        string TableSelect { get; }
        IEnumerable<object> Parameters { get; }
    }

    public interface IDataRowItemRepository<TInterface>
    {
        ISelectQuery Query { get; }
        void Load();
        BindingList<TInterface> GetItems();
    }
}

namespace VELVORA.Core.Contracts.Settings
{
    public interface ISettingsItem
    {
        void RestoreSettings(object data);
        object SaveSettings();
    }

    public interface ISettingsController
    {
        SettingItemProvider SettingItemProvider { get; }
        void RestoreSettings();
        void SaveSettings();
    }

    public class SettingItemProvider
    {
        public Dictionary<string, ISettingsItem> Items { get; } = new Dictionary<string, ISettingsItem>();

        public void AddSettingItem(string guid, ISettingsItem item) => Items[guid] = item;
    }
}

namespace VELVORA.Core.Config
{
    /// <summary>Keeps what each setting item saves under its GUID in one file.</summary>
    public class SettingsController : ISettingsController
    {
        private readonly string file;

        public SettingItemProvider SettingItemProvider { get; } = new SettingItemProvider();

        public SettingsController(string file)
        {
            this.file = file;
        }

        public void RestoreSettings()
        {
            if (!File.Exists(file)) return;
            Dictionary<string, object> data;
            using (var stream = File.OpenRead(file))
                data = (Dictionary<string, object>)new BinaryFormatter().Deserialize(stream);
            foreach (var item in SettingItemProvider.Items)
            {
                if (data.TryGetValue(item.Key, out var value)) item.Value.RestoreSettings(value);
            }
        }

        public void SaveSettings()
        {
            var data = SettingItemProvider.Items.ToDictionary(item => item.Key, item => item.Value.SaveSettings());
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            using (var stream = File.Create(file))
                new BinaryFormatter().Serialize(stream, data);
        }
    }
}

namespace VELVORA.Core.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>Converts a database value: DBNull to default, long to int, text to DateTime, into nullable types too.</summary>
        public static T ConvertTo<T>(this object value)
        {
            if (value is null || value is DBNull) return default;
            return (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), CultureInfo.InvariantCulture);
        }
    }
}

namespace VELVORA.Core.Data
{
    public abstract class DataRowItem : INotifyPropertyChanged
    {
        private readonly DataRow row;

        public event PropertyChangedEventHandler PropertyChanged;

        protected DataRowItem(DataRow row)
        {
            this.row = row;
        }

        protected T GetValue<T>(string columnName) => row[columnName].ConvertTo<T>();

        protected void SetValue(string columnName, object value) => row[columnName] = value ?? DBNull.Value;

        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class DataRowItemRepository<TItem, TInterface> : IDataRowItemRepository<TInterface> where TItem : DataRowItem, TInterface
    {
        protected readonly IDbConnector connector;
        private BindingList<TInterface> items = new BindingList<TInterface>();

        public ISelectQuery Query { get; }

        public DataRowItemRepository(IDbConnector connector, ISelectQuery query)
        {
            this.connector = connector;
            Query = query;
        }

        public void Load()
        {
            var rows = connector.GetDataTable(Query.Select).Rows.Cast<DataRow>();
            items = new BindingList<TInterface>(rows.Select(row => (TInterface)Activator.CreateInstance(typeof(TItem), row)).ToList());
        }

        public BindingList<TInterface> GetItems() => items;
    }

    public class ConditionBuilder
    {
        private readonly List<string> bedingungen = new List<string>();

        public void AddBedingung(string bedingung) => bedingungen.Add(bedingung);

        public string ToConditionWithAND() => string.Join(" AND ", bedingungen);

        public string ToConditionWithOR(bool inKlammern)
        {
            var condition = string.Join(" OR ", bedingungen);
            return inKlammern ? $"({condition})" : condition;
        }
    }

    public static class DbConnectorExtension
    {
        public static int ExecuteNonQuery(this IDbConnector connector, string sql)
        {
            using (var command = connector.CreateCommand(sql))
                return command.ExecuteNonQuery();
        }

        public static DataTable GetDataTable(this IDbConnector connector, string sql)
        {
            var table = new DataTable();
            using (var command = connector.CreateCommand(sql))
            using (var reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++) table.Columns.Add(reader.GetName(i), typeof(object));
                var values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            return table;
        }
    }
}

namespace VELVORA.Core.Commands
{
    public class DefaultCommand
    {
        private readonly Action<object> execute;

        public DefaultCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        public void Execute(object parameter) => execute(parameter);
    }
}

namespace VELVORA.Core.Forms
{
    public class EmptyExecutor : IExecutor
    {
        public bool ExecuteOnDoubleClick => false;

        public bool CanExecute(string fieldName) => false;

        public void Execute(string tableName, object id) { }
    }
}

namespace VELVORA.Core.Forms.Forms
{
    public class WaitView
    {
        public static Form ParentForm { get; set; }
    }
}

namespace VELVORA.Core.Forms.Views.WaitView
{
    public static class WaitController
    {
        public static void Show(string caption, string description, Form parentForm) => Cursor.Current = Cursors.WaitCursor;

        public static void Hide() => Cursor.Current = Cursors.Default;
    }
}

namespace VELVORA.Core.Forms.Editors
{
    public class EditorWrapperControl : UserControl
    {
        public string TabellenName { get; set; }

        public EditorWrapperEdit Edit { get; } = new EditorWrapperEdit { Dock = DockStyle.Fill };

        public EditorWrapperControl()
        {
            Controls.Add(Edit);
        }

        public void Attach(GEObüroRepositoryItemAdapter adapter) => adapter.Attach(this);
    }

    /// <summary>A choice of the rows of a table: the ID as EditValue, the name shown.</summary>
    public class EditorWrapperEdit : ComboBox
    {
        public event EventHandler EditValueChanged;

        public EditorWrapperEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Mono's Binding writes DBNull for the empty choice, which an int? property does not take
            DataBindings.CollectionChanged += (_, e) => { if (e.Element is Binding binding) binding.DataSourceNullValue = null; };
        }

        public object EditValue
        {
            get => (SelectedItem as Eintrag)?.Id;
            set => SelectedItem = Items.Cast<Eintrag>().FirstOrDefault(eintrag => eintrag.Id == value.ConvertTo<int?>());
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        public class Eintrag
        {
            public int? Id { get; set; }
            public string Name { get; set; }

            public override string ToString() => Name;
        }
    }
}

namespace VELVORA.Core.Forms.Initializer
{
    public class ButtonCommandInitializer
    {
        public ButtonCommandInitializer(SimpleButton button, Commands.DefaultCommand command)
        {
            button.Click += (_, __) => command.Execute(null);
        }
    }
}

namespace VELVORA.Core.Forms.Settings
{
    /// <summary>Restores the registered setting items when the form loads and saves them when it closes.</summary>
    public class FormSettingsInitializer
    {
        public ISettingsController SettingsController { get; }

        public FormSettingsInitializer(Form form, string guid, ISettingsController settingsController)
        {
            SettingsController = settingsController;
            form.Load += (_, __) =>
            {
                settingsController.RestoreSettings();
                ReadBindings(form);
            };
            form.FormClosed += (_, __) => settingsController.SaveSettings();
        }

        // Mono's Binding does not follow INotifyPropertyChanged: the fields read the restored values again
        private static void ReadBindings(Control control)
        {
            foreach (Binding binding in control.DataBindings) binding.ReadValue();
            foreach (Control child in control.Controls) ReadBindings(child);
        }
    }

    public class GridViewSettingsItem : ISettingsItem
    {
        public GridViewSettingsItem(string name, GridView view) { }

        public void RestoreSettings(object data) { }

        public object SaveSettings() => null;
    }
}
