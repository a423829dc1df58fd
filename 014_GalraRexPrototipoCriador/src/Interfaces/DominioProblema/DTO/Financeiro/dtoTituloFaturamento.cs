/*
 * Pairs an IConta title with an Associar flag and exposes read-only views of the title's sequence,
 * duplicate number, document type description and value.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro
{
    public class dtoTituloFaturamento
    {
        private IConta _titulo;
        private bool _associar;

        public IConta Titulo
        {
            get { return _titulo; }
            set { _titulo = value; }
        }

        public bool Associar
        {
            get { return _associar; }
            set { _associar = value; }
        }

        /// <summary>
        /// These getters read through the title on each call, so Titulo must be set first;
        /// TipoDocumento also needs the title's TipoDocumento to be non-null.
        /// </summary>
        public long Numero
        { 
            get { return Titulo.Sequencia; }
        }

        public string NumeroDuplicata
        {
            get { return Titulo.NumeroDuplicata; }
        }

        public string TipoDocumento
        {
            get { return Titulo.TipoDocumento.Descricao; }
        }

        public decimal Valor
        {
            get { return _titulo.Valor; }
        }
    }
}
