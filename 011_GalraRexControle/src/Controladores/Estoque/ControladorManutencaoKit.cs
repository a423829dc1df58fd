using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using JalteTia.DominioProblema;
using System.Collections.Generic;
using JalteTia.Seguranca.Contexto;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Fachadas.Estoque;
using GalraRex.FachadaPersistencia.Fachadas.Logistica;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using ECampoEstoque = GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque.ECampoEstoque;

namespace GalraRex.Controle.Controladores.Estoque
{
    /// <summary>
    /// Assembles or takes apart kits, moving general stock, batch tracking and storage-location
    /// stock between the parts and the kit.
    /// </summary>
    public class ControladorManutencaoKit
    {
        private FachadaProduto FachadaProduto;
        private FachadaEstoque FachadaEstoque;

        private IParametroLegado Parametros
        {
            get;
            set;
        }
        public ControladorManutencaoKit()
        {
            FachadaProduto = new FachadaProduto();
            FachadaEstoque = new FachadaEstoque();
            // Storage-location handling below depends on this session parameter; it must be
            // present in the session before any kit is moved.
            Parametros = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado");

        }

        public IProdutoKit ObterProdutoKit(string CodigoProduto)
        {
            return FachadaProduto.ObterProdutoKit(CodigoProduto);
        }

        public Retorno MontarKit(IProdutoKit Produto)
        {
            Retorno retorno = new Retorno();

            // Nothing moves with an empty code or a quantity of zero or less; then an empty
            // Retorno is returned.
            if (Produto.CodigoProduto != "" & Produto.QuantidadeLancar > 0)
            {
                // Each step overwrites retorno, so only the last call's result is returned and
                // earlier failures do not stop later movements.
                foreach (IProdutoKitItem itemkit in Produto.Itens)
                {
                    //subtrai estoque dos produtos que compoem o kit
                    retorno = FachadaEstoque.AtualizarQuantidadeEstoque(ECampoEstoque.Geral, itemkit.QuantidadeTotal, "-", itemkit.CodigoProduto, true, "Manutenção Kit Produto", "KIT Item: " + itemkit.CodigoProduto);
                    retorno = FachadaEstoque.InsereConsertaEstoqueKit(itemkit.CodigoProduto, itemkit.QuantidadeTotal, itemkit.QuantidadeEstoque, "-", "KIT Item: " + itemkit.CodigoProduto);

                    if (itemkit.ControlaRastreabilidade)
                    {
                        // Batches leave before the kit is stocked, with 0 passed as the movement
                        // reference.
                        retorno = new FachadaMovimentoRastreabilidade().LancarRastreabilidadesSaidaPorKit(itemkit.Rastreabilidades, 0, ETipoMovimento.Kit);

                        if (Parametros.UtilizaEnderecoEstoque)
                        {
                            retorno = InserirAcertoEnderecoEstoqueComRastreabilidade(itemkit.CodigoProduto, itemkit.Rastreabilidades, "-");
                        }
                    }
                    else if (Parametros.UtilizaEnderecoEstoque)
                    {
                        retorno = InserirAcertoEnderecoEstoque(itemkit.Enderecos);
                    }
                }

                //Adiciona estoque no produto principal
                retorno = FachadaEstoque.AtualizarQuantidadeEstoque(ECampoEstoque.Geral, Produto.QuantidadeLancar, "+", Produto.CodigoProduto, true, "Manutenção Kit Produto", "KIT: " + Produto.CodigoProduto);
                retorno = FachadaEstoque.InsereConsertaEstoqueKit(Produto.CodigoProduto, Produto.QuantidadeLancar, Produto.QuantidadeEstoque, "+", "KIT: " + Produto.CodigoProduto);

                if (Produto.ControlaRastreabilidade)
                {
                    List<IRastreabilidade> lstrastreabilidade = new FachadaMovimentoRastreabilidade().LancarRastreabilidadeEntrada(Produto.Rastreabilidades, 0, ETipoMovimento.Kit);
                    if (Parametros.UtilizaEnderecoEstoque)
                    {
                        //Atribui rastreabilidades criadas ao produto, para que a alimentacao dos enderecos ocorra
                        Produto.Rastreabilidades = lstrastreabilidade;

                        retorno = InserirAcertoEnderecoEstoqueComRastreabilidade(Produto.CodigoProduto, Produto.Rastreabilidades, "+");
                    }
                }
                else if (Parametros.UtilizaEnderecoEstoque)
                {
                    retorno = InserirAcertoEnderecoEstoque(Produto.Enderecos);
                }
            }

            return retorno;
        }

