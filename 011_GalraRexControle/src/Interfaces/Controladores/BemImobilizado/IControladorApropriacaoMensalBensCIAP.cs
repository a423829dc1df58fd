/*
 * Declares a monthly CIAP appropriation controller with three void processing calls, a credit
 * calculation and a query returning a concrete List<IEmpresa>.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.BemImobilizado
{
    public interface IControladorApropriacaoMensalBensCIAP
    {
        void ProcesseMovimentacoesNaoApuradaNoMes();
        void CalculeCreditoApropriacao();
        List<IEmpresa> ObtenhaEmpresas();
        void ProcessarApropriacao();
    }
}
