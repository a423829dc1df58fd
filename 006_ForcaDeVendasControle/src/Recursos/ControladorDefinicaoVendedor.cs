/*
 * Manages salesperson definitions, which link a salesperson to a device login and password and to
 * the lists of prices, stock addresses, payment conditions and products they may use. Reads come
 * from query facades, and saving and deletion go through FachadaRecursos. Validation reads the
 * logged-in company's Configuracao on each call, so which list selections are required follows
 * that company's settings.
 */
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using System.Collections.Generic;

namespace ForcaDeVendas.Controle.Recursos
{
    public class ControladorDefinicaoVendedor : IControladorGenerico
    {
        #region Propriedades

        /// <summary>
        /// Overwritten by Salvar and VerificarCampos with the definition being handled.
        /// </summary>
        private DefinicaoVendedor _definicaoVendedor;

        #endregion

        #region Métodos Públicos

        public object Pesquisar(long codigo)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterDefinicaoVendedor(codigo);
        }

        public List<EnderecoEstoque> ObtenhaEnderecosEstoque() 
        {
            return new FachadaFonteDados().ObtenhaEnderecosEstoque(0);
        }
        
        public Retorno Excluir(long codigo)
        {            
            return new FachadaRecursos().DestruirDefinicaoVendedor(codigo);
        }//Excluir

        public Retorno Salvar(object objeto)
        {
            _definicaoVendedor = (DefinicaoVendedor)objeto;
            FachadaRecursos fachada = new FachadaRecursos();

            // Codigo 0 means a definition not yet stored, so it is created; any other code edits
            // it.
            if (_definicaoVendedor.Codigo == 0)
            {
                return fachada.CriarDefinicaoVendedor(_definicaoVendedor);                
            }
            else
            {
                return fachada.EditarDefinicaoVendedor(_definicaoVendedor);                
            }
        }

        public Retorno VerificarCampos(object objeto)
        {
            _definicaoVendedor = (DefinicaoVendedor)objeto;

            // A null Vendedor is tested first, so the Codigo check on the next line never reads
            // through null.
            if (_definicaoVendedor.Vendedor == null) return new Retorno(false, "Vendedor não selecionado ou não associado com aparelho!");
            if (_definicaoVendedor.Vendedor.Codigo == 0) return new Retorno(false, "Selecione um vendedor!");
            else 
            {
                ForcaDeVendas.Controle.Cadastros.ControladorConfiguracao ctrlConfiguracao = new Cadastros.ControladorConfiguracao();
                // Looks up the configuration by the code of the company stored in the session
                // under "EmpresaLogada"; its flags decide whether the price list and stock address
                // checks below apply.
                ForcaDeVendas.DominioProblema.Mobilidade.Configuracao Configuracao = (ForcaDeVendas.DominioProblema.Mobilidade.Configuracao)ctrlConfiguracao.Pesquisar(JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>("EmpresaLogada").Codigo);
                // Price lists are required only when the company uses them, and even then
                // ObtenhaTodasListasPrecos waives the need for specific lists.
                if (Configuracao.UtilizaListaPreco)
                   if (!_definicaoVendedor.ObtenhaTodasListasPrecos && _definicaoVendedor.ListaPrecos.Count == 0) return new Retorno(false, "Selecione uma(s) lista(s) de preço!");

                // Stock addresses follow the same rule: they are checked only when
                // UtilizaEnderecoEstoque is set, and ObtenhaTodosEnderecosEstoque waives them.
                if (Configuracao.UtilizaEnderecoEstoque)
                    if (!_definicaoVendedor.ObtenhaTodosEnderecosEstoque && _definicaoVendedor.EnderecosEstoque.Count == 0) return new Retorno(false, "Selecione uma(s) lista(s) de endereço!"); 
                
                // Payment conditions and products are checked regardless of configuration. For
                // example, ObtenhaTodasCondicoes false with no conditions fails here, while true
                // with an empty list moves on to the product check. Login and password then must
                // not be the exact empty string.
                if (!_definicaoVendedor.ObtenhaTodasCondicoes && _definicaoVendedor.CondicoesPagamento.Count == 0) return new Retorno(false, "Selecione as condições de pagamento para esta definição!");
                else if (!_definicaoVendedor.ObtenhaTodosProdutos && _definicaoVendedor.Produtos.Count == 0) return new Retorno(false, "Selecione os produtos para esta definição!");
                else if (_definicaoVendedor.Login == "") return new Retorno(false, "O login do aparelho deve ser informado!");
                else if (_definicaoVendedor.Senha == "") return new Retorno(false, "A senha de acesso ao aparelho deve ser informada!");
                else return new Retorno(true);
            }
        }

        /// <summary>
        /// Fetches a DefinicaoVendedor from the query facade without touching the stored field.
        /// </summary>
        public DefinicaoVendedor ObtenhaDefinicaoPadrao()
        {
            return new FachadaConsultaGenerica().ObtenhaDefinicaoPadrao();
        }

        #endregion

    }
}
