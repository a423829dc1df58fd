/*
 * Represents one collection order on the analytical report: supplier, customer, status, date,
 * contact fields and its item lines, plus the company whose trade name heads it. Every field
 * except the company is a plain property. The company is either set by the caller or looked up on
 * first read from the logged-in session, and NomeFantasiaEmpresa reads through that same lookup.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Relatorios
{
    public class dtoRelatorioOrdemColetaAnalitico : IRelatorioOrdemColetaAnalitico
    {
        private string _nome_fornecedor;
        private string _numero_coleta;
        private string _situacao;
        private string _nome_cliente;
        private List<IRelatorioItensOrdemColetaAnalitico> _itens;
        private string _foneFornecedor;
        private string _emailEmpresa;
        private string _emailFornecedor;
        /// <summary>
        /// DataColeta reads as DateTime.MinValue when never set.
        /// </summary>
        private DateTime _dataColeta;
        private IEmpresa _empresa;

        public IEmpresa Empresa
        {
            get
            {
                // Only a null cached value triggers the lookup, and the result is kept, so later
                // reads cost nothing; setting Empresa to null makes the next read query again.
                if (_empresa == null)
                {
                    IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
                    // Needs a current principal whose session holds an IEmpresa under the key
                    // EmpresaLogada. Only its Codigo is used; the full record comes from a newly
                    // created company facade.
                    _empresa = fachadaEmpresa.Consultar(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo);
                }
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }

        /// <summary>
        /// Reading this on an instance with no company set runs the session lookup above.
        /// </summary>
        public string NomeFantasiaEmpresa
        {
            get
            {
                return Empresa.NomeFantasia;
            }
        }

        public string NomeFornecedor
        {
            get
            {
                return _nome_fornecedor;
            }
            set
            {
                _nome_fornecedor = value;
            }
        }

        public string FoneFornecedor
        {
            get
            {
                return _foneFornecedor;
            }
            set
            {
                _foneFornecedor = value;
            }
        }

        public string NumeroColeta
        {
            get
            {
                return _numero_coleta;
            }
            set
            {
                _numero_coleta = value;
            }
        }

        public DateTime DataColeta
        {
            get
            {
                return _dataColeta;
            }
            set
            {
                _dataColeta = value;
            }
        }

        public string Situacao
        {
            get
            {
                return _situacao;
            }
            set
            {
                _situacao = value;
            }
        }

        public string NomeCliente
        {
            get
            {
                return _nome_cliente;
            }
            set
            {
                _nome_cliente = value;
            }
        }

        public string EmailEmpresa
        {
            get
            {
                return _emailEmpresa;
            }
            set
            {
                _emailEmpresa = value;
            }
        }

        public string EmailFornecedor
        {
            get
            {
                return _emailFornecedor;
            }
            set
            {
                _emailFornecedor = value;
            }
        }

        /// <summary>
        /// Itens has no initializer, so it is null until a list is set.
        /// </summary>
        public List<IRelatorioItensOrdemColetaAnalitico> Itens
        {
            get
            {
                return _itens;
            }
            set
            {
                _itens = value;
            }
        }
    }
}
