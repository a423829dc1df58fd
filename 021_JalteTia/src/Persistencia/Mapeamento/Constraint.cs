/*
 * Describes the far side of a join: a column map, optionally the metadata that owns that column,
 * and a property definition. When a mapped property has one, MetadadoAbstrato adds its table and a
 * join built from ToString. It also descends into MetaDado when ExisteMetadado is true.
 */
using System;
using System.Runtime.CompilerServices;
using JalteTia.Enumeradores;
namespace JalteTia.Persistencia.Mapeamento
{
    [Serializable()]
    public class Constraint
    {
        private MapaDeColuna _mapaColuna;
        private MetadadoAbstrato _metaDado;
        private IDefinidorPropriedade _propriedadeLigacao;

        public Constraint(MapaDeColuna mapaColuna, Interfaces.IMetadado metaDado, IDefinidorPropriedade propriedade)
            : this(mapaColuna, metaDado)
        {
            this.PropriedadeLigacao = propriedade;
        }

        /// <summary>
        /// The `as` cast leaves the metadata null when the given IMetadado is not a
        /// MetadadoAbstrato, so ExisteMetadado then reports false.
        /// </summary>
        public Constraint(MapaDeColuna mapaColuna, Interfaces.IMetadado metaDado)
            : this(mapaColuna, metaDado as MetadadoAbstrato)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Constraint(MapaDeColuna mapaColuna, MetadadoAbstrato metaDado)
        {
            this._mapaColuna = mapaColuna;
            this._metaDado = metaDado;
        }

        public Constraint(MapaDeColuna mapaColuna)
        {
            this._mapaColuna = mapaColuna;
        }

        public MapaDeColuna MapaDeColuna()
        {
            return _mapaColuna;
        }

        public bool ExisteMetadado()
        {
            return _metaDado != null;
        }

        public MetadadoAbstrato MetaDado
        {
            get { return _metaDado; }
            set { _metaDado = value; }
        }

        public IDefinidorPropriedade PropriedadeLigacao
        {
            get { return _propriedadeLigacao; }
            set { _propriedadeLigacao = value; }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string ToString()
        {
            // Renders the column as "tabela.coluna", the right-hand side of the join the metadata
            // builds, e.g. "endereco.id".
            return _mapaColuna.Tabela + "." + _mapaColuna.Metadado;
        }
    }
}
