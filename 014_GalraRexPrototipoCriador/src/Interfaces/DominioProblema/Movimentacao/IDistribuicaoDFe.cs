/*
 * Carries one distributed fiscal document: NSU and UltimoNSU sequence values, NF-e number, series,
 * model and access key, issuer name and CNPJ, total, issue date, integer status, type and
 * operation codes, and raw XML text.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
	public interface IDistribuicaoDFe
	{
		long Codigo { get; set; }

		long NSU { get; set; }

		long UltimoNSU { get; set; }

		string NumeroNFe { get; set; }

		string SerieNFe { get; set; }

		string ModeloNFe { get; set; }

		DateTime DataEmissao { get; set; }

		string NomeEmissor { get; set; }

		decimal TotalNFe { get; set; }

		int Status { get; set; }

		string ChaveNFe { get; set; }

		string CNPJ { get; set; }

		int TipoDocumento { get; set; }

		int Operacao { get; set; }

		string ArquivoXML { get; set; }
	}
}
