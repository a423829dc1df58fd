/*
 * Manages billing-notification records and provides what is needed to build their e-mails: a list
 * of template variables and three ready-made HTML bodies. Writes go through FachadaCadastros.
 * Salvar decides between create and edit from the entity's code. Reads and the related lookups go
 * through consultation facades. Every method creates its own facade or list on each call, so the
 * controller keeps no state between calls and its methods can be called in any order. The variable
 * catalogue is rebuilt on every call, and the two lookup methods search that fresh copy. The HTML
 * bodies contain the same {[...]} tokens the catalogue defines and are returned with those tokens
 * unreplaced.
 */
namespace MivoZa.Controle.Cadastros
{
    #region
    using GalraRex.Controle.Controladores.Cadastros;
    using GalraRex.DominioProblema.Cadastros;
    using GalraRex.DominioProblema.Enumeradores;
    using GalraRex.FachadaPersistencia.Fachadas;
    using GalraRex.FachadaPersistencia.Fachadas.Financeiro;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
    using MivoZa.DominioProblema.Entidades;
    using MivoZa.FachadaPersistencia.Fachadas;
    using JalteTia.DominioProblema;
    using System.Collections.Generic;
    using GalraRex.DominioProblema.Email;
    using GalraRex.DominioProblema.Financeiro;


    #endregion

    /// <summary>
    /// Classe responsável pelo controle do cadastro de NotificacaoCobranca
    /// </summary>
    public class ControladorCadNotificacaoCobranca : ControladorCadastro
    {
        #region Métodos

        /// <summary>
        /// Larga Escala - Método Destruir recebe o código como parâmetro.
        /// </summary>
        /// <param name="codigo">Parâmetro que armazenará o código a partir da qual a exclusão será realizada.</param>
        /// <returns>Retorna o objeto resultado</returns>
        public override Retorno Excluir(long codigo)
        {
            // A new facade is created for each deletion, so nothing from an earlier call carries
            // over into this one.
            FachadaCadastros fachadaCadastros = new FachadaCadastros();
            // The Retorno produced by the facade is passed back unchanged, so any status or
            // message about the deletion comes from the persistence layer and not from this
            // controller.
            return fachadaCadastros.DestruirNotificacaoCobranca(codigo);
        }

        /// <summary>
        /// Método Destruir recebe o código como parâmetro.
        /// </summary>
        /// <param name="codigo">Parâmetro que armazenará o código a partir da qual a exclusão será realizada.</param>
        /// <returns>Retorna o objeto resultado</returns>
        public override Retorno Excluir(string codigo)
        {
            return null;
        }

        /// <summary>
        /// Método que salva a instância da NotificacaoCobranca passada como parâmetro.
        /// </summary>
        /// <param name="entidade">Parâmetro que armazenará a NotificacaoCobranca que será salva.</param>
        /// <returns>Retorna o objeto retorno com Mensagem e Status</returns>
        public override Retorno Salvar(object entidade)
        {
            // Creation and editing both go through this single write facade; only the method
            // called on it differs.
            var fachadaCadastros = new FachadaCadastros();
            // A direct cast is used, so a non-null argument of any other type throws
            // InvalidCastException before any persistence call. A null argument passes the cast
            // and then throws NullReferenceException when Codigo is read on the next line.
            NotificacaoCobranca notificacaoCobranca = (NotificacaoCobranca)entidade;
            
            // A code of zero marks an entity that has not been stored yet. For example, Codigo 0
            // leads to CriarNotificacaoCobranca, while Codigo 42 leads to
            // EditarNotificacaoCobranca for the record with that code. Any non-zero value,
            // including a negative one, takes the edit path.
            if (notificacaoCobranca.Codigo == 0)
            {                
                // New record path. Whatever code the stored record ends up with is decided by the
                // facade, not assigned here.
                return fachadaCadastros.CriarNotificacaoCobranca(notificacaoCobranca);
            }
            else
            {
                // Update path. The entity is sent as received, so the caller must have loaded or
                // filled in every field that should be kept.
                return fachadaCadastros.EditarNotificacaoCobranca(notificacaoCobranca);
            }
        }

