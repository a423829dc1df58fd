/*
 * Carries the reference to a fiscal document and one of its items. It holds the issuer indicator,
 * the supplier, the model, series and number, the access key, the issue date, and the item number
 * with its product. It has no behaviour of its own.
 */
using JalteTia.Anotadores.Criacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System;

namespace GalraRex.DominioProblema.Logistica
{
	[InterfaceReferencia(typeof(IDocumentoFiscal))]
	public class DocumentoFiscal : IDocumentoFiscal
	{
		public EIndicadorEmitenteFiscal EIndicadorEmitenteFiscal { get; set; }

		/// <summary>
		/// Written with the PrototipoCriador.Interfaces.DominioProblema prefix because that
		/// namespace is not imported here.
		/// </summary>
		public PrototipoCriador.Interfaces.DominioProblema.IFornecedor Fornecedor { get; set; }

		public long ModeloDocumentoFiscal { get; set; }

		public long Serie { get; set; }

		public long NumeroDocumentoFiscal { get; set; }

		public string ChaveDocumentoFiscal { get; set; }

		public DateTime DataEmissao { get; set; }

		public long NumeroItem { get; set; }

		public PrototipoCriador.Interfaces.DominioProblema.IProduto Produto { get; set; }
	}
}
