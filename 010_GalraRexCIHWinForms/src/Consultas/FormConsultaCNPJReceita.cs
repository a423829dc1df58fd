/*
 * Runs a CNPJ lookup against an HTTP JSON service once the dialog is shown, maps the reply into a
 * DTOConsultaCNPJ exposed as ResultadoConsultaCNPJ, and closes the form. The Shown event starts
 * ExecutarConsultaCNPJ on a background task. That method reduces CNPJ to digits, sends an
 * authorized GET with a five-second timeout, and passes the body to MapearRespostaParaDTO. The
 * private nested classes mirror only the JSON fields the mapping reads. consultaEfetuadaComSucesso
 * records whether a company name was found, and fecharConsulta decides whether the task closes the
 * form; closing through fecharTela leaves an empty DTO when no lookup succeeded.
 */
using System;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using System.Windows.Forms;
using JalteTia.Utilitarios;
using System.Threading.Tasks;
using SF = JalteTia.Utilitarios;
using BRIREVAN.Utilidades.Consultas;
using BRIREVAN.Utilidades.Interfaces;
using MetroFramework.Forms;




namespace GalraRex.CIH_WinForms.Consultas
{
    public class FormConsultaCNPJReceita : MetroForm
    {
        private const string API_KEY = "********-****-****-****-************";
        /// <summary>
        /// The digit-only CNPJ is appended to this root and query options are added in
        /// ExecutarConsultaCNPJ.
        /// </summary>
        private const string BASE_URL = "https://api.cnpja.com/office/";

        /// <summary>
        /// Set by the caller before the form is shown; any punctuation is removed before the
        /// request. A null value throws inside the task and is reported as an unexpected error.
        /// </summary>
        public string CNPJ { get; set; }
        /// <summary>
        /// The caller reads this after the form closes. It holds a filled DTO on success, and an
        /// empty DTO after an error or when the form is closed through fecharTela without success.
        /// </summary>
        public IDTOConsultaCNPJ ResultadoConsultaCNPJ { get; set; }
        private Button btFechar;
        /// <summary>
        /// Set only by MapearRespostaParaDTO.
        /// </summary>
        private bool consultaEfetuadaComSucesso { get; set; }

        /// <summary>
        /// Reset at the start of each run. When true, the finally block closes the form.
        /// </summary>
        private bool fecharConsulta { get; set; }
        private WebBrowser wbConsultaReceita;
        private MetroFramework.Controls.MetroLabel lblInformacao;
        private System.ComponentModel.IContainer components = null;

        public FormConsultaCNPJReceita()
        {
            InitializeComponent();
           
        }
        
       protected void FormConsultaCNPJReceita_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Goes through fecharTela, so an unsuccessful lookup still leaves an empty DTO for the
        /// caller.
        /// </summary>
        private void btFechar_Click(object sender, EventArgs e)
        {
            fecharTela();
        }

        /// <summary>
        /// Starts the lookup on a thread-pool task after the form is visible. The task is not
        /// awaited, so ExecutarConsultaCNPJ handles its own exceptions.
        /// </summary>
        private void FormConsultaCNPJReceita_Shown(object sender, EventArgs e)
        {
            Task.Run(() => ExecutarConsultaCNPJ());
        }
        