        /// <summary>
        /// Método que salva a instância da NotificacaoCobranca passada como parâmetro.
        /// </summary>
        /// <param name="entidade">Parâmetro que armazenará a NotificacaoCobranca que será salva.</param>
        /// <param name="alterar">Parâmetro booleano que informa se deseja alterar.</param>
        /// <returns>Retorna o objeto retorno com Mensagem e Status</returns> 
        public override Retorno Salvar(object entidade, bool alterar)
        {
            return null;
        }

        /// <summary>
        /// Método que retorna uma NotificacaoCobranca com os dados de acordo com o parâmetro código.
        /// </summary>
        /// <param name="codigo">Parâmetro que armazenará o código da NotificacaoCobranca que será consultado.</param>
        /// <returns>Retorna uma NotificacaoCobranca existente, nova ou null.</returns>
        public override object Obter(long codigo)
        {
            // Reads use FachadaConsultaCadastrosCobranca rather than the FachadaCadastros used for
            // writes. The result is typed as object to match the base signature, so callers must
            // cast it to the type they expect.
            FachadaConsultaCadastrosCobranca fachadaConsultaCadastrosCobranca = new FachadaConsultaCadastrosCobranca();
            return fachadaConsultaCadastrosCobranca.ObterNotificacaoCobranca(codigo);
        }

        /// <summary>
        /// Método que retorna uma NotificacaoCobranca com os dados de acordo com o parâmetro código.
        /// </summary>
        /// <param name="codigo">Parâmetro que armazenará o código da NotificacaoCobranca que será consultado.</param>
        /// <returns>Retorna uma NotificacaoCobranca existente, nova ou null.</returns>
        public override object Obter(string codigo)
        {
            return null;
        }

        /// <summary>
        /// Looks up a record by numeric code through the cobrança consultation facade. This is one
        /// of several lookups that sit next to the CRUD overrides, letting a screen load related
        /// records through this controller.
        /// </summary>
        public ConfiguracaoBoleto ObterConfiguracaoBoleto(long codigo)
        {
            // Same facade type as Obter(long), but a separate instance is created here as well, so
            // no instance is shared between the two methods.
            FachadaConsultaCadastrosCobranca fachadaConsultaCadastrosCobranca = new FachadaConsultaCadastrosCobranca();
            return fachadaConsultaCadastrosCobranca.ObterConfiguracaoBoleto(codigo);
        }

        /// <summary>
        /// Portador lookup by code. Unlike the cobrança lookups, this one goes through the
        /// general-registry consultation facade.
        /// </summary>
        public Portador ObterPortador(long codigo) 
        {
            FachadaConsultaCadastroGeral fachadaConsultaCadastroGeral = new FachadaConsultaCadastroGeral();
            return fachadaConsultaCadastroGeral.ObterPortador(codigo);
        }

        /// <summary>
        /// SMTP configuration lookup by code. It uses FachadaConsultaCadastroGeral, the same facade
        /// as ObterPortador, with a new instance per call.
        /// </summary>
        public ConfiguracaoSMTP ObterConfiguracaoSMTP(long codigo) 
        {
            FachadaConsultaCadastroGeral fachadaConsultaCadastroGeral = new FachadaConsultaCadastroGeral();
            return fachadaConsultaCadastroGeral.ObterConfiguracaoSMTP(codigo);
        }

        /// <summary>
        /// Returns whatever FachadaTipoDocumento.ObtenhaTipoDocumentoCarteira yields as a list of
        /// ITipoDocumento, without filtering or reordering it.
        /// </summary>
        public List<ITipoDocumento> ObtenhaTipoDocumentoCarteira()
        {
            FachadaTipoDocumento fachadaTipoDocumento = new FachadaTipoDocumento();
            return fachadaTipoDocumento.ObtenhaTipoDocumentoCarteira();
        }

