/*
 * Declares a report form contract with four read-write filter properties: an IFuncionario used as
 * Vendedor, plus region, client and city.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Venda.Relatorios
{
    public interface IFrmSumarioPositivacaoVendedor
    {
        IFuncionario Vendedor { get; set; }
        IRegiao Regiao { get; set; }
        ICliente Cliente { get; set; }
        ICidade Cidade { get; set; }
    }
}
