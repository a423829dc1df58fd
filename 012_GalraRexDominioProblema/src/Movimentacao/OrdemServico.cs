/*
 * Gathers the data of a service order: company, customer, seller, technician, payment condition,
 * dates, status, warranty and delivery terms, freight, other costs, discount, and product and
 * service totals. Five lists of ItemOrdemServico hold products, services, customer goods, defects
 * and reasons for defects. Three flags choose whether the goods, defects and reasons are shown.
 * Decimal places for sale and stock are kept as strings.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Papel;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Movimentacao
{
    public class OrdemServico
    {
        public Empresa Empresa { get; set; }
        public Cliente Cliente { get; set; }
        public Funcionario Vendedor { get; set; }
        public Funcionario Tecnico { get; set; }
        public CondicaoPagamento CondicaoPagamento { get; set; }
        public long Numero { get; set; }
        public DateTime DataAbertura { get; set; }
        public DateTime DataEntrada { get; set; }
        public DateTime DataEntrega { get; set; }
        public string Status { get; set; }
        public string DescricaoStatus { get; set; }
        /// <summary>
        /// The warranty type and the two deadlines are numbers, and the type's text lives
        /// separately in DescricaoTipoGarantia.
        /// </summary>
        public long TipoGarantia { get; set; }
        public string DescricaoTipoGarantia { get; set; }
        public long PrazoGarantia { get; set; }
        public long PrazoEntrega { get; set; }
        public double ValorFrete { get; set; }
        public double ValorOutrasDespesas { get; set; }
        public double ValorDesconto { get; set; }
        public double ValorTotalProdutos { get; set; }
        public double ValorTotalServicos { get; set; }
        public string Observacoes { get; set; }
        public bool MostrarBens { get; set; }
        public bool MostrarDefeitos { get; set; }
        public bool MostrarRazoesDefeitos { get; set; }
        public List<ItemOrdemServico> Produtos { get; set; }
        public List<ItemOrdemServico> Servicos { get; set; }
        public List<ItemOrdemServico> BensCliente { get; set; }
        public List<ItemOrdemServico> Defeitos { get; set; }
        public List<ItemOrdemServico> RazoesDefeitos { get; set; }
        public string CasasDecimaisVenda { get; set; }
        public string CasasDecimaisEstoque { get; set; }
        public String Hora { get; set; }

        /// <summary>
        /// Creates every related object and all five lists, so none is null on a new order and
        /// items can be added at once. Dates stay at DateTime.MinValue and numbers at zero.
        /// </summary>
        public OrdemServico()
        {
            Empresa = new Empresa();
            Cliente = new Cliente();
            Vendedor = new Funcionario();
            Tecnico = new Funcionario();
            CondicaoPagamento = new CondicaoPagamento();
            Produtos = new List<ItemOrdemServico>();
            Servicos = new List<ItemOrdemServico>();
            BensCliente = new List<ItemOrdemServico>();
            Defeitos = new List<ItemOrdemServico>();
            RazoesDefeitos = new List<ItemOrdemServico>();
        }
    }
}
