/*
 * Builds a list of query criteria: Adicione wraps a property-to-column map and a criterion type in
 * a new CriterioConsulta and appends it, duplicates included, to the list exposed by Criterios.
 */
using System.Collections.Generic;
using JalteTia.Enumeradores.DominioProblema;
using JalteTia.Persistencia.CriterioConsulta;

namespace JalteTia.Persistencia.CriterioConsulta
{
	public class AjudanteCriterioConsulta
	{
		private IList<CriterioConsulta> _criterios = new List<CriterioConsulta>();

		public AjudanteCriterioConsulta()
		{

		}

		public string Entidade { get; set; }

		public IList<CriterioConsulta> Criterios { get { return _criterios; } }

		public void Adicione(MapaPropriedadeColuna mapaPropriedade, EnumeradorTipoCriterio tipoCriterio)
		{
			CriterioConsulta oCriterio = new CriterioConsulta();
			oCriterio.MapaPropriedade = mapaPropriedade;
			oCriterio.CriterioPesquisa = tipoCriterio;
			Criterios.Add(oCriterio);
		}
	}
}