        /// <summary>
        /// Runs on the UI thread when the button calls it and on the background task when the
        /// finally block does; InvokeRequired sends Close back to the UI thread in the second case.
        /// </summary>
        private void fecharTela()
        {
            if (!consultaEfetuadaComSucesso)
            {
                this.ResultadoConsultaCNPJ = new DTOConsultaCNPJ();
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.Close));
            }
            else
            {
                this.Close();
            }
        }
        
        private async Task ExecutarConsultaCNPJ()
        {
            fecharConsulta = false;
            try
            {
                // 1. Limpa o CNPJ e constrói a URL do endpoint
                string cnpjNumeros = new string(CNPJ.Where(char.IsDigit).ToArray());
                // For "12.345.678/0001-90", the path ends in 12345678000190, followed by the
                // registrations and simples query options.
                string url = $"{BASE_URL}{cnpjNumeros}?registrations=BR&simples=true";
                
                // 2. Configura a requisição HTTP
                using (HttpClient client = new HttpClient())
                {
                    // Autenticação: A API usa a chave diretamente no cabeçalho
                    client.DefaultRequestHeaders.Add("Authorization", API_KEY);
                    
                    // Timeout para a requisição
                    client.Timeout = TimeSpan.FromSeconds(5.0);
                    
                    // 3. Executa a requisição GET (usando o operador 'await' dentro do contexto 'async' do método)
                    HttpResponseMessage response = await client.GetAsync(url);
                    
                    // Garante que a requisição foi bem-sucedida (código 200 OK)
                    if (!response.IsSuccessStatusCode)
                    {
                        // Captura o erro da API, se disponível
                        string errorContent = await response.Content.ReadAsStringAsync();
                        // Non-success statuses are turned into an HttpRequestException carrying
                        // the status and body, so they reach the HTTP catch below.
                        throw new HttpRequestException($"A API retornou status {response.StatusCode}. Detalhes: {errorContent}");
                    }

                    // 4. Extrai o JSON como string
                    string jsonResponse = await response.Content.ReadAsStringAsync();
                    
                    // 5. Mapeia o JSON para a estrutura temporária ApiCnpjResponse e para o DTO
                    MapearRespostaParaDTO(jsonResponse);
                }
                
                // When the reply has no company name, an empty DTO is already set and the form
                // stays open, so the user closes it.
                if (consultaEfetuadaComSucesso)
                {
                    this.fecharConsulta = true;
                }
            }
            catch (HttpRequestException httpEx)
            {
                // Mostra mensagem de erro
                UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao consultar CNPJ na API." + Environment.NewLine + "Detalhes: " + httpEx.Message);
                
                // Both catch blocks show the error, set an empty result and force the close.
                this.fecharConsulta = true;
                this.ResultadoConsultaCNPJ = new DTOConsultaCNPJ();
            }
            catch (Exception ex)
            {
                // Mostra mensagem de erro genérica
                UtilitarioMensagens.MostrarMensagemErro(this, "Erro inesperado durante a consulta de CNPJ." + Environment.NewLine + "Detalhes: " + ex.Message);
                
                // HttpClient reports the five-second timeout as a TaskCanceledException, not an
                // HttpRequestException, so a timeout lands here as an unexpected error.
                this.fecharConsulta = true;
                this.ResultadoConsultaCNPJ = new DTOConsultaCNPJ();
            }
            finally
            {
                // Fecha a tela agora que a tarefa assíncrona terminou
                if (fecharConsulta)
                {
                    fecharTela();
                }
            }
        }
        
        /// <summary>
        /// A reply without a company name counts as failure. Otherwise each field is read with
        /// null-conditional access, so a missing JSON section yields null in the DTO.
        /// </summary>
        private void MapearRespostaParaDTO(string jsonResponse)
        {
            // Desserializa o JSON
            var apiData = JsonConvert.DeserializeObject<ApiCnpjResponse>(jsonResponse);

            if (apiData == null || string.IsNullOrEmpty(apiData.Company?.Name))
            {
                this.ResultadoConsultaCNPJ = new DTOConsultaCNPJ();
                consultaEfetuadaComSucesso = false;
            }
            else
            {
                // A failed parse leaves dataAbertura at DateTime.MinValue, which becomes an empty
                // string below; a parsed date is written as dd/MM/yyyy.
                DateTime.TryParse(apiData.Founded, out DateTime dataAbertura);
                
                // Separando a Regisitration em uma variavel para melhorar a visualizaçao do codigo e tambem para poder tratar quando estiver vazio.
                Registration[] registros = apiData.Registrations;

                // Takes the first registration whose state matches the address state ignoring case
                // and whose type text contains "IE". Two null states compare equal. With no list
                // or no match, the number is an empty string.
                Registration ieRegistration;
                if (registros is null)
                    ieRegistration = null;
                else
                    ieRegistration = registros.FirstOrDefault(r =>
                        r.State?.ToUpper() == apiData.Address?.State?.ToUpper() &&
                        r.Type?.Text?.ToUpper().Contains("IE") == true);

                string inscricaoEstadual = ieRegistration?.Number ?? string.Empty;

                // Separando os telefones em uma variavel para melhorar a visualizaçao do codigo e tambem para poder tratar quando estiver vazio.
                Phone[] telefones = apiData.Phones;

                // Each phone is written as "(area) number" and the entries are joined with "; ",
                // so two phones give "(11) 1234-5678; (21) 9876-5432". A null or empty list gives
                // an empty string.
                string telefone;
                if (telefones is null)
                    telefone = string.Empty;
                else if (!telefones.Any())
                    telefone = string.Empty;
                else
                    telefone = string.Join("; ", telefones.Select(p => $"({p.Area}) {p.Number}"));

                // NumeroDaInscricao drops dots, slashes and hyphens, so "123.456.789" becomes
                // "123456789". Cnae is MainActivity.Id as text, or null when MainActivity is
                // absent.
                DTOConsultaCNPJ dto = new DTOConsultaCNPJ
                {
                    Cnpj = apiData.TaxId,
                    RazaoSocial = apiData.Company?.Name,
                    NomeFantasia = apiData.Alias,
                    SituacaoCadastral = apiData.Status?.Text,
                    DataAbertura = dataAbertura != DateTime.MinValue ? dataAbertura.ToString("dd/MM/yyyy") : string.Empty,
                    NaturezaJuridica = apiData.Nature?.Text,
                    NumeroDaInscricao = inscricaoEstadual.Replace(".", "").Replace("/", "").Replace("-", ""),
                    Endereco = apiData.Address?.Street,
                    Numero = apiData.Address?.Number,
                    Complemento = apiData.Address?.Details,
                    Bairro = apiData.Address?.District,
                    CEP = apiData.Address?.Zip,
                    Cidade = apiData.Address?.City,
                    UF = apiData.Address?.State,
                    AtividadeEconomicaPrimaria = apiData.MainActivity?.Text,
                    Cnae = apiData.MainActivity?.Id.ToString(),
                    Telefones = telefone
                };

                this.ResultadoConsultaCNPJ = dto;
                consultaEfetuadaComSucesso = true;
            }
        }
        
        #region [ CLASSES ANINHADAS ]
        /// <summary>
        /// Json.NET ignores reply properties that have no matching member here.
        /// </summary>
        private class ApiCnpjResponse
        {
            [JsonProperty("taxId")]
            public string TaxId { get; set; }

            [JsonProperty("alias")]
            public string Alias { get; set; }

            [JsonProperty("founded")]
            public string Founded { get; set; }

            [JsonProperty("company")]
            public Company Company { get; set; }

            [JsonProperty("address")]
            public Address Address { get; set; }

            [JsonProperty("status")]
            public Status Status { get; set; }

            [JsonProperty("mainActivity")]
            public Activity MainActivity { get; set; }
            
            [JsonProperty("registrations")] 
            public Registration[] Registrations { get; set; } 
            
            [JsonProperty("phones")] 
            public Phone[] Phones { get; set; }
             
            [JsonProperty("nature")] 
            public Nature Nature { get; set; } 
        }

        private class Company
        {
            [JsonProperty("name")]
            public string Name { get; set; }
        }

        private class Address
        {
            [JsonProperty("street")]
            public string Street { get; set; }
            
            [JsonProperty("number")]
            public string Number { get; set; }
            
            [JsonProperty("details")]
            public string Details { get; set; }
            
            [JsonProperty("district")]
            public string District { get; set; }
            
            [JsonProperty("city")]
            public string City { get; set; }
            
            [JsonProperty("state")]
            public string State { get; set; }
            
            [JsonProperty("zip")]
            public string Zip { get; set; }
        }

        private class Status
        {
            [JsonProperty("text")]
            public string Text { get; set; }
        }
        
        private class Activity
        {
            /// <summary>
            /// Declared as int, so a non-numeric id fails deserialization and falls into the
            /// generic catch.
            /// </summary>
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("text")]
            public string Text { get; set; }
        }

        private class Registration
        {
            [JsonProperty("number")]
            public string Number { get; set; }
            
            [JsonProperty("type")]
            public RegistrationType Type { get; set; }
            
            [JsonProperty("state")]
            public string State { get; set; }
        }
        
        private class RegistrationType
        {
            [JsonProperty("text")]
            public string Text { get; set; } 
        }
        
        private class Phone
        {
            [JsonProperty("area")]
            public string Area { get; set; }

            [JsonProperty("number")]
            public string Number { get; set; }
        }
        
        private class Nature
        {
            [JsonProperty("text")]
            public string Text { get; set; }
        }
        
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Hooks Shown, which starts the lookup, and the Fechar click.
        /// </summary>
        private void InitializeComponent()
        {
            this.btFechar = new System.Windows.Forms.Button();
            this.wbConsultaReceita = new System.Windows.Forms.WebBrowser();
            this.lblInformacao = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // btFechar
            // 
            this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.btFechar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFechar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btFechar.ForeColor = System.Drawing.Color.White;
            this.btFechar.Location = new System.Drawing.Point(630, 529);
            this.btFechar.Name = "btFechar";
            this.btFechar.Size = new System.Drawing.Size(121, 29);
            this.btFechar.TabIndex = 89;
            this.btFechar.TabStop = false;
            this.btFechar.Text = "Fechar";
            this.btFechar.UseVisualStyleBackColor = false;
            this.btFechar.Click += new System.EventHandler(this.btFechar_Click);
            // 
            // wbConsultaReceita
            // 
            this.wbConsultaReceita.Location = new System.Drawing.Point(23, 59);
            this.wbConsultaReceita.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbConsultaReceita.Name = "wbConsultaReceita";
            this.wbConsultaReceita.Size = new System.Drawing.Size(728, 464);
            this.wbConsultaReceita.TabIndex = 90;
            this.wbConsultaReceita.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // lblInformacao
            // 
            this.lblInformacao.AutoSize = true;
            this.lblInformacao.Location = new System.Drawing.Point(23, 539);
            this.lblInformacao.Name = "lblInformacao";
            this.lblInformacao.Size = new System.Drawing.Size(293, 19);
            this.lblInformacao.TabIndex = 91;
            this.lblInformacao.Text = "*Aguarde o carregamento do sistema anti robô.";
            // 
            // FormConsultaCNPJReceita
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 566);
            this.Controls.Add(this.lblInformacao);
            this.Controls.Add(this.wbConsultaReceita);
            this.Controls.Add(this.btFechar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Movable = false;
            this.Name = "FormConsultaCNPJReceita";
            this.Resizable = false;
            this.Text = "Consulta CNPJ - Receita Federal";
            this.Shown += new System.EventHandler(this.FormConsultaCNPJReceita_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
