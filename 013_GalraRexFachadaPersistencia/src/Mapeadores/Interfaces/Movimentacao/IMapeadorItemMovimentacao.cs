/*
 * Declares save, delete, update and lookup of movement items; an item is looked up either from an
 * existing item object or from company code, sequence, product code and movement type.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorItemMovimentacao
    {

        void Salvar(IItemMovimentacao Movimentacao);

        void Excluir(IItemMovimentacao Movimentacao);

        IItemMovimentacao Consultar(IItemMovimentacao Movimentacao);

        IItemMovimentacao Consultar(long codigoEmpresa, long sequencia, string codigoProduto, PrototipoCriador.Uteis.Enumeradores.ETipoMovimentacaoBem tipoMovimentacao);

        void Alterar(IItemMovimentacao Movimentacao);
    }
}
