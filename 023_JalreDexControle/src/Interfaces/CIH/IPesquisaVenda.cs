/*
 * Describes a sale search screen: it loads IMovimentacao results into a grid and returns the
 * chosen one.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
	public interface IPesquisaVenda : IPesquisa, ITela
	{
		IEmpresa Empresa { get; }

		IMovimentacao ObtemResultado();

		void CarregaDataGrid(IList<IMovimentacao> lista);

		/// <summary>
		/// The filter and the DateTime range are get-only inputs that a controller reads before it
		/// loads the grid with CarregaDataGrid.
		/// </summary>
		EFiltrosPesquisa FiltroPesquisa { get; }
		string ValorPesquisa { get; }
		DateTime DataInicial { get; }
		DateTime DataFinal { get; }
	}
}
