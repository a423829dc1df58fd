/*
 * Person search controller contract: loads one IPessoa by numeric id, runs searches with or
 * without an ETipoPessoa, and shows the filter value controls.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaPessoa
    {
        IPessoa ConsultarPessoa(long idPessoa);
        void PesquisaPessoa();
        void ExibirControlesValorPesquisa();

        void PesquisaPessoa(ETipoPessoa tipo);
    }
}
