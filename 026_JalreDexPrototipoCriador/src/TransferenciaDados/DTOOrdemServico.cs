/*
 * Wraps one IOrdemServico for data transfer. Every property except OrdemServico reads through the
 * wrapped order at call time, so nothing is copied, and replacing OrdemServico changes what all of
 * them return.
 */
using System;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.TransferenciaDados
{
	public class DTOOrdemServico
	{
        private IOrdemServico _ordemServico;

        /// <summary>
        /// There is no null check: with a null order, reading any pass-through property throws
        /// NullReferenceException.
        /// </summary>
        public DTOOrdemServico(IOrdemServico ordemServico)
        {
            _ordemServico = ordemServico;
        }

        public IOrdemServico OrdemServico
        {
            get { return _ordemServico; }
            set { _ordemServico = value; }
        }

        public long Codigo
        {
            get { return _ordemServico.Codigo; }
        }

        public string NomePrescritor
        {
            get { return _ordemServico.NomePrescritor; }
        }

        public string Status
        {
            // The text comes from ToString on Status, and a null Status throws here.
            get { return _ordemServico.Status.ToString();}
        }

        public string Descricao
        {
            get { return _ordemServico.Descricao; }
        }

        public DateTime? Data
        {
            get { return _ordemServico.Data; }
        }

        public DateTime? DataEntrega
        {
            get { return _ordemServico.DataEntrega; }
        }
    }
}
