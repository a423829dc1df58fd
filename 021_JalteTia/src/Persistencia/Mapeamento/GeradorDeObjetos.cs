/*
 * Turns database rows into objects of type T. A generator either uses a caller-supplied query or
 * builds a SELECT from the metadata, then opens a cursor through the connection manager. For each
 * row it creates a T and fills each listed property; a dotted property is filled by building the
 * related object, recursively, from its own metadata. The static ObtenhaObjetos calls run a
 * one-shot generator inside using, so its cursor is disposed. InicieIterador instead keeps a
 * generator whose cursor is already open, for ObtenhaIterador to return. InicieCursor must run
 * before MonteObjeto or Proximo, because both read the shared _cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Mapeamento
{
    /// <summary>
    /// Front end over GeradorDeObjetosConcreto. Its instance methods are Synchronized, so they lock
    /// on the instance, and its static methods lock on the closed generic type.
    /// </summary>
    public class GeradorDeObjetos<T>
    {
        /// <summary>
        /// Stays null until an InicieIterador overload runs, so ObtenhaIterador returns null before
        /// that.
        /// </summary>
        private IteradorDeObjetos<T> _iterador = null;

        /// <summary>
        /// The using block disposes the generator, and with it the cursor, even when reading
        /// throws. A qtd of zero or less falls back to the default limit of 50.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static List<T> ObtenhaObjetos(IList<string> listaProp, MetadadoAbstrato objetoMetadado, int qtd) 
        {
            using (GeradorDeObjetosConcreto<T> gerador = new GeradorDeObjetosConcreto<T>(listaProp, objetoMetadado, qtd))
                return gerador.ObtenhaObjetos();
        }

        /// <summary>
        /// The same as the overload above, except that query replaces the SELECT that MonteQuery
        /// would build.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static List<T> ObtenhaObjetos(IList<string> listaProp, MetadadoAbstrato objetoMetadado, string query, int qtd) 
        {
            using (GeradorDeObjetosConcreto<T> gerador = new GeradorDeObjetosConcreto<T>(listaProp, objetoMetadado, query, qtd))
                return gerador.ObtenhaObjetos();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public IteradorDeObjetos<T> ObtenhaIterador()
        {
            return _iterador;
        }

        /// <summary>
        /// The generator is not wrapped in using here, because the iterator keeps reading its open
        /// cursor after this method returns.
        /// </summary>
        private GeradorDeObjetosConcreto<T> prepareGerador(IList<string> listaProp, MetadadoAbstrato objetoMetadado, string query, int qtd)
        {
            GeradorDeObjetosConcreto<T> gerador = new GeradorDeObjetosConcreto<T>(listaProp, objetoMetadado, query, qtd);
            gerador.InicieCursor();
            return gerador;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void InicieIterador(IList<string> listaProp, MetadadoAbstrato objetoMetadado)
        {
            // A null query makes InicieCursor build the SELECT from the metadata.
            _iterador = new IteradorDeObjetos<T>(prepareGerador(listaProp, objetoMetadado,null,0));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void InicieIterador(IList<string> listaProp, MetadadoAbstrato objetoMetadado, string query)
        {
            _iterador = new IteradorDeObjetos<T>(prepareGerador(listaProp, objetoMetadado, query, 0));
        }
        

    }

    /// <summary>
    /// Holds the cursor, the metadata and the property list that the query, the row-to-object
    /// mapping and Dispose all share.
    /// </summary>
    [Serializable]
    public abstract class GeradorDeObjetosAbstrato<T> : IEnumerable<T>, IDisposable
    {
        /// <summary>
        /// Set by VerifiqueJuncoesCompostas; it becomes true only when two or more properties
        /// contain a dot.
        /// </summary>
        private bool ExistemJuncoesCompostas = false;
        protected ICursor _cursor;
        protected MetadadoAbstrato _objetoMetadado;
        protected IList<string> _listaProp;
        /// <summary>
        /// The default row limit, kept whenever the constructor receives a qtd of zero or less.
        /// </summary>
        protected int _quantidade = 50;
        /// <summary>
        /// When this is not null, MonteQuery registers a composite-property filter on the metadata
        /// for each entry before it builds the query.
        /// </summary>
        protected IList<ObjetoRetorno> _objetoRetornos;

        /// <summary>
        /// When this is not null, InicieCursor uses it verbatim instead of calling MonteQuery.
        /// </summary>
        private string _query = null;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public GeradorDeObjetosAbstrato(IList<string> listaProp, MetadadoAbstrato objetoMetadado, string query, int qtd)
        {
            this._listaProp = listaProp;
            this._objetoMetadado= objetoMetadado;
            // For example, qtd 0 or -1 keeps 50, and qtd 10 sets 10.
            _quantidade = qtd > 0 ? qtd : _quantidade;
            _query = query;
        }

        protected GeradorDeObjetosAbstrato(IList<string> listaProp, MetadadoAbstrato objetoMetadado, string query, int qtd, IList<ObjetoRetorno> objetoRetornos)
            : this(listaProp, objetoMetadado, query,qtd)
        {
            _objetoRetornos = objetoRetornos; 
        }

        public abstract List<T> ObtenhaObjetos();

        internal void InicieCursor()
        {
            // Assigns a fresh cursor on each call, which is how ObtenhaObjetos and Reinicie start
            // reading again from the first row.
            _cursor = RetorneCursor(_query != null ?_query: MonteQuery(_listaProp, _objetoMetadado));
        }

        protected void VerifiqueJuncoesCompostas(List<String> listaProp)
        {
            List<String> ListaComposicoes = listaProp.FindAll(this.FiltreComposicoes);
            // For example, ["Nome", "Cliente.Nome"] gives false, and ["Cliente.Nome",
            // "Cliente.Cpf"] gives true.
            ExistemJuncoesCompostas = ListaComposicoes.Count > 1;
        }

        protected bool FiltreComposicoes(string propriedade)
        {
            return EhPropriedadeComposta(propriedade);
        }

        protected bool EhPropriedadeComposta(string prop)
        {
            // Any dot counts, so "Cliente.Nome" is composite and "Nome" is not.
            return prop.Contains(".");
        }

        /// <summary>
        /// For example, fields "a, b", tables "T1, T2", joins "T1.id = T2.id" and filters "x = 1"
        /// give "SELECT a, b FROM T1, T2 WHERE T1.id = T2.id AND x = 1".
        /// </summary>
        protected string MonteQuery(IList<String> ListaProp, MetadadoAbstrato objetoMetadado)
        {
            string query = "SELECT ";
            string wherePreenchido = " WHERE ";

            if (_objetoRetornos != null)
            {
                foreach (ObjetoRetorno objRetorno in _objetoRetornos)
                {
                    // Only the text before the first dot of the control id names the property that
                    // is filtered.
                    string prop = objRetorno.IdControleRetorno.Split('.')[0];
                    // This runs before ObtenhaQuery, so whatever it adds to the metadata is seen
                    // when the query parts are produced.
                    objetoMetadado.AdicioneFiltroPropriedadeComposta(prop, objRetorno.ObjetoSelecionado,  objetoMetadado.ObtenhaMapaPropriedade(prop).ObtenhaConstraint.PropriedadeLigacao.PropriedadeBase);
                }
            }

            ObjetoQuery objQuery = objetoMetadado.ObtenhaQuery(ListaProp);
            // Selecione
            query += objQuery.ListaDeCampos;

            // Selecioe * de
            query = query + " FROM " + objQuery.ListaDeTabelas;


            // Joins take the WHERE keyword when present, so filters are then joined with AND; with
            // no joins, the filters themselves start the WHERE.
            if (!String.IsNullOrEmpty(objQuery.ListaDeJoins))
            {
                query = query + " WHERE " + objQuery.ListaDeJoins;
                wherePreenchido = " AND ";
            }

            // Filtro
            if (!String.IsNullOrEmpty(objQuery.ListaDeFiltros))
                query = query + wherePreenchido + objQuery.ListaDeFiltros;

            // Ordenacao
            if (!String.IsNullOrEmpty(objQuery.ListaOrdenacao))
                query += objQuery.ListaOrdenacao;

            return query.Trim();
        }

        /// <summary>
        /// The cursor returned here is stored in _cursor by InicieCursor and released by Dispose.
        /// </summary>
        protected ICursor RetorneCursor(string query)
        {
            IConexao cnn = Persistencia.ConexaoBancoDados.GerenteConexao.ObtenhaConexao();
            IComando cmd = cnn.CrieComando(query);
            return cmd.ObtenhaCursor();
        }

        /// <summary>
        /// Reads the cursor's current row; a dotted property recurses with the related metadata and
        /// all of its properties, reading from the same row.
        /// </summary>
        protected T MonteObjeto(Type tipoObjeto, IList<string> ListaProp, MetadadoAbstrato ObjetoMetadado)
        {
            T obj = (T)Utilitarios.Criadores.CriadorAbstrato.Instancia.Instancie(tipoObjeto, false);
            foreach (string prop in ListaProp)
            {
                string nomePropriedade, valordaquery;
                // For "Cliente.Nome": with no constraint, the map is looked up by "Cliente";
                // otherwise it is looked up by the full "Cliente.Nome". In both cases the property
                // set is "Cliente".
                if (prop.Contains("."))
                {
                    if (!ObjetoMetadado.EhPropriedadeCompostaSemConstraint(prop))
                    {
                        nomePropriedade = prop; valordaquery = prop.Split('.')[0];
                    }
                    else
                    {
                        nomePropriedade = prop.Split('.')[0]; valordaquery = prop;
                    }
                }
                else
                    nomePropriedade = valordaquery = prop;

                MapaPropriedade mapa = ObjetoMetadado.ObtenhaMapaPropriedade(valordaquery);

                object valor;
                if (EhPropriedadeComposta(prop))
                {
                    MetadadoAbstrato metadadoAuxiliar = mapa.ObtenhaConstraint.MetaDado;
                    valor = MonteObjeto(metadadoAuxiliar.ObtenhaTipoDoMetadado, metadadoAuxiliar.DefinidorPropriedade.ObtenhaTodasPropriedades(), metadadoAuxiliar);
                }
                else
                {
                    string nomeEsteticoMetadado = ObjetoMetadado.ObtenhaApelidoMetadado(prop);
                    // Every column is read as a string; the property map, when one is found,
                    // converts it to the property's value, and otherwise the raw string is
                    // assigned.
                    valor = _cursor.ObtenhaString(nomeEsteticoMetadado);
                    if (mapa != null)
                        valor = mapa.ExecuteEstrategiaObtencaoValor(valor);
                }

                // Only the segment before the first dot is set, so a composite property assigns
                // the whole related object.
                DominioProblema.LigacaoObjetos.LigadorObjeto.SetValorParaPropriedade(obj, nomePropriedade.Split('.')[0], valor);
            }
            return obj;
        }

        /// <summary>
        /// A Qtde above zero caps the result; for example, 3 with 10 rows returns 3 objects and
        /// leaves the cursor on the third row. Zero or less reads every row.
        /// </summary>
        protected List<T> MonteRetorno(ICursor cursor, Type tipoObjeto, IList<string> ListaProp, MetadadoAbstrato ObjetoMetadado, int Qtde)
        {
            List<T> r = new List<T>();
            Boolean aplicaQuantidade = Qtde > 0;
            int Qtd = 0;
            while (cursor.Proximo())
            {
                if (aplicaQuantidade)
                    Qtd++;
                r.Add(MonteObjeto(tipoObjeto, ListaProp, ObjetoMetadado));
                if (aplicaQuantidade && Qtd == Qtde)
                {
                    break;
                }
            }
            return r;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public IEnumerator<T> GetEnumerator()
        {
            return new IteradorDeObjetos<T>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            throw new Exception("The method or operation is not implemented.");

        }
        

        /// <summary>
        /// Does nothing if InicieCursor never ran.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Dispose()
        {
            if (_cursor != null)
                _cursor.Dispose();
        }
    }

    /// <summary>
    /// The instantiable generator, which also exposes the row-by-row steps (Proximo,
    /// ObtenhaObjetoAtual, Reinicie).
    /// </summary>
    [Serializable]
    public class GeradorDeObjetosConcreto<T> : GeradorDeObjetosAbstrato<T>
    {
                
        [MethodImpl(MethodImplOptions.Synchronized)]
        public GeradorDeObjetosConcreto(IList<string> listaProp, MetadadoAbstrato objetoMetadado, int qtd)
          : base(listaProp, objetoMetadado, null,qtd)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public GeradorDeObjetosConcreto(IList<string> listaProp, MetadadoAbstrato objetoMetadado, string query, int qtd)
            : base(listaProp, objetoMetadado,query ,qtd)
        { 
        }

        /// <summary>
        /// The only constructor that passes return objects, so only generators built here add
        /// composite-property filters.
        /// </summary>
        public GeradorDeObjetosConcreto(IList<string> listaProp, MetadadoAbstrato objetoMetadado, int qtd, IList<ObjetoRetorno> objetoRetornos)
            : base(listaProp, objetoMetadado, null, qtd, objetoRetornos)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override List<T> ObtenhaObjetos()
        {
            // Each call reopens the cursor, so repeated calls return the first _quantidade rows
            // again, not the next ones.
            InicieCursor();
            return MonteRetorno(this._cursor, _objetoMetadado.ObtenhaTipoDoMetadado, this._listaProp, _objetoMetadado, this._quantidade);
        }


        /// <summary>
        /// Proximo must have returned true first, so that the cursor sits on a row.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public T ObtenhaObjetoAtual()
        {
            return MonteObjeto(_objetoMetadado.ObtenhaTipoDoMetadado, this._listaProp, _objetoMetadado);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal Boolean Proximo()
        {
            return _cursor.Proximo();
        }

        /// <summary>
        /// Running the query again restarts iteration from the first row.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void Reinicie()
        {
            InicieCursor();
        }

    }

}
