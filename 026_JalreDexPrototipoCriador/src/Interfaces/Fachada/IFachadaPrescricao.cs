/*
 * Facade for prescriptions: the latest one for a patient, fetch by code, filter by two strings,
 * list all, save, change and delete.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaPrescricao: IObjetoRemoto
    {
        IPrescricao ObtenhaUltimaPrescricaoPaciente(IPaciente paciente);
        IPrescricao ObtenhaPrescricao(long codPrescricao);
        IList<IPrescricao> ObtenhaPrescricaos(string valorFiltro, string tipoFiltro);
        List<IPrescricao> ObtenhaTodasPrescricaos();
        /// <summary>
        /// Only save returns the prescription; change and delete return void, so delete gives no
        /// bool, unlike the other facades here.
        /// </summary>
        IPrescricao SalvarPrescricao(IPrescricao receita);
        void AlterarPrescricao(IPrescricao receita);
        void ExcluirPrescricao(IPrescricao receita);
    }
}
