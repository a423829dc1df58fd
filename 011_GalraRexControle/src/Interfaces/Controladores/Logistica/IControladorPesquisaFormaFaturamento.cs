/*
 * Declares a billing-form search controller over the shared presentation contracts, adding one
 * parameterless search call.
 */
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Logistica 
{
    public interface IControladorPesquisaFormaFaturamento : IControladorAbstratoApresentacao,
        IOperacoesTela,
        IOperacoesBasicas 
    {
        void PesquiseFormaFaturamento();
    }
}
