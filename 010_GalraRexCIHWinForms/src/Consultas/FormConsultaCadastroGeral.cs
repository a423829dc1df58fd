/*
 * A search form that lists one kind of registered record in a single grid, chosen by an
 * ETipoCadastro value given to the constructor. The constructor installs a
 * ControladorConsultaCadastroGeral as the base form's Controlador and stores the record type on
 * it. When the grid is refreshed, PreencherGrade checks the typed condition, builds a
 * ConsultaCadastros from the field, criterion and condition controls, empties the grid, and hands
 * the query to one PreencherGrade* method. That method asks the controller for its records, builds
 * the columns by index and adds one row per record. The grid and the controller are the state
 * shared by every method.
 */
namespace GalraRex.CIH_WinForms.Consultas
{
    using GalraRex.Controle.Controladores.Consultas;
    using GalraRex.DominioProblema.Cadastros;
    using GalraRex.DominioProblema.Cadastros.BensImobilizados;
    using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
    using GalraRex.DominioProblema.Cadastros.MetasVendas;
    using GalraRex.DominioProblema.Consultas;
    using GalraRex.DominioProblema.Email;
    using GalraRex.DominioProblema.Financeiro;
    using GalraRex.DominioProblema.Logistica;
    using GalraRex.DominioProblema.Papel;
    using GalraRex.DominioProblema.Tributacao;
    using SabreCIH.WinForms.Consultas;
    using JalteTia.DominioProblema;
    using BRIREVAN.Utilidades;
    using System.Windows.Forms;

