/*
 * Exposes stock-count (balanço) operations to the screens by forwarding each call to a new
 * FachadaBalanco, or in a few cases to FachadaMovimentoRastreabilidade or FachadaParametroLegado,
 * and returning its result unchanged. The only logic of its own is choosing create or update from
 * an object's Codigo, validating that a balanço has counts before saving, and a few value
 * mappings. The only state is the shared retorno field, which ValidarDados writes and Salvar
 * reads, so Salvar depends on ValidarDados running first on the same instance.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.DTO;
using GalraRex.DominioProblema.Estoque;
using GalraRex.DominioProblema.Logistica;
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.FachadaPersistencia.Fachadas.Estoque;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Fachadas;

namespace GalraRex.Controle.Controladores.Estoque
{
    public class ControladorBalanco
    {
        /// <summary>
        /// A single Retorno reused for the life of the controller: ValidarDados overwrites its
        /// Status (and Mensagem on failure) and returns this same object rather than a fresh one.
        /// </summary>
        private Retorno retorno = new Retorno();

        /// <summary>
        /// Validates first and only reaches the facade when validation passes; a balanço with an
        /// empty Contagens list comes back with Status false and nothing is persisted.
        /// </summary>
        public Retorno Salvar(GalraRex.DominioProblema.Estoque.Balanco objeto)
        {
            retorno = ValidarDados(objeto);
            if (retorno.Status)
            {
                // Only a positive Codigo is treated as an existing record to alter; zero or a
                // negative value goes to CriarBalanco.
                if (objeto.Codigo > 0)
                    return new FachadaBalanco().AlterarBalanco(objeto);
                else
                    return new FachadaBalanco().CriarBalanco(objeto);
            }
            else
                return retorno;
        }

        /// <summary>
        /// Builds a new list on every call, so a caller that changes the returned list does not
        /// affect later calls.
        /// </summary>
        public List<string> PreencherComboFormaAtualizaSaldo()
        {
            List<String> tipo = new List<string>
            {
                "Somar Contagens",
                "Definir Contagem"
            };
            return tipo;
        }
        public List<IBalancoContagem> PreencherComboContagem(long balanco)
        {
            return new FachadaBalanco().ObterContagens(balanco);
        }
        public List<EnderecoEstoque> PreencherComoboEndereco()
        {
            return new FachadaBalanco().ObterEnderecosEstoque();
        }
        public List<BalancoFechamento> ObterDadosFechamentoBalanco(long balanco, long contagem = 0)
        {
            return new FachadaBalanco().ObterDadosFechamentoBalanco(balanco, contagem);
        }
        /// <summary>
        /// The defaults of zero for contagem and tipoBalanco are passed to the facade unchanged;
        /// any meaning they carry is decided there.
        /// </summary>
        public List<BalancoFechamento> ObterFechamentoBalanco(long balanco, long contagem = 0, int tipoBalanco = 0)
        {
            return new FachadaBalanco().ObterFechamentoBalanco(balanco, contagem, tipoBalanco);
        }
        public List<BalancoFechamento> ObterProdutosZerados(long balanco, long contagem = 0)
        {
            return new FachadaBalanco().ObterProdutosZerados(balanco, contagem);
        }
        public List<BalancoFechamento> ObterProdutosZeradosEndEstoque(long balanco, long contagem, long endereco)
        {
            return new FachadaBalanco().ObterProdutosZeradosEndereco(balanco, contagem, endereco);
        }
        public List<IBalancoContagemItem> AtualizarContagemBalanco(long contagem)
        {
            return new FachadaBalanco().ObterContagemBalancoItem(contagem);
        }
        public List<IBalancoContagemItem> AtualizarContagemEndereco(long endereco, long contagem)
        {
            return new FachadaBalanco().ObterContagemBalancoEnderecoItem(endereco, contagem);
        }
        public List<string> PreencherComboFormaAtualizacaoBalanco()
        {
            List<String> tipo = new List<string>
            {
                "Por Produto",
                "Por Endereço de Estoque"
            };
            return tipo;
        }
        public GalraRex.DominioProblema.Estoque.Balanco ObterBalanco(long balanco)
        {
            return new FachadaBalanco().ObterBalanco(balanco);
        }
        public Usuario ObterUsuario(long codigo)
        {
            return new FachadaBalanco().ObterUsuario(codigo);
        }
        public BalancoDadosContagem ObterProdutoContagem(String condicao, long endereco)
        {
            return new FachadaBalanco().ObterProdutoBalanco(condicao, endereco);
        }

        public IEnderecoEstoque ObterEnderecoEstoque(long codigo)
        {
            return new FachadaBalanco().ObterEnderecoEstoque(codigo);
        }
        public IBalancoContagemItem ObterProdutoBalanco(string codigo, long contagem)
        {
            return new FachadaBalanco().ObterProdutoContagem(codigo, contagem);
        }
        public IEnderecoEstoque ObterEndEstoque(long codigo)
        {
            return new FachadaBalanco().ObterEndEstoque(codigo);
        }

        /// <summary>
        /// Rejects a balanço only when it has no counts. Contagens must not be null, since Count is
        /// read directly. On success only Status is set, so Mensagem keeps whatever an earlier
        /// failed validation on this instance wrote.
        /// </summary>
        public Retorno ValidarDados(GalraRex.DominioProblema.Estoque.Balanco objeto)
        {
            if (objeto.Contagens.Count == 0)
            {
                retorno.Mensagem = "Não existe nenhuma contagem lançada";
                retorno.Status = false;
                return retorno;
            }
            else
            {
                retorno.Status = true;
                return retorno;
            }
        }

        /// <summary>
        /// Unlike Salvar, the test here is Codigo == 0: zero creates the item and any other value,
        /// negative included, alters it.
        /// </summary>
        public Retorno SalvarItens(IBalancoContagemItem item)
        {
            if (item.Codigo == 0)
                return new FachadaBalanco().CriarBalancoContagemItem(item);
            else
                return new FachadaBalanco().AlterarBalancoContagemItem(item);
        }

        public bool VerificarRastreabilidadeContagem(string identificador, BalancoContagem contagem)
        {
            return new FachadaBalanco().VerificarRastreabilidadeContagem(identificador, contagem);
        }
        public Retorno IniciarFechamentoBalanco(GalraRex.DominioProblema.Estoque.Balanco balanco)
        {
            return new FachadaBalanco().IniciarFechamentoBalanco(balanco);
        }
        public Retorno AlterarStatus(GalraRex.DominioProblema.Estoque.Balanco balanco)
        {
            return new FachadaBalanco().AlterarStatusBalanco(balanco);
        }
        /// <summary>
        /// Builds a .NET standard numeric format string from the stock decimal-places parameter;
        /// for example, a value of 3 gives "N3", which formats 1234.5 as 1,234.500 under an en-US
        /// culture. The parameters are read again on every call.
        /// </summary>
        public string FormatoCasasDecimais()
        {
            IParametroLegado parametro = new FachadaParametroLegado().ObtemDados();
            return "N" + parametro.CasasDecimaisEstoque.ToString();
        }
        public bool UtilizaEnderecoEstoque()
        {
            IParametroLegado parametro = new FachadaParametroLegado().ObtemDados();
            return parametro.UtilizaEnderecoEstoque;
        }
        public Retorno AlterarContagem(BalancoContagem contagem)
        {
            return new FachadaBalanco().AlterarContagem(contagem);
        }
        /// <summary>
        /// Compares the given user code with the Codigo of the ICredencial stored in the current
        /// session under the key "Credencial", so it is true only when the signed-in user is the
        /// one passed in.
        /// </summary>
        public bool ValidaResponsavelFechamento(long responsavel)
        {
            long usuario = JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<JalteTia.Seguranca.Interfaces.ICredencial>("Credencial").Codigo;
            return (responsavel == usuario);
        }
        public Empresa ObterEmpresa(long codigo)
        {
            return new FachadaBalanco().ObterEmpresa(codigo);
        }
        public List<dtoBalanco> ObterRelatorioBalanco(long codigo, bool endereco = false, int status = -1, bool Diferenca = false)
        {
            return new FachadaBalanco().ObterRelatorioBalanco(codigo, endereco, status,Diferenca);
        }
        public List<dtoBalanco> ObterListaBalanco(int status)
        {
            return new FachadaBalanco().ObterListaoBalanco(status);
        }
        /// <summary>
        /// When codigo matches the product already held in dadosContagem, the traceability fields
        /// and CodigoEndereco are reset on that same object, which is then returned. When the codes
        /// differ, the object comes back untouched.
        /// </summary>
        public BalancoDadosContagem VerificaProdutoRastreabilidade(string codigo, BalancoDadosContagem dadosContagem)
        {
            if (codigo == dadosContagem.CodigoProduto)
            {
                dadosContagem.CodigoRastreabilidade = 0;
                dadosContagem.Rastreabilidade = "";
                dadosContagem.DescricaoRastreabilidade = "";
                dadosContagem.QuantidadeRastreabilidade = 0;
                dadosContagem.CodigoEndereco = 0;
                dadosContagem.DescricaoRastreabilidade = "";
            }
            return dadosContagem;
        }
        public IBalancoContagemItemRast ObterRastreabilidadesContagem(long item, string identificador)
        {
            return new FachadaBalanco().ObterRastreabilidadeContagem(item, identificador);
        }
        /// <summary>
        /// Each row is created or updated according to its Codigo; saving stops at the first failed
        /// row and returns its Retorno, otherwise the last Retorno is returned; an empty list returns
        /// a default Retorno.
        /// </summary>
        public Retorno SalvarRastreabilidade(List<IBalancoContagemItemRast> rasts)
        {
            // A local variable that hides the shared retorno field, so saving traceability rows
            // never changes what ValidarDados or Salvar see.
            Retorno retorno = new Retorno();
            foreach (IBalancoContagemItemRast rast in rasts)
            {
                if (rast.Codigo == 0)
                    retorno = new FachadaBalanco().CriarBalancoContagemItemRast(rast);
                else
                    retorno = new FachadaBalanco().AlterarBalancoContagemItemRast(rast);
                if (!retorno.Status)
                    return retorno;
            }
            return retorno;
        }
        public IBalancoContagemItemEndEst ObterEndEstoqueContagem(long item, long endereco)
        {
            return new FachadaBalanco().ObterEnderecoEstoqueContagem(item, endereco);
        }
        /// <summary>
        /// Uses the same rule as SalvarItens: Codigo zero creates the stock-address row, and any
        /// other value alters it.
        /// </summary>
        public Retorno SalvarEnderecoEstoque(IBalancoContagemItemEndEst endereco)
        {
            if (endereco.Codigo == 0)
                return new FachadaBalanco().CriarBalancoContagemItemEndEstoque(endereco);
            else
                return new FachadaBalanco().AlterarBalancoContagemItemEndEst(endereco);
        }
        public bool ValidaRastreabilidadesBalanco(long codigo)
        {
            return new FachadaBalanco().ValidarRastreabilidadeBalanco(codigo);
        }
        /// <summary>
        /// Goes to the traceability movement facade rather than FachadaBalanco and returns its
        /// Retorno as is.
        /// </summary>
        public Retorno ProdutoTrabalhaComRastreabilidade(string codigo)
        {
            return new FachadaMovimentoRastreabilidade().VerificarProdutoRastreabilidade(codigo);
        }
        public Retorno DeletarRastreabilidade(IBalancoContagemItemRast objeto)
        {
            return new FachadaBalanco().ExcluirRastreabilidade(objeto);
        }
        public Retorno DeletarContagem(IBalancoContagem objeto)
        {
            return new FachadaBalanco().ExcluirContagem(objeto);
        }
        public Retorno DeletarEndereco(IBalancoContagemItemEndEst objeto)
        {
            return new FachadaBalanco().ExcluirEndereco(objeto);
        }
        /// <summary>
        /// Deletes traceability records tied to this balanço code for movement type INVENTARIO
        /// only.
        /// </summary>
        public Retorno ExcluirRastreabilidadesCriadaBalanco(long balanco)
        {
            return new FachadaMovimentoRastreabilidade().ExcluirRastreabilidades(balanco, ETipoMovimento.INVENTARIO);
        }
        public long ObterTotalRastreabilidade(long item, long contagem, bool endereco)
        {
            return new FachadaBalanco().ObterTotalRastreabilidade(item, contagem, endereco);
        }
        public List<DTOMovimentacaoProduto> ValidaMovimentacaoProduto(string codigo)
        {
            return new FachadaBalanco().ObterMovimentacoesProduto(codigo);
        }
        /// <summary>
        /// Updates the item's status first, then sets the product's movement-block flag to the
        /// opposite value.
        /// </summary>
        public void AlterarStatusItem(long status, string codigo, long balanco)
        {
            FachadaBalanco fachada = new FachadaBalanco();
            fachada.AlterarStatusItem(status, codigo, balanco);

            // Status 1 passes 0 to BloquearMovimentacaoProduto. Any other status, for example 0 or
            // 2, passes 1.
            if (status == 1)
                fachada.BloquearMovimentacaoProduto(0, codigo);
            else
                fachada.BloquearMovimentacaoProduto(1, codigo);
        }
        /// <summary>
        /// Returns the double computed by the facade's AtualizaEstoqueContagem for these count
        /// data.
        /// </summary>
        public double ObterEstoqueAnterior(BalancoDadosContagem dados)
        {
            return new FachadaBalanco().AtualizaEstoqueContagem(dados);
        }
        public bool ProdutoEmBalanco(string produto, long balanco)
        {
            return new FachadaBalanco().ProdutoEmBalanco(produto, balanco);
        }
        public List<EnderecoEstoque> ObterEnderecoEstoqueBalanco (long codigo)
        {
            return new FachadaBalanco().ObterEnderecoEstoqueBalanco(codigo);
        }
        public Retorno CriarBalancoLog(BalancoLog objeto)
        {
            return new FachadaBalanco().CriarBalancoLog(objeto);
        }
        public Retorno AlterarStatusLog(BalancoLog objeto)
        {
            return new FachadaBalanco().AtualizarStatusLog(objeto);
        }
        public List<BalancoLog> ObterBalancoLogs(long codigo)
        {
            return new FachadaBalanco().ObterLogsBalanco(codigo);
        }
        public bool ExisteLogBalanco(long codigo)
        {
            return new FachadaBalanco().ExisteLogs(codigo);
        }
    }
}