        /// <summary>
        /// Builds the full catalogue of substitution variables that a notification body can
        /// contain. Each entry links three things: the label shown to the user (NomeExibicao), the
        /// literal token written into the text (Variavel, always in the {[name]} form), and the
        /// EVariaveisConteudo value naming the data it stands for.
        /// </summary>
        public List<VariavelNotificacaoCobranca> ObtenhaVariaveisNotificaoCobranca()
        {
            // The list is created fresh on every call. A caller that adds to or edits the returned
            // list therefore changes only its own copy, and later calls still start from these
            // twelve entries.
            var variaveis = new List<VariavelNotificacaoCobranca>();
            // The company entries are the legal name, trade name, telephone and e-mail. Each token
            // is unique within the list, so a search by token, label or content value finds at
            // most one entry.
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Empresa - Razão Social", Variavel = "{[empresa_nome]}", ConteudoVariavel = EVariaveisConteudo.EmpresaNome});
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Empresa - Nome Fantasia", Variavel = "{[empresa_fantasia]}", ConteudoVariavel = EVariaveisConteudo.EmpresaFantasia});
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Empresa - Telefone", Variavel = "{[empresa_telefone]}", ConteudoVariavel = EVariaveisConteudo.EmpresaTelefone});
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Empresa - E-mail", Variavel = "{[empresa_email]}", ConteudoVariavel = EVariaveisConteudo.EmpresaEmail});
            
            // The customer entries are the legal name and trade name. The trade-name token is the
            // one used in the greeting of all three HTML bodies below.
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Cliente - Razão Social", Variavel = "{[cliente_nome]}", ConteudoVariavel = EVariaveisConteudo.ClienteNome});
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Cliente - Nome Fantasia", Variavel = "{[cliente_fantasia]}", ConteudoVariavel = EVariaveisConteudo.ClienteFantasia});
            
            // The title entries are the number, amount, issue date, due date and payment date.
            // Amount, number and due date are the tokens the built-in bodies rely on most.
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Título - Número", Variavel = "{[titulo_numero]}", ConteudoVariavel = EVariaveisConteudo.TituloNumero});
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Título - Valor R$", Variavel = "{[titulo_valor]}", ConteudoVariavel = EVariaveisConteudo.TituloValor});
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Título - Data Emissão", Variavel = "{[titulo_data_emissao]}", ConteudoVariavel = EVariaveisConteudo.TituloDataEmissao});
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Título - Data Vencimento", Variavel = "{[titulo_data_vencimento]}", ConteudoVariavel = EVariaveisConteudo.TituloDataVencimento});
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Título - Data Pagamento", Variavel = "{[titulo_data_pagamento]}", ConteudoVariavel = EVariaveisConteudo.TituloDataPagamento});
            // The invoice-number token appears only in the reminder body returned by
            // ObtenhaHTMLLembrete.
            variaveis.Add(new VariavelNotificacaoCobranca { NomeExibicao = "Número - NF-e/NFS-e", Variavel = "{[numero_nota_fiscal]}", ConteudoVariavel = EVariaveisConteudo.NotaFiscalNumero});

            // Insertion order is kept, so the twelve entries come back grouped as company,
            // customer, then title and invoice, in the order added above.
            return variaveis;
        }

        /// <summary>
        /// Maps a display label back to its token. For example, passing "Título - Valor R$" yields
        /// "{[titulo_valor]}". The label must match NomeExibicao exactly, including accents and
        /// spacing.
        /// </summary>
        public string ObtenhaValorVariavelCobranca(string nomeExibicao)
        {
            var variaveis = ObtenhaVariaveisNotificaoCobranca();
            // List.Find returns the first match or null. The label therefore has to be one of the
            // twelve defined above; otherwise reading .Variavel on the null result throws
            // NullReferenceException.
            return variaveis.Find(x => x.NomeExibicao == nomeExibicao).Variavel;             
        }