    /// <summary>
    /// Adds no controls of its own; it reuses gridCadastros, cboCampo, cboCriterio and txtCondicao
    /// from FormConsultaCadastros and only decides which columns and values appear for each record
    /// type.
    /// </summary>
    public class FormConsultaCadastroGeral : FormConsultaCadastros
    {
        /// <summary>
        /// Set once in the constructor and read only when filling chart-of-accounts rows: true
        /// lists inactive accounts as well, false hides them.
        /// </summary>
        private bool TelaCadastro;
        #region CONSTRUTORE        
        /// <summary>
        /// telaCadastro defaults to false, so a caller that leaves it out gets the account list
        /// with inactive accounts filtered out.
        /// </summary>
        public FormConsultaCadastroGeral(ETipoCadastro tipoCadastro, bool telaCadastro = false)
        {
            // Runs first so the designer-built controls exist before anything below touches them.
            InitializeComponent();
            // Every PreencherGrade* method casts base.Controlador back to
            // ControladorConsultaCadastroGeral, so this assignment must happen before any fill; if
            // another controller type were assigned later, those casts would throw
            // InvalidCastException.
            base.Controlador = new ControladorConsultaCadastroGeral();
            // The record type lives on the controller rather than on the form; PreencherGrade
            // switches on Controlador.TipoCadastro, so this value alone picks which fill method
            // runs.
            base.Controlador.TipoCadastro = tipoCadastro;
            this.TelaCadastro = telaCadastro;
            // Called last, after the controller and its TipoCadastro are in place.
            PreencherComboCampo();
        }
        #endregion
        #region METODOS
        /// <summary>
        /// Returns a failed Retorno without touching the grid when the condition is rejected, so
        /// the rows from the previous search stay visible; otherwise the grid is emptied before
        /// dispatch and the result is whatever the chosen fill method returns.
        /// </summary>
        protected override Retorno PreencherGrade()
        {
            // The controller decides whether the typed condition suits the selected field; for
            // example, a numeric field paired with non-numeric text is refused with the message
            // below, before any query object is built.
            if (!Controlador.VerificarCondicao(txtCondicao.Text))
                return new Retorno(false, "O Campo selecionado é numérico mais o crítério não!");

            // The query is built from the current text of the three filter controls, so it
            // reflects what is on screen at the moment of the call.
            ConsultaCadastros consulta = Controlador.ObterObjetoConsulta(cboCampo.Text, cboCriterio.Text, txtCondicao.Text);
            // Rows are cleared before columns; every fill method below assumes an empty grid,
            // because it adds its columns and then addresses them as Columns[0], Columns[1] and so
            // on.
            gridCadastros.Rows.Clear();
            // Without this, a new search would append its columns after the previous type's
            // columns, and the index-based header, width and alignment settings would land on the
            // old columns.
            gridCadastros.Columns.Clear();
            // Each case maps one ETipoCadastro value to its fill method and returns that method's
            // Retorno directly, so no case falls through to the failure below.
            switch (Controlador.TipoCadastro)
            {
                case ETipoCadastro.Cliente:
                    return PreencherGradeClientes(consulta);
                case ETipoCadastro.TipoDocumento:                  
                    return PreencherGradeTiposDocumento(consulta);       
                case ETipoCadastro.PontoLocacao:                   
                    return PreencherGradePontosLocacao(consulta);       
                case ETipoCadastro.Cidade:                          
                    return PreencherGradeCidade(consulta);              
                case ETipoCadastro.ContaContabil:                   
                    return PreencherGradeContaContabil(consulta);      
                case ETipoCadastro.Portador:                         
                    return PreencherGradePortador(consulta);          
                case ETipoCadastro.ConfiguracaoSMTP:
                    return PreencherGradeConfiguracaoSMTP(consulta);
                case ETipoCadastro.SazonalidadeMetas:
                    return PreencherGradeSazonalidadeMetas(consulta);
                case ETipoCadastro.Funcionario:
                    return PreencherGradeFuncionario(consulta);
                case ETipoCadastro.Fornecedor:
                    return PreencherGradeFornecedor(consulta);
                case ETipoCadastro.Produto:
                    return PreencherGradeProduto(consulta);
                case ETipoCadastro.MetaVendas:
                    return PreencherGradeMetaVendas(consulta);
                case ETipoCadastro.Veiculo:
                    return PreencherGradeVeiculo(consulta);
                case ETipoCadastro.Motorista:
                    return PreencherGradeMotorista(consulta);
                case ETipoCadastro.FormaFaturamento:
                    return PreencherGradeFormaFaturamento(consulta);
                case ETipoCadastro.UtilizacaoBem:
                    return PreencherGradeUtilizacaoBem(consulta);
                case ETipoCadastro.CentroCusto:
                    return PreencherGradeCentroCusto(consulta);
                case ETipoCadastro.BemImobilizado:
                    return PreencherGradeBemImobilizado(consulta);
                case ETipoCadastro.EnderecoEstoque:
                    return PreencherGradeEnderecoEstoque(consulta);
                case ETipoCadastro.GrupoProduto:
                    return PreencherGradeGrupoProduto(consulta);
                case ETipoCadastro.EstruturaResultados:
                    return PreencherGradeEstruturaResultados(consulta);
                case ETipoCadastro.Rastreabilidade:
                    return PreencherGradeRastreabilidades(consulta);
                case ETipoCadastro.ConfiguracaoImpressao:
                    return PreencherGradeConfiguracaoImpressao(consulta);
                case ETipoCadastro.Usuario:
                    return PreencherGradeUsuario(consulta);
            }
            // Reached only for a TipoCadastro value that has no case above; the grid has already
            // been cleared at this point, so it is left without columns or rows.
            return new Retorno(false, "Nenhum tipo de cadastro selecionado");

        }

