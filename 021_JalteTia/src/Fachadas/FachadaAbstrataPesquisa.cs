/*
 * Runs a search. It instantiates the given metadata type and adds the ordering and every base
 * filter. It then joins with " AND " the text clauses whose paired value is non-empty, and hands
 * the fields, metadata, limit and return objects to a generator that produces the result list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Distribuicao;
using JalteTia.Fachadas.Interfaces;
using JalteTia.Persistencia.Mapeamento;
using JalteTia.Utilitarios.Criadores;

namespace JalteTia.Fachadas
{
    public abstract class FachadaAbstrataPesquisa : ObjetoRemotoAbstrato
    {
        private const string STR_AND = " AND ";

        public List<object> ObtenhaObjetos(System.Type TipoMetadado, Ordenador ordenador, IList<Filtro> listaFiltros, IList<string> filtros, IList valores, IList<string> campos, int quantidade, IList<ObjetoRetorno> objetoRetornos)
        {
            var filtroCompleto = string.Empty;
            var valoresFiltro = new ArrayList();

            var Metadado = (MetadadoAbstrato)CriadorAbstrato.Instancia.Instancie(TipoMetadado);

            Metadado.AdicioneOrdenador(ordenador);

            if (Metadado != null)
            {
                foreach (var filtro in listaFiltros)
                    Metadado.AdicioneFiltroBase(filtro);

                // Clauses and values are paired by index, so filtros needs at least as many
                // entries as valores; a value whose text is empty drops its clause.
                for (var i = 0; i < valores.Count; i++)
                {
                    if (!string.IsNullOrEmpty(valores[i].ToString()))
                    {
                        filtroCompleto += filtros[i] + STR_AND;
                        valoresFiltro.Add(valores[i]);
                    }

                }

                if (!string.IsNullOrEmpty(filtroCompleto))
                {
                    // Removes the trailing separator. Example: clauses "A = ?" and "B = ?" with
                    // values 1 and "" build "A = ? AND ", which trims to "A = ?".
                    filtroCompleto = filtroCompleto.Substring(0, filtroCompleto.Length - STR_AND.Length);
                    // Passes only the non-empty values, matching the clauses held in the text.
                    Metadado.AdicioneFiltro(new Filtro(filtroCompleto, valoresFiltro.ToArray()));
                }
                var gerador = new GeradorDeObjetosConcreto<object>(campos, Metadado, quantidade, objetoRetornos);

                return gerador.ObtenhaObjetos();
            }

            return null;
        }

    }
}
