using System.Collections.Generic;
using JalteTia.DominioProblema;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.DominioProblema.Email;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Papel;
using GalraRex.DominioProblema.Tributacao;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.DominioProblema.Contabil;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Relatorios;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using CentroCusto = GalraRex.DominioProblema.Cadastros.CentroCusto;

namespace GalraRex.Controle.Controladores.Consultas
{
    /// <summary>
    /// Tells the generic lookup screen which fields each record type can be searched by, which
    /// comparisons each field allows and which database column each field maps to, and runs the
    /// lookups.
    /// </summary>
    public class ControladorConsultaCadastroGeral : ControladorConsultaCadastros
    {
        /// <summary>
        /// One registry facade is created in the constructor and used for most lookups; metas
        /// lookups create their own facade.
        /// </summary>
        private FachadaConsultaCadastroGeral Fachada;


        /// <summary>
        /// Construtor da classe ControladorConsultaCadastroGeral
        /// </summary>
        public ControladorConsultaCadastroGeral()
        {
            Fachada = new FachadaConsultaCadastroGeral();
        }

        #region Métodos do ControladorConsultaCadastros

        /// <summary>
        /// The labels added here must match exactly the strings that ObterListaCriterios and
        /// ObterNomeCampo compare against, or a field gets the wrong criteria or an empty column
        /// name.
        /// </summary>
        public override List<string> ObterListaCampos()
        {

            List<string> lista = new List<string>();
            switch (TipoCadastro)
            {
                case ETipoCadastro.Fornecedor:
                    lista.Add("Código");
                    lista.Add("Nome");
                    lista.Add("Razão Social");
                    lista.Add("CPF/CNPJ");
                    break;
                case ETipoCadastro.PerfilFuncionario:
                    lista.Add("Código");
                    lista.Add("Nome");
                    break;
                case ETipoCadastro.Cidade:
                    lista.Add("Nome");
                    lista.Add("Código");
                    lista.Add("Código IBGE");
                    break;
                case ETipoCadastro.ContaContabil:
                    lista.Add("Conta Reduzida");
                    lista.Add("Conta");
                    lista.Add("Nome");
                    break;
                case ETipoCadastro.Portador:
                    lista.Add("Código");
                    lista.Add("Nome");
                    break;
                case ETipoCadastro.Fabricante:
                    lista.Add("Código");
                    lista.Add("Nome");
                    break;
                case ETipoCadastro.OperadorLoja:
                    lista.Add("Código");
                    lista.Add("Nome");
                    break;
                case ETipoCadastro.Funcionario:
                    lista.Add("Código");
                    lista.Add("Nome");
                    break;
                case ETipoCadastro.Veiculo:
                    lista.Add("Código");
                    lista.Add("Descrição");
                    lista.Add("Placa");
                    lista.Add("RENAVAM");
                    break;
                case ETipoCadastro.Motorista:
                    lista.Add("Código");
                    lista.Add("Nome");
                    lista.Add("CPF");
                    lista.Add("CNH");
                    break;
                case ETipoCadastro.UtilizacaoBem:
                    lista.Add("Código");
                    lista.Add("Descrição");
                    lista.Add("Código do CC");
                    lista.Add("Vida Útil");
                    break;
                case ETipoCadastro.GrupoProduto:
                    lista.Add("Código");
                    lista.Add("Nome");
                    break;
                case ETipoCadastro.Rastreabilidade:
                    lista.Add("Código");
                    lista.Add("Identificador");
                    lista.Add("Descrição");
                    lista.Add("Código do Produto");
                    break;
                case ETipoCadastro.ConfiguracaoImpressao:
                    lista.Add("Código");
                    lista.Add("Impressora");
                    break;
                case ETipoCadastro.Produto:
                    lista.Add("Código");
                    lista.Add("Descrição");
                    lista.Add("Código de Barras");
                    break;
                case ETipoCadastro.BemImobilizado:
                    lista.Add("Código");
                    lista.Add("Descrição");
                    lista.Add("Código Produto");
                    break;
                case ETipoCadastro.Operador:
                    lista.Add("Código");
                    lista.Add("Nome");
                    break;

                // Types with no case of their own, such as PontoLocacao or EnderecoEstoque,
                // offer "Código" and "Descrição".
                default:
                    lista.Add("Código");
                    lista.Add("Descrição");
                    break;
            }

            return lista;
        }

