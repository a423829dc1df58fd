/*
 * Shows a preview of laboratory service orders, given as a concrete List of DTOOSLaboratorio, for
 * one company.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.PrototipoCriador.TransferenciaDados;
using System.Collections.Generic;

namespace JalreDex.Controle.Interfaces.CIH.Relatorios
{
    public interface IRelatorioOSLaboratorio : ITela
    {
        void ApresentarPreview(IEmpresa empresa, List<DTOOSLaboratorio> ordensServico);
    }
}