        /// <summary>
        /// Maps a content type to its whole catalogue entry. For example,
        /// EVariaveisConteudo.ClienteFantasia yields the entry whose token is {[cliente_fantasia]}
        /// and whose label is "Cliente - Nome Fantasia".
        /// </summary>
        public VariavelNotificacaoCobranca ObtenhaVariavelCobrancaPorTipoConteudo(EVariaveisConteudo variavelConteudo)
        {
            var variaveis = ObtenhaVariaveisNotificaoCobranca();
            // Here the entry itself is returned rather than one of its fields. An enum value with
            // no entry in the catalogue gives null instead of an exception, so callers must check
            // the result before using it.
            return variaveis.Find(x => x.ConteudoVariavel == variavelConteudo);      
        }

        /// <summary>
        /// Returns the HTML body of the "bill available for payment" e-mail. It contains the
        /// customer trade name, the company trade name (twice), the invoice number, and the title
        /// number, amount and due date as unreplaced {[...]} tokens.
        /// </summary>
        public string ObtenhaHTMLLembrete()
        {
            string corpoEmail = "";
            // The layout uses nested tables, a fixed 600px container and inline style attributes
            // on each element, a common structure for HTML e-mail. Every token inside the markup
            // is spelled exactly as the matching Variavel value in
            // ObtenhaVariaveisNotificaoCobranca, so a text replacement keyed on those values fills
            // them in. The body also tells the reader that the bill is attached to the message.
            corpoEmail = "<center><table align='center' border='0' cellpadding='0' cellspacing='0' height='100%' width='100%' id='x_bodyTable' style='border-collapse: collapse; height: 100%; margin: 0px; padding: 0px; width: 100%; background-color: rgb(247, 247, 247);'><tbody><tr><td align='center' valign='top' id='x_bodyCell' style='height:100%; margin:0; padding:40px; width:100%; font-family:Helvetica,Arial,sans-serif; line-height:160%'><span class='x_hidden' style='color:#FFFFFF; font-size:0; height:0'></span><table border='0' cellpadding='0' cellspacing='0' id='x_templateContainer' style='border-collapse:collapse; width:600px; background-color:#FFFFFF; border:1px solid #D9D9D9'><tbody><tr><td align='center' valign='top' style='font-family:Helvetica,Arial,sans-serif; line-height:160%'><table align='center' border='0' cellpadding='0' cellspacing='0' width='100%' style='border-collapse:collapse'><tbody><tr><td align='center' class='x_saHeader' style='background-color:#FFFFFF; font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-top:40px; padding-bottom:40px; background:#FFF'>[ SUA LOGO]</td></tr></tbody></table></td></tr><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%'><table border='0' cellpadding='0' cellspacing='0' width='100%' id='x_templateHeader' style='border-collapse:collapse; background-color:#FFFFFF; border-top:1px solid #FFFFFF; border-bottom:1px solid #FFFFFF'><tbody><tr><td bgcolor='#0068ac' valign='top' class='x_headerContent' style='font-family:Helvetica,Arial,sans-serif; line-height:100%; color:#FFFFFF; font-size:20px; font-weight:bold; padding-top:0; padding-right:0; padding-bottom:0; padding-left:0; text-align:center; vertical-align:middle;height:85px'>Boleto disponível para pagamento</td></tr></tbody></table></td></tr><tr><td class='x_bodyContent' style='font-family:Helvetica,Arial,sans-serif; line-height:160%; color:#404040; font-size:16px; padding-top:64px; padding-bottom:60px; padding-right:72px; padding-left:72px; background:#FFFFFF'><table border='0' cellpadding='0' cellspacing='0' width='100%' id='x_templateBody' style='border-collapse:collapse; background-color:#FFFFFF'><tbody><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-bottom:32px; text-align:center'><h2 class='x_greeting' style='display:block; font-family:Helvetica,Arial,sans-serif; font-style:normal; font-weight:bold; line-height:100%; letter-spacing:normal; margin-top:0; margin-right:0; margin-bottom:0; margin-left:0; text-align:center; color:#404040; font-size:20px'>Olá, <strong class='x_highlight' style='color:#0068ac; font-weight:600'>{[cliente_fantasia]}</strong></h2></td></tr><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-bottom:32px; text-align:center'><p style='margin:0'>Seu boleto referente aos serviços contratados na <br><strong>{[empresa_fantasia]}</strong> está disponível para pagamento.</p></td></tr><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:130%; padding-bottom:32px; text-align:left'><hr><p style='margin:0'>Nota fiscal:{[numero_nota_fiscal]}</p><p style='margin:0'>Título:{[titulo_numero]}</p><p style='margin:0'>Valor R$:{[titulo_valor]}</p><p style='margin:0'>Data de vencimento:{[titulo_data_vencimento]}</p><hr></td></tr><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-bottom:32px; text-align:center'>[ IMAGEM OPCIONAL]</td></tr><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-bottom:32px; text-align:center'><p style='margin:0'>O boleto esta anexado nesse e-mail e você pode pagar no seu internet banking, em lotéricas, agências bancárias ou em caixas eletrônicos.</p></td></tr><tr><td class='x_closing' style='font-family:Helvetica,Arial,sans-serif; line-height:160%; margin-bottom:0; padding-bottom:0; text-align:center'><p class='x_closing' style='margin:0; margin-bottom:0; padding-bottom:0'>Agradecemos a sua confiança e parceria.<br>Atenciosamente, <strong>{[empresa_fantasia]}</strong></p></td></tr></tbody></table></td></tr></tbody></table><table border='0' cellpadding='0' cellspacing='0' width='600px' id='x_ouvidoria' style='border-collapse:collapse'><tbody><tr><td class='x_support' style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding:0px 0px 0px 0px; background:#f7f7f7; color:#777; font-size:13px; text-align:center'><br><p class='x_spaceS' style='margin:0; padding-bottom:8px'><strong>Se o boleto vencer?</strong></p><p class='x_spaceS' style='margin:0; padding-bottom:8px'>Será necessário gerar um novo boleto com os acréscimos de multa e juros.<br>Para maiores informações ligue: (00) 0000-0000 ou envie um e-mail para: financeiro@seudominio.com.br com o assunto: Atualização de boleto.</p></td></tr></tbody></table></tr></tbody></table></center>";
            return corpoEmail;
        }