        /// <summary>
        /// Each public fill method expects an empty grid; PreencherGrade clears it, but a direct
        /// caller must do so first, since columns are added and then styled by position starting at
        /// zero.
        /// </summary>
        public Retorno PreencherGradeClientes(ConsultaCadastros consulta)
        {
            // Reads the controller from the base form and casts it to the concrete type to reach
            // the per-type query methods; the cast relies on the constructor's assignment.
            ControladorConsultaCadastroGeral controlador = (ControladorConsultaCadastroGeral)base.Controlador;
            // RetornoConsulta pairs a Retorno status with the Registros collection; only Retorno
            // is handed back to the caller.
            RetornoConsulta<Cliente> ret = controlador.ConsultarClientes(consulta);
            // When the query fails, no columns or rows are added, so the grid stays empty and the
            // failed Retorno is returned below for the caller to report.
            if (ret.Retorno.Status)
            {
                // Four columns are added before any header is set, because the indexer below only
                // reaches columns that already exist.
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Nome";
                gridCadastros.Columns[2].HeaderText = "Razão Social";
                gridCadastros.Columns[3].HeaderText = "CPF/CNPJ";
                // Widths are fixed pixel values; columns not given a width here keep the grid's
                // default.
                gridCadastros.Columns[0].Width = 100;
                gridCadastros.Columns[1].Width = 250;
                gridCadastros.Columns[2].Width = 250;
                gridCadastros.Columns[3].Width = 100;
                // Only the code column is right-aligned; the name, company-name and document
                // columns keep the default alignment.
                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // An empty Registros with a successful status leaves the grid with headers but no
                // rows.
                foreach (Cliente registro in ret.Registros)
                {
                    // Rows.Add() returns the index of the new row, which is then used to fill each
                    // cell by column position.
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Nome;
                    gridCadastros.Rows[linha].Cells[2].Value = registro.RazaoSocial;
                    gridCadastros.Rows[linha].Cells[3].Value = registro.CpfCnpj;
                }

                // Set after the rows are in, and repeated in every fill method, so the grid shows
                // no blank new-record row at the bottom whichever type was loaded.
                gridCadastros.AllowUserToAddRows = false;
            }

            // The same Retorno object is returned on success and failure, so the caller learns the
            // outcome from its Status.
            return ret.Retorno;
        }

        /// <summary>
        /// Two columns, code and description, with the description column taking most of the width.
        /// </summary>
        public Retorno PreencherGradeTiposDocumento(ConsultaCadastros consulta)
        {
            ControladorConsultaCadastroGeral controlador = (ControladorConsultaCadastroGeral)base.Controlador;
            // Same pattern as the other fill methods: on failure the grid is left as
            // PreencherGrade cleared it.
            RetornoConsulta<TipoDocumento> ret = controlador.ConsultarTiposDocumento(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[0].Width = 100;
                // At 700 pixels this is the widest single column of any type.
                gridCadastros.Columns[1].Width = 700;
                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Cells are written in the same order the columns were created: code first, then
                // description.
                foreach (TipoDocumento registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                }

                gridCadastros.AllowUserToAddRows = false;
            }

            return ret.Retorno;
        }

        /// <summary>
        /// Five columns; unlike most types, the status column is derived from a stored value rather
        /// than copied.
        /// </summary>
        public Retorno PreencherGradePontosLocacao(ConsultaCadastros consulta)
        {
            ControladorConsultaCadastroGeral controlador = (ControladorConsultaCadastroGeral)base.Controlador;
            // The query result carries PontoLocacao records; Inativo on these is compared as a
            // string below.
            RetornoConsulta<PontoLocacao> ret = controlador.ConsultarPontosLocacao(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[2].HeaderText = "Tamanho";
                gridCadastros.Columns[3].HeaderText = "Localizacao";
                gridCadastros.Columns[4].HeaderText = "Inativo";
                // The code column here is 50 pixels wide, narrower than the 100 used for clients
                // and document types.
                gridCadastros.Columns[0].Width = 50;
                gridCadastros.Columns[1].Width = 200;
                gridCadastros.Columns[2].Width = 70;
                gridCadastros.Columns[3].Width = 150;
                gridCadastros.Columns[4].Width = 50;
                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (PontoLocacao registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                    gridCadastros.Rows[linha].Cells[2].Value = registro.Tamanho;
                    gridCadastros.Rows[linha].Cells[3].Value = registro.Localizacao;

                    // Only the exact string "0" is shown as Ativo; any other value, including null
                    // or an empty string, is shown as Inativo.
                    if (registro.Inativo == "0")
                        gridCadastros.Rows[linha].Cells[4].Value = "Ativo";
                    else
                        gridCadastros.Rows[linha].Cells[4].Value = "Inativo";
                }

                // After this the grid holds exactly one row per returned record.
                gridCadastros.AllowUserToAddRows = false;
            }

            return ret.Retorno;


        }

