/*
 * Concrete search facade exposed as IFachadaPesquisa; all of its behavior comes from
 * FachadaAbstrataPesquisa.
 */
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Distribuicao;
using JalteTia.Fachadas.Interfaces;
using JalteTia.Persistencia.Mapeamento;
using JalteTia.Utilitarios.Criadores;

namespace JalteTia.Fachadas
{
    internal class FachadaPesquisa : FachadaAbstrataPesquisa, IFachadaPesquisa
    {
    }
}
