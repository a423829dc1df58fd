/*
 * Report data for one client's orders: a legacy client, a list of DTOPedido and the company, whose
 * getters feed the report's header fields. Client fields read _clienteLegado directly, so
 * ClienteLegado must be set before any of them is read.
 */
using System;
using System.Collections.Generic;
using JalteTia.Seguranca.Contexto;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao.Relatorios
{
    [Serializable]
    public class DTODadosRelatorioPedidosPorCliente
    {
        private IClienteLegado _clienteLegado;
        private List<DTOPedido> _pedidos;
        private IEmpresa _empresa;

        public IEmpresa Empresa
        {
            // Loads lazily. On a read while no value is held, it builds the company facade, takes
            // the IEmpresa stored under "EmpresaLogada" in the current principal's session, looks
            // that company up by its Codigo and caches the result. This needs a logged-in session
            // holding that item; if Consultar returns null, the next read repeats the lookup.
            get
            {
                if (_empresa == null)
                {
                    var fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();

                    _empresa = fachadaEmpresa.Consultar(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo);
                }

                return _empresa;
            }
            // Setting Empresa up front skips the session lookup entirely.
            set { _empresa = value; }
        }

        public String NomeFantasiaEmpresa
        {
            get { return Empresa.NomeFantasia; }
        }

        public IClienteLegado ClienteLegado
        {
            get { return _clienteLegado; }
            set { _clienteLegado = value; }
        }

        public String NomeFantasiaCliente
        {
            get { return _clienteLegado.NomeFantasia; }
        }

        public String RazaoSocialCliente
        {
            get { return _clienteLegado.RazaoSocial; }
        }


        public String EnderecoCliente
        {
            get { return _clienteLegado.Endereco; }
            
        }

        public String UfCliente
        {
            get { return _clienteLegado.Uf; }
        }

        public string CpfCnpjCliente
        {
            get { return _clienteLegado.CpfCnpj; }
            
        }

        public string FoneCliente
        {
            get { return _clienteLegado.Telefone; }
        }

        public string CidadeCliente
        {
            get { return _clienteLegado.Cidade; }
        }

        public List<DTOPedido> Pedidos
        {
            get { return _pedidos; }
            set { _pedidos = value; }
        }
    }
}