        /// <summary>
        /// Returns the HTML body of the overdue-bill e-mail. It uses the customer trade name, the
        /// title number, amount and due date, and the company trade name, but not the invoice
        /// number.
        /// </summary>
        public string ObtenhaHTMLCobranca()
        {
            string corpoEmail = "";
            // The outer frame, header band and footer table have the same structure as the other
            // two bodies. Only the heading text, the paragraphs in the middle and the footer
            // wording differ. The amount token directly follows a literal "R$", so the substituted
            // value should not carry its own currency symbol.
            corpoEmail = "<center><table align='center' border='0' cellpadding='0' cellspacing='0' height='100%' width='100%' id='x_bodyTable' style='border-collapse: collapse; height: 100%; margin: 0px; padding: 0px; width: 100%; background-color: rgb(247, 247, 247);'><tbody><tr><td align='center' valign='top' id='x_bodyCell' style='height:100%; margin:0; padding:40px; width:100%; font-family:Helvetica,Arial,sans-serif; line-height:160%'><span class='x_hidden' style='color:#FFFFFF; font-size:0; height:0'></span><table border='0' cellpadding='0' cellspacing='0' id='x_templateContainer' style='border-collapse:collapse; width:600px; background-color:#FFFFFF; border:1px solid #D9D9D9'><tbody><tr><td align='center' valign='top' style='font-family:Helvetica,Arial,sans-serif; line-height:160%'><table align='center' border='0' cellpadding='0' cellspacing='0' width='100%' style='border-collapse:collapse'><tbody><tr><td align='center' class='x_saHeader' style='background-color:#FFFFFF; font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-top:40px; padding-bottom:40px; background:#FFF'>[ SUA LOGO]</td></tr></tbody></table></td></tr><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%'><table border='0' cellpadding='0' cellspacing='0' width='100%' id='x_templateHeader' style='border-collapse:collapse; background-color:#FFFFFF; border-top:1px solid #FFFFFF; border-bottom:1px solid #FFFFFF'><tbody><tr><td bgcolor='#0068ac' valign='top' class='x_headerContent' style='font-family:Helvetica,Arial,sans-serif; line-height:100%; color:#FFFFFF; font-size:20px; font-weight:bold; padding-top:0; padding-right:0; padding-bottom:0; padding-left:0; text-align:center; vertical-align:middle;height:85px'>Boleto em atraso</td></tr></tbody></table></td></tr><tr><td class='x_bodyContent' style='font-family:Helvetica,Arial,sans-serif; line-height:160%; color:#404040; font-size:16px; padding-top:64px; padding-bottom:60px; padding-right:72px; padding-left:72px; background:#FFFFFF'><table border='0' cellpadding='0' cellspacing='0' width='100%' id='x_templateBody' style='border-collapse:collapse; background-color:#FFFFFF'><tbody><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-bottom:32px; text-align:center'><h2 class='x_greeting' style='display:block; font-family:Helvetica,Arial,sans-serif; font-style:normal; font-weight:bold; line-height:100%; letter-spacing:normal; margin-top:0; margin-right:0; margin-bottom:0; margin-left:0; text-align:center; color:#404040; font-size:20px'>Olá, <strong class='x_highlight' style='color:#0068ac; font-weight:600'>{[cliente_fantasia]}</strong></h2></td></tr><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-bottom:32px; text-align:center'><p style='margin:0'>Não identificamos o pagamento do título:{[titulo_numero]}<br> no valor de R${[titulo_valor]} com a data de vencimento{[titulo_data_vencimento]}.</p></td></tr><tr><td class='x_closing' style='font-family:Helvetica,Arial,sans-serif; line-height:160%; margin-bottom:0; padding-bottom:0; text-align:center'><p class='x_closing' style='margin:0; margin-bottom:0; padding-bottom:0'>Por favor, entre em contato com o nosso departamento financeiro o quanto antes para regulizar a sua situação.<br><br>Ligue: (00) 0000-0000 ou envie um e-mail para: financeiro@seudominio.com.br com o assunto: Boleto em atraso<br><br>Atenciosamente,{[empresa_fantasia]}</p></td></tr></tbody></table></td></tr></tbody></table><table border='0' cellpadding='0' cellspacing='0' width='600px' id='x_ouvidoria' style='border-collapse:collapse'><tbody><tr><td class='x_support' style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding:0px 0px 0px 0px; background:#f7f7f7; color:#777; font-size:13px; text-align:center'><br><p class='x_spaceS' style='margin:0; padding-bottom:8px'><strong>Dúvidas ou maiores informações?</strong></p><p class='x_spaceS' style='margin:0; padding-bottom:8px'>Este e-mail foi enviado automaticamente, favor não responder.<br>Caso tenha dúvidas entre em contato com a nossa equipe através do e-mail: financeiro@seudominio.com.br </p></td></tr></tbody></table></tr></tbody></table></center>";
            return corpoEmail;
        }

