/*
 * One traceability record for a product. It holds identifier, product code and description,
 * initial and current quantities, balance, entry date, a checked flag and the stock address as
 * code plus name, with a lot attached.
 */
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System;

namespace GalraRex.DominioProblema.Logistica
{
    public class Rastreabilidade : IRastreabilidade
    {
        /// <summary>
        /// Gives every new record a lot, so Lote starts non-null.
        /// </summary>
        public Rastreabilidade()
        {
            this.Lote = new RastreabilidadeLote();
        }

        public long Codigo { get; set; }

        public string Identificador { get; set; }

        public string CodigoProduto { get; set; }

        public string DescricaoProduto { get; set; }

        public string Descricao { get; set; }

        /// <summary>
        /// A whole count held as long, unlike the decimal quantities that follow.
        /// </summary>
        public long QuantidadeRastreabilidades { get; set; }

        public decimal QuantidadeInicial { get; set; }

        public decimal QuantidadeAtual { get; set; }
        
        public decimal Saldo { get; set; }
        public DateTime DataEntrada { get; set; }

        public bool Conferido { get; set; }

        /// <summary>
        /// The stock address is held as its code and name only, not as an EnderecoEstoque object.
        /// </summary>
        public long CodigoEnderecoEstoque { get; set; }

        public string NomeEnderecoEstoque { get; set; }

        public IRastreabilidadeLote Lote { get; set; }
    }
}
