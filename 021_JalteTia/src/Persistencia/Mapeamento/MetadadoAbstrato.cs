/*
 * Maps an entity's properties to columns and assembles query text from them. Subclasses register
 * one MapaPropriedade per property and fixed joins per related table, and set
 * DefinidorPropriedade, which name-based lookups rely on. ObtenhaQuery walks the requested
 * properties and follows constraints into other metadata for dotted names such as "Endereco.Rua".
 * It then adds the combined filter, the fixed joins among all metadata involved, and the ordering
 * to one ObjetoQuery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using JalteTia.Enumeradores;
using System.Runtime.CompilerServices;
using JalteTia.Persistencia.Mapeamento.Interfaces;



namespace JalteTia.Persistencia.Mapeamento
{
    [Serializable()]
    public abstract class MetadadoAbstrato : IMetadado
    {
        /// <summary>
        /// Keyed by PropriedadeBase; a key may itself contain a dot when a composite name is mapped
        /// directly, without a constraint.
        /// </summary>
        private Dictionary<string, MapaPropriedade> _dicMapeamentoMetadado;
        private IDefinidorPropriedade _definidorPropriedade;
        /// <summary>
        /// Fixed join conditions this metadata contributes, keyed by the other table's name; a list
        /// is used only when that table belongs to a metadata in the same query.
        /// </summary>
        private Dictionary<string, List<Ligacao>> _dicLigacoes;
        private Filtro _filtro;
        private Filtro _filtroBase;
        private Ordenador _ordenadores;
        private string _tabela;
        

        public IList<string> Propriedades
        {
            get { return _definidorPropriedade.ObtenhaTodasPropriedadesBase(); }
        }

        public abstract Type ObtenhaTipoDoMetadado { get; }

        public string TabelaDoMetadado
        {
            get { return _tabela; }
            set { _tabela = value; }
        }

        public string ObtenhaApelidoMetadado(string propriedade)
        {
            return _dicMapeamentoMetadado[propriedade].ApelidoMetadado;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public MetadadoAbstrato(string tabelaDoMetadado)
        {
            this._tabela = tabelaDoMetadado;
            _dicMapeamentoMetadado = new Dictionary<string, MapaPropriedade>();
            _dicLigacoes = new Dictionary<string, List<Ligacao>>();            
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AdicioneFiltroBase(Filtro filtro)
        {
            // The base filter and the ordinary filter are kept apart and combined only when the
            // query is built; each call replaces the earlier filter of the same kind.
            RecebaFiltro(filtro,ref _filtroBase);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AdicioneOrdenador(Ordenador ordenador)
        {
            if (ordenador == null) return;
            this._ordenadores = ordenador;
            _ordenadores.RecebaMetaDado(this);
        }

        private bool FiltroContemOrdenadores(string queryLang)
        {
            return queryLang.ToUpper().Contains("ORDER") ||
                   queryLang.ToUpper().Contains("GROUP") ||
                   queryLang.ToUpper().Contains("HAVING");
        }

        private void RecebaFiltro(Filtro filtro, ref Filtro filtroPrincipal)
        {
            // Ordering goes through AdicioneOrdenador instead, so a filter whose text contains
            // ORDER, GROUP or HAVING in any letter case throws before anything is stored.
            if (FiltroContemOrdenadores(filtro.QueryLanguage)) throw new ApplicationException("Não pode haver Ordenadores ou Agrupadores de Query na expressão de filtro.");
            filtroPrincipal = filtro;
            filtroPrincipal.RecebaMetaDado(this);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AdicioneFiltro(Filtro filtro)
        {
            RecebaFiltro(filtro,ref _filtro);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade ObtenhaMapaPropriedade(string propriedade)
        {
            if (_dicMapeamentoMetadado.ContainsKey(propriedade))
            {
                return _dicMapeamentoMetadado[propriedade];
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade ObtenhaMapaPropriedade(IDefinidorPropriedade propriedade)
        {
            if (_dicMapeamentoMetadado.ContainsKey(propriedade.PropriedadeBase))
            {
                return _dicMapeamentoMetadado[propriedade.PropriedadeBase];
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public string ObtenhaMetaDado(string propriedade)
        {
            // Builds a throwaway query for this single property and returns only its field list;
            // no filter, fixed joins or ordering are applied.
            return ObtenhaObjQuery(DefinidorPropriedade.ObtenhaPropriedade(propriedade)).ListaDeCampos ;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public string ObtenhaMetaDado(IDefinidorPropriedade propriedade)
        {
            return ObtenhaObjQuery(propriedade).ListaDeCampos;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public ObjetoQuery ObtenhaObjetoDeQueryDaPropriedade(string propriedade)
        {
            return ObtenhaObjQuery( DefinidorPropriedade.ObtenhaPropriedade(propriedade));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public ObjetoQuery ObtenhaObjetoDeQueryDaPropriedade(IDefinidorPropriedade propriedade)
        {
            return ObtenhaObjQuery(propriedade);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private ObjetoQuery ObtenhaObjQuery(IDefinidorPropriedade propriedade)
        {
            ObjetoQuery objQuery = new ObjetoQuery();
            this.ObtenhaMetaDadoDaPropriedade(propriedade.PropriedadeBase, objQuery);
            return objQuery;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void AdicioneMapeamento(IDefinidorPropriedade propriedade, MapaPropriedade MapaProp)
        {
            MapaProp.Propriedade = propriedade;
            // A column without a table inherits this metadata's table, so subclasses can map
            // columns by name alone.
            if (!MapaProp.MapaDeColuna().ContemTabela()) MapaProp.MapaDeColuna().Tabela = this.TabelaDoMetadado;
            // Dictionary.Add throws ArgumentException if the same PropriedadeBase is mapped twice.
            _dicMapeamentoMetadado.Add(propriedade.PropriedadeBase, MapaProp);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void AdicioneMapeamento(MapaPropriedade MapaProp)
        {
            if (MapaProp.Propriedade == null) throw new ApplicationException("A propriedade do Mapa de propriedade deve ser informada para o mapeamento.");
            if (!MapaProp.MapaDeColuna().ContemTabela()) MapaProp.MapaDeColuna().Tabela = this.TabelaDoMetadado;
            _dicMapeamentoMetadado.Add(MapaProp.Propriedade.PropriedadeBase, MapaProp);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void AdicioneLigacaoForte(string tabela, List<Ligacao> listaLigacoes)
        {
            _dicLigacoes.Add(tabela, listaLigacoes);
        }


        private List<Ligacao> ObtenhaLigacoesFortes(string tabela)
        {
            if (_dicLigacoes.ContainsKey(tabela)) return _dicLigacoes[tabela];
            return new List<Ligacao>();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public ObjetoQuery ObtenhaQuery(IList<string> ListaProp)
        {            
            return ObtenhaQueryProtegido(ListaProp);
        }

        protected ObjetoQuery ObtenhaQueryProtegido(IList<string> ListaProp)
        {
            ObjetoQuery objQuery = new ObjetoQuery();
            // Registering this metadata first puts it in the list that AdicioneLigacoesFortes
            // pairs up, next to any metadata reached through constraints.
            objQuery.AdiconeMetadado(this);
            IEnumerator Ie = ListaProp.GetEnumerator();
            while (Ie.MoveNext())
            {
                this.ObtenhaMetaDadoDaPropriedade((Ie.Current).ToString(), objQuery);
            }
            // After every property's fields and tables come the filter, then the fixed joins among
            // all collected metadata, and last the ordering.
            objQuery.AddFiltro(ObtenhaFiltro());
            AdicioneLigacoesFortes(objQuery);
            objQuery.AddOrdenacao(_ordenadores);
            return objQuery;
        }

        private Filtro ObtenhaFiltro()
        {

            // With only one kind of filter set, that filter is returned as is; with neither, null,
            // which AddFiltro ignores.
            if (_filtroBase == null) return _filtro;
            if (_filtro == null) return _filtroBase;
            // This rewrites the ordinary filter's own values array in place, so the change stays
            // on _filtro after the call.
            SubstituaInterrogacoesNosValores(_filtro);
            // Values of the ordinary filter come first, matching the order of its text in the
            // combined expression: "a = ?" with [1] and base "b = ?" with [2] give "a = ? AND b =
            // ?" with [1, 2].
            ArrayList valores = new ArrayList(_filtro.Valores);
            valores.AddRange(new ArrayList(_filtroBase.Valores));
            Filtro filtroCombinado = new Filtro(_filtro.QueryLanguage + " AND " + _filtroBase.QueryLanguage, valores.ToArray());
            filtroCombinado.RecebaMetaDado(this);
            filtroCombinado.RecebaValoresCompostos(_filtro);
            return filtroCombinado;
        }

        private void SubstituaInterrogacoesNosValores(Filtro _filtro)
        {
            for(int i = 0; i < _filtro.Valores.Length; i++)
            {

                // Values are tested through ToString. Only those whose text contains "?" are
                // replaced, by a string with every "?" swapped for a fixed marker, so they stop
                // being their original type.
                if (_filtro.Valores[i].ToString().Contains("?")) _filtro.Valores[i] = _filtro.Valores[i].ToString().Replace("?", "(½ºº¿¿ºº¬¬º¿¿¿¬½½¬¬½½)");
            }
        }

        private void AdicioneLigacoesFortes(ObjetoQuery objQuery)
        {
            // Every ordered pair of collected metadata is tried, including a metadata with itself;
            // AddJuncao drops joins already present. With pessoa and endereco collected, the links
            // pessoa registered for "endereco" are added when i is pessoa and j is endereco.
            for (int i = 0; i < objQuery.ObtenhaListaMetadados().Count; i++)
            {
                for (int j = 0; j < objQuery.ObtenhaListaMetadados().Count; j++)
                {
                    string tabela = objQuery.ObtenhaListaMetadados()[j].TabelaDoMetadado;
                    foreach (Ligacao ligacaoForte in objQuery.ObtenhaListaMetadados()[i].ObtenhaLigacoesFortes(tabela))
                    {
                        objQuery.AddJuncao(ligacaoForte.ToString());
                    }
                }
            }
        }

        internal bool EhPropriedadeCompostaSemConstraint(string prop)
        {
            MapaPropriedade mapaProp = null;
            // True only when the full dotted name is itself a key and its map has no constraint;
            // an unmapped name gives false.
            _dicMapeamentoMetadado.TryGetValue(prop, out mapaProp);
            if (mapaProp != null)
            {
                return !mapaProp.ExisteConstraint();
            }
            return false;
        }

        private void ObtenhaMetaDadoDaPropriedade(string propriedade, ObjetoQuery objQuery)
        {
            MapaPropriedade mapProp;
            string nomeProp = propriedade;
            // For "Endereco.Rua" not mapped whole without a constraint, the lookup uses "Endereco"
            // and the constrained metadata resolves "Rua". If "Endereco.Rua" is mapped directly
            // without a constraint, the whole name is looked up and passed on unchanged.
            bool ehPropriedadeComposta = EhPropriedadeComposta(propriedade);
            bool ehParaRetonarAtual = false;
            if (ehPropriedadeComposta)
            {
                ehParaRetonarAtual = EhPropriedadeCompostaSemConstraint(propriedade);
                if (!ehParaRetonarAtual)
                    nomeProp = propriedade.Split('.')[0];
            }
            _dicMapeamentoMetadado.TryGetValue(nomeProp, out mapProp);
            if (mapProp == null)
            {
                throw new ApplicationException("A propriedade: " + propriedade + " não foi encontrada no metadado: " + this.GetType().Name);
            }
            // The name passed on comes from DefinidorPropriedade, not the raw argument, so it must
            // be set; "A.B.C" sends "B.C" to the next metadata, one level per call.
            this.ObtenhaMetaDado(mapProp, ProximaPropriedadeComposta(DefinidorPropriedade.ObtenhaPropriedade(propriedade).Propriedade, ehParaRetonarAtual), objQuery);
        }


        private string ProximaPropriedadeComposta(string prop, bool EhParaRetornarAtual)
        {
            if (EhParaRetornarAtual) return prop;
            if (EhPropriedadeComposta(prop))
            {
                // Drops everything up to the first dot: "A.B.C" gives "B.C", "A.B" gives "B".
                return prop.Substring(prop.IndexOf('.') + 1, prop.Length - (prop.IndexOf('.') + 1));
            }
            return prop;
        }

        private bool EhPropriedadeComposta(string prop)
        {
            return prop.Contains(".");
        }


        private void ObtenhaMetaDado(MapaPropriedade MapProp, string prop, ObjetoQuery objQuery)
        {
            // A constraint adds its table and a join such as "pessoa.endereco_id=endereco.id",
            // built by concatenating both ToString forms.
            if (MapProp.ExisteConstraint())
            {
                objQuery.AddTabela(MapProp.ObtenhaConstraint.MapaDeColuna().Tabela);
                objQuery.AddJuncao(MapProp + "=" + MapProp.ObtenhaConstraint?.ToString());
                if (MapProp.ObtenhaConstraint.ExisteMetadado())
                {
                    // Metadata behind the constraint joins the list used for fixed joins,
                    // contributes all its unconstrained columns, then resolves the remaining name
                    // itself. Without such metadata, this map's own column is selected.
                    objQuery.AdiconeMetadado(MapProp.ObtenhaConstraint.MetaDado);
                    MapProp.ObtenhaConstraint.MetaDado.IncluirMetadadosQuery(objQuery);
                    MapProp.ObtenhaConstraint.MetaDado.ObtenhaMetaDadoDaPropriedade(prop, objQuery);
                }
                else AdicioneTabelaECampo(MapProp, objQuery);
            }
            else AdicioneTabelaECampo(MapProp, objQuery);
        }

        private void IncluirMetadadosQuery(ObjetoQuery objQuery)
        {
            // Selects every unconstrained column of this metadata, so reaching a related entity
            // pulls in all its columns; constrained entries add their table and join instead.
            foreach (MapaPropriedade MapaProp in _dicMapeamentoMetadado.Values)
            {
                if (!MapaProp.ExisteConstraint())
                    objQuery.AddCampo(MapaProp.MetadadoComApelido);
                else
                {
                    objQuery.AddTabela(MapaProp.ObtenhaConstraint.MapaDeColuna().Tabela);
                    objQuery.AddJuncao(MapaProp + "=" + MapaProp.ObtenhaConstraint?.ToString());
                    // Follows nested constraints without a cycle check, so two metadata that
                    // constrain each other would recurse without end. A constraint without
                    // metadata falls back to its own column.
                    if (MapaProp.ObtenhaConstraint.ExisteMetadado())
                        MapaProp.ObtenhaConstraint.MetaDado.IncluirMetadadosQuery(objQuery);
                    else AdicioneTabelaECampo(MapaProp, objQuery);
                }
            }
        }


        private static void AdicioneTabelaECampo(MapaPropriedade MapProp, ObjetoQuery objQuery)
        {
            objQuery.AddTabela(MapProp.MapaDeColuna().Tabela);
            objQuery.AddCampo(MapProp.MetadadoComApelido);
        }


        public IDefinidorPropriedade DefinidorPropriedade
        {
            get { return _definidorPropriedade; }
            set { _definidorPropriedade = value; }
        }

        internal void AdicioneFiltroPropriedadeComposta(string propriedade, object valor, string propriedadeObjeto)
        {
            // With no filter set, an empty one is created to hold composite values. The key is the
            // mapped property's "tabela.coluna" form, and an unmapped property throws
            // KeyNotFoundException.
            if (_filtro == null) _filtro = new Filtro("", null);
            _filtro.AdicioneValorPropridadeComposta(_dicMapeamentoMetadado[propriedade].ToString(), valor, propriedadeObjeto);

        }


    }
}
