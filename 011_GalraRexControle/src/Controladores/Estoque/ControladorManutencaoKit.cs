/*
 * Assembles and disassembles product kits by posting stock movements. MontarKit takes each
 * component's total quantity out of general stock, records a kit adjustment and handles
 * traceability and stock addresses, then adds the launched quantity to the kit product.
 * DesmontarKit does the same steps with the signs reversed. Each step's Retorno goes through
 * Guardar, so later steps still run after a failure and the first failure is what the caller gets.
 * The session parameters read at construction decide whether stock address movements are written.
 * Traceable products post one address movement per traceability, and others use the address list
 * they carry.
 */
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
    public class ControladorManutencaoKit
    {
        /// <summary>
        /// Both facades are created once in the constructor and reused for every call on this
        /// instance.
        /// </summary>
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
            // The parameter object is fetched from the session once; every later call uses that
            // same object to decide on address movements.
            Parametros = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado");

        }

        public IProdutoKit ObterProdutoKit(string CodigoProduto)
        {
            return FachadaProduto.ObterProdutoKit(CodigoProduto);
        }

        public Retorno MontarKit(IProdutoKit Produto)
        {
            Retorno retorno = new Retorno();
            Retorno falha = null;

            // The non-short-circuit & evaluates both sides. With an empty code or a quantity of
            // zero or less, nothing is posted and the fresh Retorno above is returned.
            if (Produto.CodigoProduto != "" & Produto.QuantidadeLancar > 0)
            {
                // A failed step does not stop later movements, but the first failure is what is
                // returned.
                foreach (IProdutoKitItem itemkit in Produto.Itens)
                {
                    //subtrai estoque dos produtos que compoem o kit
                    retorno = Guardar(FachadaEstoque.AtualizarQuantidadeEstoque(ECampoEstoque.Geral, itemkit.QuantidadeTotal, "-", itemkit.CodigoProduto, true, "Manutenção Kit Produto", "KIT Item: " + itemkit.CodigoProduto), ref falha);
                    // The kit adjustment gets both the quantity moved and the quantity in stock,
                    // along with the sign.
                    retorno = Guardar(FachadaEstoque.InsereConsertaEstoqueKit(itemkit.CodigoProduto, itemkit.QuantidadeTotal, itemkit.QuantidadeEstoque, "-", "KIT Item: " + itemkit.CodigoProduto), ref falha);

                    if (itemkit.ControlaRastreabilidade)
                    {
                        // A traceable component posts outgoing traceability movements of type Kit,
                        // then one negative address movement per traceability when addresses are
                        // in use.
                        retorno = Guardar(new FachadaMovimentoRastreabilidade().LancarRastreabilidadesSaidaPorKit(itemkit.Rastreabilidades, 0, ETipoMovimento.Kit), ref falha);

                        if (Parametros.UtilizaEnderecoEstoque)
                        {
                            retorno = Guardar(InserirAcertoEnderecoEstoqueComRastreabilidade(itemkit.CodigoProduto, itemkit.Rastreabilidades, "-"), ref falha);
                        }
                    }
                    else if (Parametros.UtilizaEnderecoEstoque)
                    {
                        // A non-traceable component uses the address movements it already carries,
                        // with their quantities as given.
                        retorno = Guardar(InserirAcertoEnderecoEstoque(itemkit.Enderecos), ref falha);
                    }
                }

                //Adiciona estoque no produto principal
                retorno = Guardar(FachadaEstoque.AtualizarQuantidadeEstoque(ECampoEstoque.Geral, Produto.QuantidadeLancar, "+", Produto.CodigoProduto, true, "Manutenção Kit Produto", "KIT: " + Produto.CodigoProduto), ref falha);
                retorno = Guardar(FachadaEstoque.InsereConsertaEstoqueKit(Produto.CodigoProduto, Produto.QuantidadeLancar, Produto.QuantidadeEstoque, "+", "KIT: " + Produto.CodigoProduto), ref falha);

                if (Produto.ControlaRastreabilidade)
                {
                    // This call returns the created traceabilities rather than a Retorno, so it
                    // does not go through Guardar and cannot set falha.
                    List<IRastreabilidade> lstrastreabilidade = new FachadaMovimentoRastreabilidade().LancarRastreabilidadeEntrada(Produto.Rastreabilidades, 0, ETipoMovimento.Kit);
                    if (Parametros.UtilizaEnderecoEstoque)
                    {
                        //Atribui rastreabilidades criadas ao produto, para que a alimentacao dos enderecos ocorra
                        Produto.Rastreabilidades = lstrastreabilidade;

                        retorno = Guardar(InserirAcertoEnderecoEstoqueComRastreabilidade(Produto.CodigoProduto, Produto.Rastreabilidades, "+"), ref falha);
                    }
                }
                else if (Parametros.UtilizaEnderecoEstoque)
                {
                    retorno = Guardar(InserirAcertoEnderecoEstoque(Produto.Enderecos), ref falha);
                }
            }

            // Gives the first failed step when there is one; otherwise it gives the last step's
            // result.
            return falha ?? retorno;
        }

        /// <summary>
        /// Mirrors MontarKit: components come back into stock through incoming traceability
        /// movements, and the kit product goes out.
        /// </summary>
        public Retorno DesmontarKit(IProdutoKit Produto)
        {
            Retorno retorno = new Retorno();
            Retorno falha = null;

            if (Produto.CodigoProduto != "" & Produto.QuantidadeLancar > 0)
            {
                foreach (IProdutoKitItem itemkit in Produto.Itens)
                {
                    //Adiciona estoque dos produtos que compoem o kit
                    retorno = Guardar(FachadaEstoque.AtualizarQuantidadeEstoque(ECampoEstoque.Geral, itemkit.QuantidadeTotal, "+", itemkit.CodigoProduto, true, "Manutenção Kit Produto", "KIT Item: " + itemkit.CodigoProduto), ref falha);
                    retorno = Guardar(FachadaEstoque.InsereConsertaEstoqueKit(itemkit.CodigoProduto, itemkit.QuantidadeTotal, itemkit.QuantidadeEstoque, "+", "KIT Item: " + itemkit.CodigoProduto), ref falha);

                    if (itemkit.ControlaRastreabilidade)
                    {
                        // As in MontarKit for the kit product, the created traceabilities replace
                        // the component's list only when address movements follow.
                        List<IRastreabilidade> lstrastreabilidade = new FachadaMovimentoRastreabilidade().LancarRastreabilidadeEntrada(itemkit.Rastreabilidades, 0, ETipoMovimento.Kit);
                        if (Parametros.UtilizaEnderecoEstoque)
                        {
                            //Atribui rastreabilidades criadas ao produto, para que a alimentacao dos enderecos ocorra
                            itemkit.Rastreabilidades = lstrastreabilidade;

                            retorno = Guardar(InserirAcertoEnderecoEstoqueComRastreabilidade(itemkit.CodigoProduto, itemkit.Rastreabilidades, "+"), ref falha);
                        }

                    }
                    else if (Parametros.UtilizaEnderecoEstoque)
                    {
                        retorno = Guardar(InserirAcertoEnderecoEstoque(itemkit.Enderecos), ref falha);
                    }
                }

                //Subtrai estoque no produto principal
                retorno = Guardar(FachadaEstoque.AtualizarQuantidadeEstoque(ECampoEstoque.Geral, Produto.QuantidadeLancar, "-", Produto.CodigoProduto, true, "Manutenção Kit Produto", "KIT: " + Produto.CodigoProduto), ref falha);
                retorno = Guardar(FachadaEstoque.InsereConsertaEstoqueKit(Produto.CodigoProduto, Produto.QuantidadeLancar, Produto.QuantidadeEstoque, "-", "KIT: " + Produto.CodigoProduto), ref falha);

                if (Produto.ControlaRastreabilidade)
                {
                    // Outgoing traceability for the kit product does go through Guardar, unlike
                    // the incoming call above.
                    retorno = Guardar(new FachadaMovimentoRastreabilidade().LancarRastreabilidadesSaidaPorKit(Produto.Rastreabilidades, 0, ETipoMovimento.Kit), ref falha);
                    if (Parametros.UtilizaEnderecoEstoque)
                    {
                        retorno = Guardar(InserirAcertoEnderecoEstoqueComRastreabilidade(Produto.CodigoProduto, Produto.Rastreabilidades, "-"), ref falha);
                    }
                }
                else if (Parametros.UtilizaEnderecoEstoque)
                {
                    retorno = Guardar(InserirAcertoEnderecoEstoque(Produto.Enderecos), ref falha);
                }
            }

            return falha ?? retorno;
        }

        private Retorno InserirAcertoEnderecoEstoqueComRastreabilidade(string CodigoProduto, List<IRastreabilidade> Rastreabilidades, string Expressao)
        {
            Retorno retorno = new Retorno();
            Retorno falha = null;
            foreach (IRastreabilidade rastreabilidade in Rastreabilidades)
            {
                IEnderecoEstoqueMovimentacao acerto = new EnderecoEstoqueMovimentacao();
                // A traceability without an address code (0) ends the loop at once with Status
                // false and this message. Movements already posted for earlier traceabilities are
                // not undone.
                if (rastreabilidade.CodigoEnderecoEstoque == 0)
                {
                    retorno.Status = false;
                    retorno.Mensagem = "Endereço de Estoque não informado para a Rastreabilidade!";
                    return retorno;
                }

                acerto.Produto = CodigoProduto;
                acerto.EnderecoEstoque = rastreabilidade.CodigoEnderecoEstoque;
                acerto.TipoMovimento = "KT";
                // The sign comes only from Expressao, and the magnitude from the absolute current
                // quantity. A QuantidadeAtual of -3 gives 3 with "+" and -3 with "-". Any
                // Expressao other than "+" counts as negative.
                acerto.Quantidade = ((Expressao == "+" ? 1 : -1) * double.Parse(System.Math.Abs(rastreabilidade.QuantidadeAtual).ToString()));
                // Both quantity fields get the same signed value.
                acerto.QuantidadeAlterada = ((Expressao == "+" ? 1 : -1) * double.Parse(System.Math.Abs(rastreabilidade.QuantidadeAtual).ToString()));

                retorno = Guardar(FachadaEstoque.InserirAcertoEnderecoEstoque(acerto), ref falha);

            }

            return falha ?? retorno;
        }

        /// <summary>
        /// The given quantities are used as they are, with no sign applied here; an empty list
        /// returns a new Retorno, whose Status is false.
        /// </summary>
        private Retorno InserirAcertoEnderecoEstoque(List<IEnderecoEstoqueMovimentacao> Enderecos)
        {
            Retorno retorno = new Retorno();
            Retorno falha = null;
            foreach (IEnderecoEstoqueMovimentacao enderecoMovimentacao in Enderecos)
            {
                // The passed entries themselves are changed: they are marked "KT" and their
                // altered quantity is copied from Quantidade before posting.
                enderecoMovimentacao.TipoMovimento = "KT";
                enderecoMovimentacao.QuantidadeAlterada = enderecoMovimentacao.Quantidade;
                retorno = Guardar(FachadaEstoque.InserirAcertoEnderecoEstoque(enderecoMovimentacao), ref falha);
            }

            return falha ?? retorno;
        }

        /// <summary>
        /// Returns the step's result and keeps the first failed one in falha, so that a later
        /// step's success does not hide it.
        /// </summary>
        private static Retorno Guardar(Retorno resultado, ref Retorno falha)
        {
            // Only the first failure is stored, so a later failure does not replace it and a later
            // success does not clear it.
            if (!resultado.Status && falha == null)
                falha = resultado;

            return resultado;
        }
    }
}
