/*
 * Opens a document through the injected document management when the field is RechnungDokumentId,
 * or #dokument in any letter case.
 */
using VELVORA.GEObüro.Contracts.Dokumente;
using System;
using VELVORA.Core.Contracts;

namespace VELVORA.Amtstätigkeiten.Dokumente
{
	public class DokumentExecutor : IExecutor
	{
		private readonly IDokumentenManagement dokumentenManagement;

		public DokumentExecutor(IDokumentenManagement dokumentenManagement)
		{
			this.dokumentenManagement = dokumentenManagement;
		}

		public bool ExecuteOnDoubleClick => false;

		public bool CanExecute(string fieldName)
		{
			// Only the second name is compared case-insensitively.
			return fieldName == "RechnungDokumentId" || fieldName.ToLower() == "#dokument";
		}

		public void Execute(string tableName, object id)
		{
			// The id must be a boxed int, or the cast throws; tableName is ignored.
			dokumentenManagement.OpenDokument((int)id, false, true);
		}
	}
}
