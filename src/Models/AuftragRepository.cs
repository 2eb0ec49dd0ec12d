/*
 * Materializes the order IDs selected by the shared AuftragQuery into a session temp table.
 * VorgangQuery joins that table through AuftragIdsJoin, and IDs can be deleted from it afterwards.
 * InsertAuftragsIdsIntoTempTable must run before any Vorgang query that uses the join.
 */
using VELVORA.Core.Contracts.Data;
using VELVORA.Core.Data;
using System;
using System.Linq;

namespace VELVORA.Amtstätigkeiten.Models
{
    public class AuftragRepository : DataRowItemRepository<Auftrag, IAuftrag>, IAuftragRepository
    {
        private static string tmpTableName = "#tmpAmtstätigkeit";
        /// <summary>
        /// The fragment ends at the temp column; the caller appends "=" and its own column, as
        /// VorgangQuery does with GBVorgang.#Auftrag.
        /// </summary>
        public static string AuftragIdsJoin => $"INNER JOIN [{tmpTableName}] on [{tmpTableName}].[#AuftragToJoin]";

        public AuftragRepository(IDbConnector connector, AuftragQuery query) : base(connector, query)
        {
        }

        public void InsertAuftragsIdsIntoTempTable()
        {
            CreateTempTable();
            FillTempTable();
        }

        private void CreateTempTable()
        {
            // Dropping first lets repeated evaluations on the same connection recreate the table
            // without a name conflict.
            DropTempTableIfExists();
            var sql = $@"CREATE TABLE [{tmpTableName}]([#AuftragToJoin] [int] NOT NULL)";
            connector.ExecuteNonQuery(sql);
        }

        private void FillTempTable()
        {
            // The order query runs as a derived table, and only its AuftragId column is inserted.
            var sql = $@"INSERT INTO [{tmpTableName}] ([#AuftragToJoin]) SELECT a.AuftragId FROM (" + Query.Select + ") a";
            connector.ExecuteNonQuery(sql);
        }

        public void DropTempTableIfExists()
        {
            var sql = $@"
IF OBJECT_ID(N'tempdb..{tmpTableName}', N'U') IS NOT NULL
DROP TABLE [{tmpTableName}];";
            connector.ExecuteNonQuery(sql);
        }

        public void RemoveAufträgeFromTempTable(int[] auftragIds)
        {
            // An empty array is skipped, because "in ()" is not valid SQL.
            if (auftragIds.Length > 0)
            {
                var sql = $@"DELETE FROM [{tmpTableName}] WHERE #AuftragToJoin in ({String.Join(",", auftragIds)})";
                connector.ExecuteNonQuery(sql);
            }
        }
    }
}
