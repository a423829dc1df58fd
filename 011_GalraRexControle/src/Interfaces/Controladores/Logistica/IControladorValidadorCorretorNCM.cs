/*
 * Declares an NCM validation and correction controller that sets up fiscal codes, selects a
 * DTOProdutoNCM, updates a product's NCM from a string, validates a code string as a bool, clears
 * the grid and saves.
 */
using GalraRex.Controle.Interfaces.dto;

namespace GalraRex.Controle.Interfaces.Controladores.Logistica 
{
    public interface IControladorValidadorCorretorNCM 
    {
        void InicializarComponentesCodificacaoFiscal();
        void SalvarAlteracoes();
        void AtribuirItemSelecionado(DTOProdutoNCM produto);
        void AtulizarNCMProduto(string p);
        bool ValidarNcmSelecionado(string codificacaoFiscal);
        void LimparGridNCM();
    }
}