        /// <summary>
        /// Returns the HTML body of the payment-confirmation e-mail. It references only the
        /// customer trade name, the title number and amount, and the company trade name, so no
        /// dates are needed to fill it in.
        /// </summary>
        public string ObtenhaHTMLPagamento()
        {
            string corpoEmail = "";
            // The layout is the same as the other two bodies. The middle paragraph states that
            // payment of the title was confirmed, and the footer asks the reader not to reply, the
            // same footer used by the overdue body.
            corpoEmail = "<center><table align='center' border='0' cellpadding='0' cellspacing='0' height='100%' width='100%' id='x_bodyTable' style='border-collapse: collapse; height: 100%; margin: 0px; padding: 0px; width: 100%; background-color: rgb(247, 247, 247);'><tbody><tr><td align='center' valign='top' id='x_bodyCell' style='height:100%; margin:0; padding:40px; width:100%; font-family:Helvetica,Arial,sans-serif; line-height:160%'><span class='x_hidden' style='color:#FFFFFF; font-size:0; height:0'></span><table border='0' cellpadding='0' cellspacing='0' id='x_templateContainer' style='border-collapse:collapse; width:600px; background-color:#FFFFFF; border:1px solid #D9D9D9'><tbody><tr><td align='center' valign='top' style='font-family:Helvetica,Arial,sans-serif; line-height:160%'><table align='center' border='0' cellpadding='0' cellspacing='0' width='100%' style='border-collapse:collapse'><tbody><tr><td align='center' class='x_saHeader' style='background-color:#FFFFFF; font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-top:40px; padding-bottom:40px; background:#FFF'>[ SUA LOGO]</td></tr></tbody></table></td></tr><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%'><table border='0' cellpadding='0' cellspacing='0' width='100%' id='x_templateHeader' style='border-collapse:collapse; background-color:#FFFFFF; border-top:1px solid #FFFFFF; border-bottom:1px solid #FFFFFF'><tbody><tr><td bgcolor='#0068ac' valign='top' class='x_headerContent' style='font-family:Helvetica,Arial,sans-serif; line-height:100%; color:#FFFFFF; font-size:20px; font-weight:bold; padding-top:0; padding-right:0; padding-bottom:0; padding-left:0; text-align:center; vertical-align:middle;height:85px'>Confirmação de pagamento</td></tr></tbody></table></td></tr><tr><td class='x_bodyContent' style='font-family:Helvetica,Arial,sans-serif; line-height:160%; color:#404040; font-size:16px; padding-top:64px; padding-bottom:60px; padding-right:72px; padding-left:72px; background:#FFFFFF'><table border='0' cellpadding='0' cellspacing='0' width='100%' id='x_templateBody' style='border-collapse:collapse; background-color:#FFFFFF'><tbody><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-bottom:32px; text-align:center'><h2 class='x_greeting' style='display:block; font-family:Helvetica,Arial,sans-serif; font-style:normal; font-weight:bold; line-height:100%; letter-spacing:normal; margin-top:0; margin-right:0; margin-bottom:0; margin-left:0; text-align:center; color:#404040; font-size:20px'>Olá, <strong class='x_highlight' style='color:#0068ac; font-weight:600'>{[cliente_fantasia]}</strong></h2></td></tr><tr><td style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding-bottom:32px; text-align:center'><p style='margin:0'>O pagamento referente o título:{[titulo_numero]}<br>no valor de R${[titulo_valor]} foi confirmado.</p></td></tr><tr><td class='x_closing' style='font-family:Helvetica,Arial,sans-serif; line-height:160%; margin-bottom:0; padding-bottom:0; text-align:center'><p class='x_closing' style='margin:0; margin-bottom:0; padding-bottom:0'>Agradecemos a sua confiança e parceria.<br>Atenciosamente,{[empresa_fantasia]}</p></td></tr></tbody></table></td></tr></tbody></table><table border='0' cellpadding='0' cellspacing='0' width='600px' id='x_ouvidoria' style='border-collapse:collapse'><tbody><tr><td class='x_support' style='font-family:Helvetica,Arial,sans-serif; line-height:160%; padding:0px 0px 0px 0px; background:#f7f7f7; color:#777; font-size:13px; text-align:center'><br><p class='x_spaceS' style='margin:0; padding-bottom:8px'><strong>Dúvidas ou maiores informações?</strong></p><p class='x_spaceS' style='margin:0; padding-bottom:8px'>Este e-mail foi enviado automaticamente, favor não responder.<br>Caso tenha dúvidas entre em contato com a nossa equipe através do e-mail: financeiro@seudominio.com.br </p></td></tr></tbody></table></tr></tbody></table></center>";
            return corpoEmail;
        }


        #endregion    
    }
}