        /// <summary>
        /// The city grid shows both the internal code and the municipal IBGE code, in that order.
        /// </summary>
        public Retorno PreencherGradeCidade(ConsultaCadastros consulta)
        {
            ControladorConsultaCadastroGeral controlador = (ControladorConsultaCadastroGeral)base.Controlador;
            // A failed lookup returns here with no columns added.
            RetornoConsulta<Cidade> ret = controlador.ConsultarCidades(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                // The first column gets a header but no width or alignment, so it uses the grid's
                // default width and left alignment.
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Código IBGE";
                gridCadastros.Columns[2].HeaderText = "Descrição";
                gridCadastros.Columns[3].HeaderText = "UF";
                gridCadastros.Columns[1].Width = 100;
                gridCadastros.Columns[2].Width = 300;
                gridCadastros.Columns[3].Width = 50;

                // Nome is shown under the Descrição header and Uf under UF.
                foreach (Cidade registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.CodigoMunicipio;
                    gridCadastros.Rows[linha].Cells[2].Value = registro.Nome;
                    gridCadastros.Rows[linha].Cells[3].Value = registro.Uf;
                }

                gridCadastros.AllowUserToAddRows = false;
            }

            return ret.Retorno;


        }

        /// <summary>
        /// Unlike the other fill methods, this one can skip records, so the number of rows may be
        /// lower than the number of records returned.
        /// </summary>
        public Retorno PreencherGradeContaContabil(ConsultaCadastros consulta)
        {
            ControladorConsultaCadastroGeral controlador = (ControladorConsultaCadastroGeral)base.Controlador;
            // Accounts are fetched without regard to TelaCadastro; filtering happens on the client
            // side in the loop below.
            RetornoConsulta<ContaContabil> ret = controlador.ConsultarContasContabil(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                // The first header is Conta and the second Reduzida; no column here gets a custom
                // alignment.
                gridCadastros.Columns[0].HeaderText = "Conta";
                gridCadastros.Columns[1].HeaderText = "Reduzida";
                gridCadastros.Columns[2].HeaderText = "Nome";
                gridCadastros.Columns[3].HeaderText = "Digito";
                gridCadastros.Columns[4].HeaderText = "Nat.";
                gridCadastros.Columns[5].HeaderText = "Tipo";
                gridCadastros.Columns[0].Width = 60;
                gridCadastros.Columns[1].Width = 70;
                gridCadastros.Columns[2].Width = 300;
                gridCadastros.Columns[3].Width = 50;
                gridCadastros.Columns[4].Width = 50;
                gridCadastros.Columns[5].Width = 90;

                // Rows are added only for records that pass the filter, so row indexes stay
                // contiguous even when records are skipped.
                foreach (ContaContabil registro in ret.Registros)
                {
                    // Equivalent to TelaCadastro or Inativo equal to zero: with TelaCadastro true
                    // every account is listed; with it false an account whose Inativo is 1 is
                    // skipped and one whose Inativo is 0 is listed.
                    if (TelaCadastro || (!TelaCadastro && registro.Inativo == 0))
                    {
                        int linha = gridCadastros.Rows.Add();
                        gridCadastros.Rows[linha].Cells[0].Value = registro.Conta;
                        gridCadastros.Rows[linha].Cells[1].Value = registro.ContaReduzida;
                        gridCadastros.Rows[linha].Cells[2].Value = registro.Nome;
                        gridCadastros.Rows[linha].Cells[3].Value = registro.Digito;
                        gridCadastros.Rows[linha].Cells[4].Value = registro.Natureza;

                        // ContaMestre equal to 1 is labelled Sintética; every other value, not
                        // only 0, is labelled Analítica.
                        if (registro.ContaMestre == 1)
                            gridCadastros.Rows[linha].Cells[5].Value = "Sintética";
                        else
                            gridCadastros.Rows[linha].Cells[5].Value = "Analítica";
                    }
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Shows four columns; the document number is formatted and the balance is turned into text
        /// before it reaches the cell.
        /// </summary>
        public Retorno PreencherGradePortador(ConsultaCadastros consulta)
        {
            ControladorConsultaCadastroGeral controlador = (ControladorConsultaCadastroGeral)base.Controlador;
            // Portador records supply Codigo, Nome, Cgc and Saldo to the row loop.
            RetornoConsulta<Portador> ret = controlador.ConsultarPortadores(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Nome";
                gridCadastros.Columns[2].HeaderText = "CPF/CNPJ";
                gridCadastros.Columns[3].HeaderText = "Saldo";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 300;
                gridCadastros.Columns[2].Width = 150;
                gridCadastros.Columns[3].Width = 50;

                // Code and balance columns are right-aligned; the name and document columns keep
                // the default alignment.
                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridCadastros.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (Portador registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Nome;
                    // The raw Cgc value goes through the shared text formatter before display,
                    // unlike the motorista grid, which shows its CPF unformatted.
                    gridCadastros.Rows[linha].Cells[2].Value = JalteTia.Utilitarios.UtilitarioTexto.FormatarCPFCNPJ(registro.Cgc);
                    // The custom format "0,0.00" groups thousands, keeps two decimals and shows at
                    // least two integer digits, using the current culture's separators: 1234.5
                    // becomes "1,234.50" in an invariant culture or "1.234,50" under pt-BR, and 5
                    // becomes "05.00".
                    gridCadastros.Rows[linha].Cells[3].Value = string.Format("{0:0,0.00}", registro.Saldo);
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// From here on the controller and result are declared with var; the types are the same as
        /// in the explicit form above.
        /// </summary>
        public Retorno PreencherGradeConfiguracaoSMTP(ConsultaCadastros consulta)
        {
            // Same cast as the other methods, written against the inherited Controlador property
            // without the base qualifier.
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            var ret = controlador.ConsultarConfiguracoesSMTP(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[2].HeaderText = "Servidor";
                gridCadastros.Columns[3].HeaderText = "Usuário";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 300;
                gridCadastros.Columns[2].Width = 100;
                gridCadastros.Columns[3].Width = 100;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Shows the server and user name of each SMTP configuration, alongside its code
                // and description.
                foreach (ConfiguracaoSMTP registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                    gridCadastros.Rows[linha].Cells[2].Value = registro.Servidor;
                    gridCadastros.Rows[linha].Cells[3].Value = registro.Usuario;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }


        /// <summary>
        /// Three columns; the type column holds text produced by the record itself rather than a
        /// raw field.
        /// </summary>
        public Retorno PreencherGradeSazonalidadeMetas(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns SazonalidadeMetas records.
            var ret = controlador.ConsultarSazonalidadeMetas(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[2].HeaderText = "Tipo";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 400;
                gridCadastros.Columns[2].Width = 100;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (SazonalidadeMetas registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                    // The type cell is filled from ObterTipoPorExtenso, so what this column shows
                    // is decided by that record method, not by this form.
                    gridCadastros.Rows[linha].Cells[2].Value = registro.ObterTipoPorExtenso();
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Only code and name are shown for employees, with a wide name column.
        /// </summary>
        public Retorno PreencherGradeFuncionario(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // The controller's method name is singular but it returns the full list of matching
            // employees in Registros.
            var ret = controlador.ConsultarFuncionario(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Nome";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 500;
                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (Funcionario registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Nome;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Two columns, code and name.
        /// </summary>
        public Retorno PreencherGradeFornecedor(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // A failed supplier query leaves the grid without columns.
            var ret = controlador.ConsultarFornecedor(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Nome";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 500;
                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (Fornecedor registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    // The Nome header is filled from RazaoSocial, not from a name field.
                    gridCadastros.Rows[linha].Cells[1].Value = registro.RazaoSocial;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Five columns; both price columns are formatted text, right-aligned, and the brand column
        /// is set explicitly to left alignment.
        /// </summary>
        public Retorno PreencherGradeProduto(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Produto records supply code, name, the two prices and brand.
            var ret = controlador.ConsultarProduto(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[2].HeaderText = "Preço Varejo";
                gridCadastros.Columns[3].HeaderText = "Preço Atacado";
                gridCadastros.Columns[4].HeaderText = "Marca";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 300;
                gridCadastros.Columns[2].Width = 125;
                gridCadastros.Columns[3].Width = 125;
                gridCadastros.Columns[4].Width = 70;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridCadastros.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridCadastros.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridCadastros.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                foreach (Produto registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    // The record's Nome is shown under the Descrição header.
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Nome;
                    // Both prices use the same "0,0.00" format as the portador balance, for
                    // example 9.9 becomes "09.90" and 1500 becomes "1,500.00" with invariant
                    // separators.
                    gridCadastros.Rows[linha].Cells[2].Value = string.Format("{0:0,0.00}", registro.PrecoVarejo);
                    gridCadastros.Rows[linha].Cells[3].Value = string.Format("{0:0,0.00}", registro.PrecoAtacado);
                    gridCadastros.Rows[linha].Cells[4].Value = registro.Marca;

                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Three columns with the same widths as the seasonality grid; here the type column shows
        /// the raw Tipo value.
        /// </summary>
        public Retorno PreencherGradeMetaVendas(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns MetaVendas records.
            var ret = controlador.ConsultarMetaVendas(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[2].HeaderText = "Tipo";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 400;
                gridCadastros.Columns[2].Width = 100;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (MetaVendas registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                    // Tipo is placed in the cell as-is, so the grid shows whatever its default
                    // string form is.
                    gridCadastros.Rows[linha].Cells[2].Value = registro.Tipo;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Vehicle grid: code, description and a centered plate column.
        /// </summary>
        public Retorno PreencherGradeVeiculo(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns Veiculo records.
            var ret = controlador.ConsultarVeiculos(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[2].HeaderText = "Placa";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 300;
                gridCadastros.Columns[2].Width = 150;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The plate column is centered while the code stays right-aligned.
                gridCadastros.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                foreach (Veiculo registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                    gridCadastros.Rows[linha].Cells[2].Value = registro.Placa;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Driver grid: code, name and CPF.
        /// </summary>
        public Retorno PreencherGradeMotorista(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns Motorista records.
            var ret = controlador.ConsultarMotoristas(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Nome";
                gridCadastros.Columns[2].HeaderText = "CPF";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 300;
                gridCadastros.Columns[2].Width = 150;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (Motorista registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Nome;
                    // The CPF is shown exactly as stored; no formatting call is applied here.
                    gridCadastros.Rows[linha].Cells[2].Value = registro.CPF;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Two columns, code and description.
        /// </summary>
        public Retorno PreencherGradeFormaFaturamento(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns FormaFaturamento records.
            var ret = controlador.ConsultarFormasFaturamento(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 500;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (FormaFaturamento registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    // The Descrição header is filled from the record's Nome.
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Nome;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Four columns, one of which comes from a related cost-center object.
        /// </summary>
        public Retorno PreencherGradeUtilizacaoBem(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns UtilizacaoBem records.
            var ret = controlador.ConsultarUtilizacaoBem(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[2].HeaderText = "Centro de Custo";
                gridCadastros.Columns[3].HeaderText = "Vida Útil";
                gridCadastros.Columns[0].Width = 50;
                gridCadastros.Columns[1].Width = 200;
                gridCadastros.Columns[2].Width = 200;
                gridCadastros.Columns[3].Width = 80;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridCadastros.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (UtilizacaoBem registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                    // Reads through CentroCusto, so each returned record must carry a non-null
                    // CentroCusto or this line throws a NullReferenceException midway through the
                    // loop, leaving the rows added so far in the grid.
                    gridCadastros.Rows[linha].Cells[2].Value = registro.CentroCusto.Nome;
                    // Useful life is placed as its raw value and right-aligned through the column
                    // style set above.
                    gridCadastros.Rows[linha].Cells[3].Value = registro.VidaUtil;

                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Two columns with no custom alignment, matching the product-group grid.
        /// </summary>
        public Retorno PreencherGradeCentroCusto(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // The element type is inferred through var; each record exposes Codigo and Nome.
            var ret = controlador.ConsultarCentroCusto(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Nome";
                gridCadastros.Columns[0].Width = 100;
                gridCadastros.Columns[1].Width = 400;

                // Iterates with var, so the element type follows whatever Registros holds.
                foreach (var registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Nome;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Three columns; the record type name Bemimobilizado is used here exactly as declared.
        /// </summary>
        public Retorno PreencherGradeBemImobilizado(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns the fixed-asset records.
            var ret = controlador.ConsultarBemImobilizado(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Nome";
                gridCadastros.Columns[2].HeaderText = "Tipo";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 370;
                gridCadastros.Columns[2].Width = 50;

                // Each record contributes code, description and type.
                foreach (Bemimobilizado registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    // Descricao is shown under the Nome header.
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                    gridCadastros.Rows[linha].Cells[2].Value = registro.Tipo;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Five columns; three of them turn boolean permissions into text.
        /// </summary>
        public Retorno PreencherGradeEnderecoEstoque(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns EnderecoEstoque records.
            var ret = controlador.ConsultarEnderecoEstoque(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[2].HeaderText = "Saída";
                gridCadastros.Columns[3].HeaderText = "Entrada";
                gridCadastros.Columns[4].HeaderText = "Outras";
                gridCadastros.Columns[0].Width = 70;
                gridCadastros.Columns[1].Width = 300;
                gridCadastros.Columns[2].Width = 70;
                gridCadastros.Columns[3].Width = 70;
                gridCadastros.Columns[4].Width = 70;

                foreach (EnderecoEstoque registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                    // Each permission flag becomes SIM when true and NÃO when false, for outbound,
                    // inbound and other movements in that order.
                    gridCadastros.Rows[linha].Cells[2].Value = registro.PermitirSaida ? "SIM" : "NÃO";
                    gridCadastros.Rows[linha].Cells[3].Value = registro.PermitirEntrada ? "SIM" : "NÃO";
                    gridCadastros.Rows[linha].Cells[4].Value = registro.PermitirOutras ? "SIM" : "NÃO";

                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Two columns, code and name, with no custom alignment.
        /// </summary>
        public Retorno PreencherGradeGrupoProduto(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns GrupoProduto records.
            var ret = controlador.ConsultarGrupoProduto(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Nome";
                gridCadastros.Columns[0].Width = 100;
                gridCadastros.Columns[1].Width = 400;

                foreach (GrupoProduto registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Nome;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Two columns, code and description.
        /// </summary>
        public Retorno PreencherGradeEstruturaResultados(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns EstruturaResultados records.
            var ret = controlador.ConsultarEstruturaResultados(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Descrição";
                gridCadastros.Columns[0].Width = 100;
                gridCadastros.Columns[1].Width = 400;

                foreach (EstruturaResultados registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Descricao;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// The widest grid: seven columns, combining product fields and formatting dates and
        /// quantities as text.
        /// </summary>
        public Retorno PreencherGradeRastreabilidades(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns Rastreabilidade records.
            var ret = controlador.ConsultarRastreabilidades(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Identificador";
                gridCadastros.Columns[2].HeaderText = "Produto";
                gridCadastros.Columns[3].HeaderText = "Descrição";
                gridCadastros.Columns[4].HeaderText = "Entrada";
                gridCadastros.Columns[5].HeaderText = "Qtd Inicial";
                gridCadastros.Columns[6].HeaderText = "Qtd Final";
                gridCadastros.Columns[0].Width = 50;
                gridCadastros.Columns[1].Width = 100;
                gridCadastros.Columns[2].Width = 300;
                gridCadastros.Columns[3].Width = 100;
                gridCadastros.Columns[4].Width = 70;
                gridCadastros.Columns[5].Width = 100;
                gridCadastros.Columns[6].Width = 100;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Identifier, product and entry-date columns are centered; the two quantity
                // columns are right-aligned; the description column keeps the default.
                gridCadastros.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gridCadastros.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gridCadastros.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gridCadastros.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridCadastros.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                foreach (Rastreabilidade registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Identificador;
                    // Code and description are joined with " - ", so product 15 named Parafuso
                    // shows as "15 - Parafuso"; a null description would leave the text ending in
                    // " - ".
                    gridCadastros.Rows[linha].Cells[2].Value = registro.CodigoProduto + " - " + registro.DescricaoProduto;
                    gridCadastros.Rows[linha].Cells[3].Value = registro.Descricao;
                    // ToShortDateString drops the time part and uses the current culture's short
                    // date pattern.
                    gridCadastros.Rows[linha].Cells[4].Value = registro.DataEntrada.ToShortDateString();
                    // Quantities use the same "0,0.00" format as prices: 2.5 becomes "02.50". The
                    // Qtd Final column is filled from QuantidadeAtual.
                    gridCadastros.Rows[linha].Cells[5].Value = string.Format("{0:0,0.00}", registro.QuantidadeInicial);
                    gridCadastros.Rows[linha].Cells[6].Value = string.Format("{0:0,0.00}", registro.QuantidadeAtual);

                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Two columns, code and printer, with the printer name centered.
        /// </summary>
        public Retorno PreencherGradeConfiguracaoImpressao(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns ConfiguracaoImpressao records.
            var ret = controlador.ConsultarConfiguracaoImpressao(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Impressora";
                gridCadastros.Columns[0].Width = 50;
                gridCadastros.Columns[1].Width = 500;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Centered text in a 500-pixel column.
                gridCadastros.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                foreach (ConfiguracaoImpressao registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Impressora;
                }
                gridCadastros.AllowUserToAddRows = false;
            }
            return ret.Retorno;
        }

        /// <summary>
        /// Two columns, code and user name, laid out like the print-configuration grid.
        /// </summary>
        public Retorno PreencherGradeUsuario(ConsultaCadastros consulta)
        {
            var controlador = (ControladorConsultaCadastroGeral)Controlador;
            // Returns Usuario records.
            var ret = controlador.ConsultarUsuario(consulta);
            if (ret.Retorno.Status)
            {
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
                gridCadastros.Columns[0].HeaderText = "Código";
                gridCadastros.Columns[1].HeaderText = "Usuário";
                gridCadastros.Columns[0].Width = 50;
                gridCadastros.Columns[1].Width = 500;

                gridCadastros.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridCadastros.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Nome fills the Usuário column.
                foreach (Usuario registro in ret.Registros)
                {
                    int linha = gridCadastros.Rows.Add();
                    gridCadastros.Rows[linha].Cells[0].Value = registro.Codigo;
                    gridCadastros.Rows[linha].Cells[1].Value = registro.Nome;
                }
                // As in every fill method, this runs only when the query succeeded.
                gridCadastros.AllowUserToAddRows = false;
            }
            // The status returned here is what PreencherGrade passes on to its own caller.
            return ret.Retorno;
        }

        #endregion 
    }
}