        /// <summary>
        /// Sets CampoString for the chosen field and returns the comparisons that match: text
        /// operators for text fields, equal, greater and less for numeric ones.
        /// </summary>
        public override List<string> ObterListaCriterios(string campo)
        {
            List<string> lista = new List<string>();

            switch (TipoCadastro)
            {
                case ETipoCadastro.Cidade:
                    // For cities only the name is text; "Código" and "Código IBGE" are compared as
                    // numbers.
                    CampoString = campo == "Nome";
                    break;

                case ETipoCadastro.ContaContabil:
                    // The reduced account is numeric, while "Conta" and "Nome" are text.
                    CampoString = campo != "Conta Reduzida";
                    break;

                case ETipoCadastro.UtilizacaoBem:
                    CampoString = campo == "Descrição";
                    break;

                case ETipoCadastro.GrupoProduto:
                    // Every product group field is treated as text, "Código" included.
                    CampoString = true;
                    break;

                case ETipoCadastro.Produto:
                    // Every product field is treated as text, so "Código" and "Código de Barras"
                    // offer Contem, Igual, Inicia and Termina.
                    CampoString = true;
                    break;

                default:
                    // By default only "Código" is numeric; any other label, including an unknown
                    // one, is treated as text.
                    CampoString = campo != "Código";
                    break;
            }

            if (CampoString)
            {
                lista.Add("Contem");
                lista.Add("Igual");
                lista.Add("Inicia");
                lista.Add("Termina");
            }
            else
            {
                lista.Add("Igual");
                lista.Add("Maior");
                lista.Add("Menor");
            }
            return lista;
        }

