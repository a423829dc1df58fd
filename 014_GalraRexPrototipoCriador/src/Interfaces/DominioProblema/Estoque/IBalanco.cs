/*
 * Describes a stock count header with company, responsible person, start and conclusion dates,
 * integer status and type codes, a ZerarProdutos flag, and the IBalancoContagem entries held in
 * Contagens.
 */
using System;
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque
{
	public interface IBalanco
	{
		long Codigo { get; set; }

		long Empresa { get; set; }

		string Descricao { get; set; }

		long CodigoResponsavel { get; set; }

		string NomeResponsavel { get; set; }

		DateTime DataInicio { get; set; }

		int Status { get; set; }

		DateTime DataConclusao { get; set; }

		bool ZerarProdutos { get; set; }

		int TipoSaldo { get; set; }

		int TipoBalanco { get; set; }

		List<IBalancoContagem> Contagens { get; set; }
	}
}
