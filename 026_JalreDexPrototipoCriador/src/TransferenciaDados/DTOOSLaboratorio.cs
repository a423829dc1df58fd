/*
 * Data-transfer pair of a laboratory and its service-order DTOs, with plain get/set properties and
 * no logic.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.TransferenciaDados
{
    public class DTOOSLaboratorio
	{
        private ILaboratorio _laboratorio;
        /// <summary>
        /// Not initialised here, so OrdensServico reads null until a caller assigns a list.
        /// </summary>
        private List<DTOOrdemServico> _ordensServico;

        public ILaboratorio Laboratorio
        {
            get { return _laboratorio; }
            set { _laboratorio = value; }
        }
        public List<DTOOrdemServico> OrdensServico
        {
            get { return _ordensServico; }
            set { _ordensServico = value; }
        }
    }
}