        /// <summary>
        /// Maps a screen label to the column used in the query; types with no case here return an
        /// empty string.
        /// </summary>
        protected override string ObterNomeCampo(string campo)
        {
            string nome = "";
            switch (TipoCadastro)
            {
                case ETipoCadastro.Fornecedor:
                    // Any supplier label other than code, name and company name maps to "cgc", the
                    // column for "CPF/CNPJ".
                    nome = campo == "Código" ? "codigo" :
                           campo == "Nome" ? "nome_fantasia" :
                           campo == "Razão Social" ? "razao_social" : "cgc";
                    break;

                case ETipoCadastro.PerfilFuncionario:
                    nome = campo == "Código" ? "codigo" :
                           campo == "Nome" ? "descricao" : "";
                    break;

                case ETipoCadastro.PontoLocacao:
                    nome = campo == "Código" ? "pk_pontolocacao" :
                            "descricao";
                    break;

                case ETipoCadastro.Cidade:
                    // Any city label other than the two codes maps to the "cidade" column, which
                    // covers "Nome".
                    nome = campo == "Código" ? "codigo" :
                           campo == "Código IBGE" ? "codigo_municipio" :
                           "cidade";
                    break;

                case ETipoCadastro.ContaContabil:
                    nome = campo == "Conta Reduzida" ? "conta_reduzida" :
                           campo == "Conta" ? "conta" : "nome";
                    break;

                case ETipoCadastro.Portador:
                    nome = campo == "Código" ? "codigo" :
                           "descricao";
                    break;

                case ETipoCadastro.Fabricante:
                    nome = campo == "Código" ? "codigo" :
                           campo == "Nome" ? "nome" : "";
                    break;

                case ETipoCadastro.FechamentoCaixa:
                    nome = campo == "Código" ? "codigo" :
                           campo == "Descrição" ? "descricao" : "";
                    break;
                case ETipoCadastro.SazonalidadeMetas:
                    nome = campo == "Código" ? "pk_sazonalidade_metas" :
                           campo == "Descrição" ? "descricao" : "";
                    break;


                case ETipoCadastro.OperadorLoja:
                    nome = campo == "Código" ? "codigo" :
                           campo == "Nome" ? "nome" : "";
                    break;

                case ETipoCadastro.Funcionario:
                    nome = campo == "Código" ? "codigo" :
                           campo == "Nome" ? "razao_social" : "";
                    break;

                case ETipoCadastro.Produto:
                    // Product columns carry the "PD." prefix, so the query must alias the product
                    // table as PD.
                    nome = campo == "Código" ? "PD.codigo" :
                           campo == "Descrição" ? "PD.descricao" :
                           campo == "Código de Barras" ? "PD.codigo_barras" :
                           "";

                    break;

                case ETipoCadastro.MetaVendas:
                    nome = campo == "Código" ? "pk_meta_vendas" : "descricao";
                    break;

                case ETipoCadastro.Veiculo:
                    nome = campo == "Código" ? "codigo" :
                           campo == "Descrição" ? "descricao" :
                           campo == "Placa" ? "placa" :
                           campo == "RENAVAM" ? "renavam" : "";
                    break;

                case ETipoCadastro.Motorista:
                    nome = campo == "Código" ? "codigo" :
                           campo == "Nome" ? "razao_social" :
                           campo == "CPF" ? "cpf" :
                           campo == "CNH" ? "cnh" :
                           "";

                    break;

                case ETipoCadastro.DocumentoFinanceiro:
                    nome = campo == "Código" ? "codigo" :
                           "descricao";
                    break;
                
                case ETipoCadastro.UtilizacaoBem:
                    // The last fallback maps "Vida Útil", or any other label, to "vida_util".
                    nome = campo == "Código" ? "pk_utilizacao_bem" :
                           campo == "Descrição" ? "descricao" :
                           campo == "Código do CC" ? "fk_centro_custo" :
                           "vida_util";
                    break;


                case ETipoCadastro.EnderecoEstoque:
                    nome = campo == "Código" ? "pk_endereco_estoque" : "descricao";
                    break;

                case ETipoCadastro.GrupoProduto:
                    nome = campo == "Código" ? "codigo" :
                           "nome";
                    break;

                case ETipoCadastro.BemImobilizado:
                    nome = campo == "Código" ? "pk_bem_imobilizado" :
                           campo == "Código Produto" ? "fk_produto" :
                           "descricao";
                    break;

                case ETipoCadastro.CentroCusto:
                    nome = campo == "Código" ? "codigo" :
                           "descricao";
                    break;

                case ETipoCadastro.EstruturaResultados:
                    nome = campo == "Código" ? "pk_estrutura_resultados" :
                           "descricao";
                    break;

                case ETipoCadastro.Rastreabilidade:
                    // Both "Descrição" and any unknown label map to "descricao".
                    nome = campo == "Código" ? "pk_rastreabilidade" :
                           campo == "Identificador" ? "identificador" :
                           campo == "Código do Produto" ? "fk_produto" :
                           campo == "Descrição" ? "descricao" :
                           "descricao";
                    break;

                case ETipoCadastro.ConfiguracaoImpressao:
                    nome = campo == "Código" ? "pk_configuracao_impressao" :
                           "impressora";
                    break;

                // The user lookup (the stock count's responsible) reads the same table as the operator one.
                case ETipoCadastro.Usuario:
                case ETipoCadastro.Operador:
                    nome = campo == "Código" ? "codigo" :
                           "nome";
                    break;
            }

            return nome;
        }

        #endregion