        public Retorno DesmontarKit(IProdutoKit Produto)
        {
            Retorno retorno = new Retorno();

            // Mirror of MontarKit: parts are returned to stock and the kit is reduced by the same
            // quantities.
            if (Produto.CodigoProduto != "" & Produto.QuantidadeLancar > 0)
            {
                foreach (IProdutoKitItem itemkit in Produto.Itens)
                {
                    //Adiciona estoque dos produtos que compoem o kit
                    retorno = FachadaEstoque.AtualizarQuantidadeEstoque(ECampoEstoque.Geral, itemkit.QuantidadeTotal, "+", itemkit.CodigoProduto, true, "Manutenção Kit Produto", "KIT Item: " + itemkit.CodigoProduto);
                    retorno = FachadaEstoque.InsereConsertaEstoqueKit(itemkit.CodigoProduto, itemkit.QuantidadeTotal, itemkit.QuantidadeEstoque, "+", "KIT Item: " + itemkit.CodigoProduto);

                    if (itemkit.ControlaRastreabilidade)
                    {
                        List<IRastreabilidade> lstrastreabilidade = new FachadaMovimentoRastreabilidade().LancarRastreabilidadeEntrada(itemkit.Rastreabilidades, 0, ETipoMovimento.Kit);
                        if (Parametros.UtilizaEnderecoEstoque)
                        {
                            //Atribui rastreabilidades criadas ao produto, para que a alimentacao dos enderecos ocorra
                            itemkit.Rastreabilidades = lstrastreabilidade;

                            retorno = InserirAcertoEnderecoEstoqueComRastreabilidade(itemkit.CodigoProduto, itemkit.Rastreabilidades, "+");
                        }

                    }
                    else if (Parametros.UtilizaEnderecoEstoque)
                    {
                        retorno = InserirAcertoEnderecoEstoque(itemkit.Enderecos);
                    }
                }

                //Subtrai estoque no produto principal
                retorno = FachadaEstoque.AtualizarQuantidadeEstoque(ECampoEstoque.Geral, Produto.QuantidadeLancar, "-", Produto.CodigoProduto, true, "Manutenção Kit Produto", "KIT: " + Produto.CodigoProduto);
                retorno = FachadaEstoque.InsereConsertaEstoqueKit(Produto.CodigoProduto, Produto.QuantidadeLancar, Produto.QuantidadeEstoque, "-", "KIT: " + Produto.CodigoProduto);

                if (Produto.ControlaRastreabilidade)
                {
                    retorno = new FachadaMovimentoRastreabilidade().LancarRastreabilidadesSaidaPorKit(Produto.Rastreabilidades, 0, ETipoMovimento.Kit);
                    if (Parametros.UtilizaEnderecoEstoque)
                    {
                        retorno = InserirAcertoEnderecoEstoqueComRastreabilidade(Produto.CodigoProduto, Produto.Rastreabilidades, "-");
                    }
                }
                else if (Parametros.UtilizaEnderecoEstoque)
                {
                    retorno = InserirAcertoEnderecoEstoque(Produto.Enderecos);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Builds one storage-location adjustment per batch, signed by Expressao: "+" adds, any
        /// other value subtracts.
        /// </summary>
        private Retorno InserirAcertoEnderecoEstoqueComRastreabilidade(string CodigoProduto, List<IRastreabilidade> Rastreabilidades, string Expressao)
        {
            Retorno retorno = new Retorno();
            foreach (IRastreabilidade rastreabilidade in Rastreabilidades)
            {
                IEnderecoEstoqueMovimentacao acerto = new EnderecoEstoqueMovimentacao();
                // Stops at the first batch with no location; adjustments already written for
                // earlier batches stay in place.
                if (rastreabilidade.CodigoEnderecoEstoque == 0)
                {
                    retorno.Status = false;
                    retorno.Mensagem = "Endereço de Estoque não informado para a Rastreabilidade!";
                    return retorno;
                }

                acerto.Produto = CodigoProduto;
                acerto.EnderecoEstoque = rastreabilidade.CodigoEnderecoEstoque;
                acerto.TipoMovimento = "KT";
                // The absolute value is used so the sign comes from Expressao only, e.g. a batch
                // of -3 with "-" gives -3.
                acerto.Quantidade = ((Expressao == "+" ? 1 : -1) * double.Parse(System.Math.Abs(rastreabilidade.QuantidadeAtual).ToString()));
                acerto.QuantidadeAlterada = ((Expressao == "+" ? 1 : -1) * double.Parse(System.Math.Abs(rastreabilidade.QuantidadeAtual).ToString()));

                retorno = FachadaEstoque.InserirAcertoEnderecoEstoque(acerto);

            }

            return retorno;
        }

        /// <summary>
        /// The given quantities are used as they are, with no sign applied here; an empty list
        /// returns a successful-by-default Retorno.
        /// </summary>
        private Retorno InserirAcertoEnderecoEstoque(List<IEnderecoEstoqueMovimentacao> Enderecos)
        {
            Retorno retorno = new Retorno();
            foreach (IEnderecoEstoqueMovimentacao enderecoMovimentacao in Enderecos)
            {
                enderecoMovimentacao.TipoMovimento = "KT";
                enderecoMovimentacao.QuantidadeAlterada = enderecoMovimentacao.Quantidade;
                retorno = FachadaEstoque.InserirAcertoEnderecoEstoque(enderecoMovimentacao);
            }

            return retorno;
        }
    }
}
