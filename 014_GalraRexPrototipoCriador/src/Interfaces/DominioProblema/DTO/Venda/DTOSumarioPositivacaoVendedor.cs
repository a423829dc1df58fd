/*
 * Summarizes one salesperson's positive visits and no-sale reasons as plain settable fields.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda
{
    public class DTOSumarioPositivacaoVendedor : ISumarioPositivacaoVendedor
    {
        private IFuncionario _funcionario;
        private List<IMotivoNaoVendaCliente> _motivosNaoVendaClientes;
        private int _totalPositicacoes;
        private int _totalNaoVenda;
        public IFuncionario Funcionario
        {
            get { return _funcionario; }
            set { _funcionario = value; }
        }

        public List<IMotivoNaoVendaCliente> MotivosNaoVendaClientes
        {
            get { return _motivosNaoVendaClientes; }
            set { _motivosNaoVendaClientes = value; }
        }

        /// <summary>
        /// Both totals are stored as given. Nothing here counts MotivosNaoVendaClientes, so
        /// TotalNaoVenda can differ from that list's size, and the list is null until set.
        /// </summary>
        public int TotalPositicacoes
        {
            get { return _totalPositicacoes; }
            set { _totalPositicacoes = value; }
        }

        public int TotalNaoVenda
        {
            get { return _totalNaoVenda; }
            set { _totalNaoVenda = value; }
        }
    }
}