        #region Métodos do ControladorConsultaCadastroGeral

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Conta Contábil
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<ContaContabil> ConsultarContasContabil(ConsultaCadastros consulta)
        {
            // Each lookup hands the whole query to the facade, which applies the field, criterion
            // and paging it carries.
            return Fachada.ObterContasContabil(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Cliente
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<Cliente> ConsultarClientes(ConsultaCadastros consulta)
        {
            return Fachada.ObterClientes(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Tipo de Documento
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<TipoDocumento> ConsultarTiposDocumento(ConsultaCadastros consulta)
        {
            return Fachada.ObterTiposDocumento(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Locação
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<PontoLocacao> ConsultarPontosLocacao(ConsultaCadastros consulta)
        {
            return Fachada.ObterPontosLocacao(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Cidade
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<Cidade> ConsultarCidades(ConsultaCadastros consulta)
        {
            return Fachada.ObterCidades(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Portador
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<Portador> ConsultarPortadores(ConsultaCadastros consulta)
        {
            return Fachada.ObterPortadores(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de configurações sendas SMTP
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<ConfiguracaoSMTP> ConsultarConfiguracoesSMTP(ConsultaCadastros consulta)
        {
            return Fachada.ObterConfiguracoesSMTP(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta de sazonalidade de metas de vendas
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<SazonalidadeMetas> ConsultarSazonalidadeMetas(ConsultaCadastros consulta)
        {
            // Seasonality lookups go to a new FachadaMetasVendas, not to the shared registry
            // facade.
            return new FachadaMetasVendas().ObterSazonalidadesMetas(consulta);
        }





        /// <summary>
        /// Método para realizar a consulta do Cadastro de Funcionário
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<Funcionario> ConsultarFuncionario(ConsultaCadastros consulta)
        {
            return Fachada.ObterFuncionario(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Fornecedor
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<Fornecedor> ConsultarFornecedor(ConsultaCadastros consulta)
        {
            return Fachada.ObterFornecedores(consulta);
        }


        /// <summary>
        /// Método para realizar a consulta do Cadastro de Produto
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<Produto> ConsultarProduto(ConsultaCadastros consulta)
        {
            return Fachada.ObterProdutos(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Metas de Vendas
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<MetaVendas> ConsultarMetaVendas(ConsultaCadastros consulta)
        {
            // Sales target lookups also use a new FachadaMetasVendas on each call.
            return new FachadaMetasVendas().ObterMetasVendas(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Veículo
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<Veiculo> ConsultarVeiculos(ConsultaCadastros consulta)
        {
            return Fachada.ObterVeiculos(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Motorista
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<Motorista> ConsultarMotoristas(ConsultaCadastros consulta)
        {
            return Fachada.ObterMotoristas(consulta);
        }


        /// <summary>
        /// Método para realizar a consulta do Cadastro de formas de faturamento
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<FormaFaturamento> ConsultarFormasFaturamento(ConsultaCadastros consulta)
        {
            return Fachada.ObterFormasFaturamento(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta de utilizações de bem
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<UtilizacaoBem> ConsultarUtilizacaoBem(ConsultaCadastros consulta)
        {
            return Fachada.ObterUtilizacoesBem(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta de bem imobilizado
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<Bemimobilizado> ConsultarBemImobilizado(ConsultaCadastros consulta)
        {
            return Fachada.ObterBensImobilizados(consulta);
        }


        /// <summary>
        /// Método para realizar a consulta do Cadastro de Centro de Custo
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<CentroCusto> ConsultarCentroCusto(ConsultaCadastros consulta)
        {
            return Fachada.ObterCentrosCusto(consulta);
        }


        /// <summary>
        /// Método para realizar a consulta do Cadastro de EnderecoEstoque
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<EnderecoEstoque> ConsultarEnderecoEstoque(ConsultaCadastros consulta)
        {
            return Fachada.ObterEnderecoEstoque(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Grupos de Produto
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<GrupoProduto> ConsultarGrupoProduto(ConsultaCadastros consulta)
        {
            return Fachada.ObterGrupoProduto(consulta);
        }
        
        /// <summary>
        /// Método para realizar a consulta do Cadastro de Estrutura de Resultados
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<EstruturaResultados> ConsultarEstruturaResultados(ConsultaCadastros consulta)
        {
            return Fachada.ObterEstruturasResultados(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de etiquetas de rastreabilidade
        /// </summary>
        /// <param name="consulta">Consulta de etiqueta</param>
        /// <returns></returns>
        public RetornoConsulta<Rastreabilidade> ConsultarRastreabilidades(ConsultaCadastros consulta)
        {
            return Fachada.ObterRastreabilidades(consulta);
        }

        /// <summary>
        /// Método para realizar a consulta do Cadastro de Configuraçoes de Impressao
        /// </summary>
        /// <param name="consulta">Consulta a ser realizada</param>
        /// <returns></returns>
        public RetornoConsulta<ConfiguracaoImpressao> ConsultarConfiguracaoImpressao(ConsultaCadastros consulta)
        {
            return Fachada.ObterConfiguracaoImpressao(consulta);
        }


        /// <summary>
        /// Método para realizar a consulta do Cadastro de operador
        /// </summary>
        /// <param name="consulta">Consulta de operadores</param>
        /// <returns></returns>
        public RetornoConsulta<Usuario> ConsultarUsuario(ConsultaCadastros consulta)
        {
            // Operator lookups return Usuario records.
            return Fachada.ObterUsuario(consulta);
        }

        #endregion
    }
}
