/*
 * Accumulates the pieces of one query as strings: a comma-separated select list, FROM tables, and
 * join conditions separated by " AND ". It also holds a filter expression and an ordering, each
 * replacing the previous one. The collected metadata list is what MetadadoAbstrato pairs up for
 * fixed joins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace JalteTia.Persistencia.Mapeamento
{
    [Serializable()]
    public class ObjetoQuery
    {
        private string _listaDeCampos = String.Empty;
        private string _listaDeJoins = String.Empty;
        private string _listaDeTabelas = String.Empty;
        private string _listaDeFiltros = String.Empty;
        private string _listaDeOrdenacao = String.Empty;
        /// <summary>
        /// Filled only through AdiconeMetadado, which skips an entry the list already contains.
        /// </summary>
        private List<MetadadoAbstrato> listaDeMetadados;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AdiconeMetadado(MetadadoAbstrato metadado)
        {
            if (!listaDeMetadados.Contains(metadado)) listaDeMetadados.Add(metadado);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public List<MetadadoAbstrato> ObtenhaListaMetadados()
        {
            return listaDeMetadados;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public ObjetoQuery()
        {
            listaDeMetadados = new List<MetadadoAbstrato>();
        }

        public string ListaDeFiltros
        {
            get { return _listaDeFiltros.Trim(); }
            set { _listaDeFiltros = value; }
        }

        public string ListaDeCampos
        {
            get { return _listaDeCampos.Trim(); }
            set { _listaDeCampos = value; }
        }

        public string ListaDeJoins
        {
            get { return _listaDeJoins.Trim(); }
            set { _listaDeJoins = value; }
        }

        public string ListaOrdenacao
        {
            // Always starts with a space, so an empty ordering yields " " rather than an empty
            // string.
            get { return " " + _listaDeOrdenacao.Trim(); }
        }

        public string ListaDeTabelas
        {
            get
            {
                if (_listaDeTabelas == string.Empty) return string.Empty;
                // Tables are stored each followed by a comma; this drops the last one, e.g.
                // "pessoa,endereco," reads as "pessoa,endereco".
                return _listaDeTabelas.Substring(0,_listaDeTabelas.Length - 1).Trim();
            }
            set { _listaDeTabelas = value; }
        }

        private void AdicioneElementoQuery(string elemento, ref string stringDoElemento, string palavraChave)
        {                        
            // The duplicate check compares whole elements, so an element that is already present
            // is skipped.
            if (stringDoElemento.Split(new string[] { palavraChave }, StringSplitOptions.None).Contains(elemento)) return;
            // The first element goes in without a separator and later ones after it, e.g. "a.x AS
            // campo_0" then "b.y AS campo_1" gives "a.x AS campo_0,b.y AS campo_1".
            if (string.IsNullOrEmpty(stringDoElemento))
            {
                stringDoElemento = elemento;

            }
            else
            {
                stringDoElemento = stringDoElemento + palavraChave + elemento;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddCampo(string campo)
        {
            // Trimming first lets the duplicate check find the same column even when it is given
            // with extra spaces.
            campo = campo.Trim();
            AdicioneElementoQuery(campo, ref _listaDeCampos, ",");
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddFiltro(Filtro filtro)
        {

            if (filtro == null) return;
            // Each call replaces the earlier filter text rather than adding to it; the filter
            // renders its expression with this query passed in.
            _listaDeFiltros = filtro.ObtenhaExpressao(this);            
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddJuncao(string juncao)
        {   
            AddJuncaoProtegido(juncao);
        }

        /// <summary>
        /// Public adders are Synchronized and lock this query; these protected helpers take no lock
        /// of their own.
        /// </summary>
        protected void AddJuncaoProtegido(string juncao)
        {   
            // A compound condition is split on " AND ", and each trimmed part is added on its own:
            // "a.x=b.y AND a.z=b.w" yields two entries, and either one given again later is
            // skipped.
            string[] ListaDeJuncoes = juncao.Split(new string[] { " AND " }, StringSplitOptions.None );
            for (int i = 0; i < ListaDeJuncoes.Length; i++)
            {
                string juncaoAtual = ListaDeJuncoes[i].Trim();
                if(_listaDeJoins == null || !_listaDeJoins.Split(new string[] { " AND " }, StringSplitOptions.None).Contains(juncaoAtual))
                {
                    AdicioneElementoQuery(juncaoAtual,ref _listaDeJoins," AND ");
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddOrdenacao(Ordenador ordenador)
        {
            if (ordenador == null) return;
            // Replaces any earlier ordering with the ordering's text as rendered against this
            // query.
            _listaDeOrdenacao = ordenador.SubstituaPropriedades(this);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddTabela(string tabela)
        {
            AddTabelaProtegido(tabela);   
        }

        protected void AddTabelaProtegido(string tabela)
        {
            if (string.IsNullOrEmpty(tabela)) return;
            // Accepts a comma-separated list; each trimmed name is appended with a trailing comma
            // unless already present, so "pessoa" then "endereco, pessoa" store
            // "pessoa,endereco,".
            string[] listaDeTabelas = tabela.Split(',');
            for (int i = 0; i < listaDeTabelas.Length; i++)
            {
                string tabelaAtual = listaDeTabelas[i].Trim();

                if (string.IsNullOrEmpty(_listaDeTabelas))
                {
                    _listaDeTabelas = tabelaAtual + ",";

                }
                else _listaDeTabelas += (_listaDeTabelas.Split(',').Contains(tabelaAtual) ? "" : tabelaAtual + ",").ToString();
            }

        }

        
    }
}
