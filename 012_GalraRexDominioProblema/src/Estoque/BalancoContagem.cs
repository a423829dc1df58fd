/*
 * Describes one counting round of a stock count. It holds who ran the round, the count it belongs
 * to (through the Balanco code) and the counted lines in Itens.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Estoque
{
    public class BalancoContagem : IBalancoContagem
    {
        private long _codigo;
        /// <summary>
        /// Stores the numeric code of the parent count, not a reference to a Balanco object.
        /// </summary>
        private long _balanco;
        private string _descricao;
        private long _codigoResponsavel;
        private string _nomeResponsavel;
        private int _influenciaSaldo;
        /// <summary>
        /// No constructor creates this list, so Itens stays null until a caller assigns it.
        /// </summary>
        private List<IBalancoContagemItem> _itens;

        public long Codigo { get => _codigo; set => _codigo = value; }
        public long Balanco { get => _balanco; set => _balanco = value; }
        public string Descricao { get => _descricao; set => _descricao = value; }
        public long CodigoResponsavel { get => _codigoResponsavel; set => _codigoResponsavel = value; }
        public string NomeResponsavel { get => _nomeResponsavel; set => _nomeResponsavel = value; }
        public int InfluenciaSaldo { get => _influenciaSaldo; set => _influenciaSaldo = value; }
        public List<IBalancoContagemItem> Itens
        {
            get => _itens;
            set => _itens = value;
        }

        /// <summary>
        /// Shows the round by its description alone, so a round with a null Descricao yields a null
        /// string.
        /// </summary>
        public override string ToString()
        {
            return Descricao;
        }
        public bool SomarContagens { get; set; }
    }
}
