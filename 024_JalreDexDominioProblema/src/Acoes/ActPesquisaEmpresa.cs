/*
 * Defines a search over period metadata: the constructor hands the base search class the metadata
 * type and "10", then registers five filters on period properties. Four filters carry a comparison
 * template containing "?", and the fifth, on the company property, carries a nested search action
 * instead. FachadaPesquisa tells the base class which facade interface runs the search.
 */
using System;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Fachadas.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.Acoes;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Acoes;
using JalreDex.PrototipoCriador.Interfaces.Metadados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Uteis.Enumeradores.Propriedades;

namespace JalreDex.DominioProblema.Acoes
{
	public class ActPesquisaEmpresa : AcaoPesquisaAbstrata, IActPesquisaPeriodo
	{
		public ActPesquisaEmpresa()
		: base ( typeof( IMetadadoPeriodo ), "10" )
		{
			// Templates differ in quoting: the code template leaves ? bare, the two date templates
			// wrap it in single quotes, and the name template uses LIKE '?%', which matches names
			// that begin with the entered text.
			AdicioneObjetoPesquisa( new ObjetoPesquisaFiltro( "8", EPropriedadePeriodo.Codigo, "= ?" , true ) );
			AdicioneObjetoPesquisa( new ObjetoPesquisaFiltro( "14", EPropriedadePeriodo.Inicio, "= '?'" , true ) );
			AdicioneObjetoPesquisa( new ObjetoPesquisaFiltro( "15", EPropriedadePeriodo.Termino, "= '?'" , true ) );
			AdicioneObjetoPesquisa( new ObjetoPesquisaFiltro( "0", EPropriedadePeriodo.Nome, "LIKE '?%'" , true ) );
			// Here the filter holds a whole search action from the creator rather than a template.
			AdicioneObjetoPesquisa( new ObjetoPesquisaFiltro( "9", EPropriedadePeriodo.Empresa, DradaRix.PrototipoCriador.Criadores.Acoes.CriadorAcoesPesquisa.CrieAcaoPesquisaEmpresa( ) ) );
			
		}
		
		public override Type FachadaPesquisa  
		{
			get { return typeof( IFachadaPesquisa ); }
		}
	}
        
}
