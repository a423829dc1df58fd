/*
 * Exposes one static string-to-string dictionary, shared by every caller through a read-only
 * property.
 */
using System.Collections.Generic;

namespace BRIREVAN.Adapter.Servicos
{
	public partial class QueriesObtencaoDadosSPEDFiscal
	{
		private static IDictionary<string, string> _queries;
		public static IDictionary<string, string> Queries
		{
			// Returns the stored instance itself, so any caller's changes are visible to all
			// readers.
			get { return _queries; }
		}
	}
}
