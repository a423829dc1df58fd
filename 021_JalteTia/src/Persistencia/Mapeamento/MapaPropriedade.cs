/*
 * Ties a property to a column map, an optional Constraint pointing to another table or metadata,
 * and a value strategy. MetadadoAbstrato stores one per property and reads its column, alias and
 * constraint to build query text. The internal Execute methods hand raw or cursor values to the
 * strategy.
 */
using System;
using System.Runtime.CompilerServices;
using JalteTia.Enumeradores;
using JalteTia.Excecoes;
using JalteTia.Persistencia.Mapeamento.EstrategiasObtencaoValor;
namespace JalteTia.Persistencia.Mapeamento
{
    [Serializable()]
    public class MapaPropriedade
    {
        private Constraint _constraint;
        private MapaDeColuna _mapaColuna;
        /// <summary>
        /// Null until set by a constructor or by MetadadoAbstrato.AdicioneMapeamento, which assigns
        /// it when registering.
        /// </summary>
        private IDefinidorPropriedade _propriedade;
        private EstrategiaObtencaoValorAbstrata _estrategiaObtencaoValor;
        
        public IDefinidorPropriedade Propriedade
        {
            get { return _propriedade; }
            set { _propriedade = value; }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade(MapaDeColuna mapaColuna, EstrategiaObtencaoValorAbstrata estrategiaObtencaoValor)
        {
            this._mapaColuna = mapaColuna;
            // Unlike the constructors that chain to the column-only one, this keeps the given
            // strategy as is, with no default set first.
            this._estrategiaObtencaoValor = estrategiaObtencaoValor;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade(IDefinidorPropriedade propriedade, MapaDeColuna mapaColuna):this(mapaColuna)
        {
            this._propriedade = propriedade;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade(IDefinidorPropriedade propriedade, MapaDeColuna mapaColuna, EstrategiaObtencaoValorAbstrata estrategiaObtencaoValor)
            : this(mapaColuna)
        {
            this._propriedade = propriedade;
            this._estrategiaObtencaoValor = estrategiaObtencaoValor;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade(MapaDeColuna mapaColuna)
        {
            this._mapaColuna = mapaColuna;
            // Every constructor chaining here starts with EstrategiaObtencaoValorSimples; those
            // that take a strategy overwrite it afterwards.
            this._estrategiaObtencaoValor = new EstrategiaObtencaoValorSimples();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade(MapaDeColuna mapaColuna, Constraint constraint):this(mapaColuna)
        {
            this._constraint = constraint;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade(IDefinidorPropriedade propriedade, MapaDeColuna mapaColuna, Constraint constraint):this(mapaColuna,constraint)
        {
            this._propriedade = propriedade;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade(IDefinidorPropriedade propriedade, MapaDeColuna mapaColuna, Constraint constraint, EstrategiaObtencaoValorAbstrata estrategiaObtencaoValor):this(mapaColuna,constraint)
        {
            this._propriedade = propriedade;
            this._estrategiaObtencaoValor = estrategiaObtencaoValor;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaPropriedade(MapaDeColuna mapaColuna, Constraint constraint, EstrategiaObtencaoValorAbstrata estrategiaObtencaoValor)
            : this(mapaColuna, constraint)
        {
            this._estrategiaObtencaoValor = estrategiaObtencaoValor;
        }


        internal object ExecuteEstrategiaObtencaoValor(object valor)
        {
            // Both Execute methods simply forward to the chosen strategy, so the conversion
            // applied depends on which constructor built this map.
            return _estrategiaObtencaoValor.ObtenhaValor(valor);
        }

        internal object ExecuteEstrategiaObtencaoValor( Persistencia.Interfaces.ICursor cursor, MetadadoAbstrato metadado, IDefinidorPropriedade propriedade)
        {
            return _estrategiaObtencaoValor.ObtenhaValor(cursor, metadado, propriedade);
        }

        

        [MethodImpl(MethodImplOptions.Synchronized)]
        public MapaDeColuna MapaDeColuna()
        {
            return _mapaColuna;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool ExisteConstraint()
        {
            // True when the property leads to another table through a constraint; MetadadoAbstrato
            // then adds a join instead of a plain column.
            return _constraint != null;
        }

        public Constraint ObtenhaConstraint
        {
            get { return _constraint; }
            set { _constraint = value; }
        }

        public string MetadadoComApelido
        {
            // Yields the select-list entry, e.g. "pessoa.nome AS campo_3", from ToString plus the
            // column alias.
            get { return ToString() + " AS " + _mapaColuna.Apelido; }
        }


        public string ApelidoMetadado
        {
            get { return _mapaColuna.Apelido; }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string ToString()
        {   
            // Renders "tabela.coluna"; concatenating a MapaPropriedade into a string, as the join
            // text in MetadadoAbstrato does, uses this form.
            return  _mapaColuna.Tabela + "." + _mapaColuna.Metadado;
        }
    }
}
