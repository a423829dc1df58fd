using System;
using System.Collections.Generic;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.DominioProblema.Entidades;
using MivoZa.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema.Constantes;
using JalteTia.DominioProblema;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Financeiro;

namespace MivoZa.Controle.Processos
{
    /// <summary>
    /// Static entry points only. Settling and discounting each run the whole list of titles inside
    /// one transaction on a single FachadaFinanceiro.
    /// </summary>
    public abstract class ProcessosFinanceiros
    {
        /// <summary>
        /// Returns whether the daily cash register is open for the given date, company, register
        /// and logged-in user. The date string goes through DateTime.Parse with the current
        /// culture, so an invalid date throws instead of returning false.
        /// </summary>
        public static bool VerificarAberturaCaixa(String data)
        {
            FachadaFinanceiro fachadaFinanceiro = new FachadaFinanceiro();
            FachadaConexaoMDB fachadaAutomacao = new FachadaConexaoMDB();
            long codigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;
            // The register number comes from the "caixa" parameter of the MDB configuration. A
            // missing or non-numeric value makes long.Parse throw.
            long caixa = long.Parse(fachadaAutomacao.ObterParametroMDB("caixa"));
            long usuario = ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo;
            return fachadaFinanceiro.VerificarCaixaDiarioAberto(caixa, codigoEmpresa, DateTime.Parse(data), usuario);
        }
        #region Baixas e Descontos Interno

        /// <summary>
        /// Método que gera o movimento PRINCIPAL de baixa de título
        /// </summary>
        /// <param name="identificador"></param>
        /// <param name="baixaDesconto"></param>
        /// <param name="retornoCobranca"></param>
        /// <returns></returns>
        private static MovimentoCaixa ObterMovimentoPrincipalCaixa(long identificador, BaixaDescontoTitulos baixaDesconto, RetornoCobranca retornoCobranca)
        {
            FachadaConsultaCadastroGeral fachadaCadastros = new FachadaConsultaCadastroGeral();
            FachadaConexaoMDB fachadaAutomacao = new FachadaConexaoMDB();
            // The principal movement takes its accounting account from the title's document type.
            // The other three movements take theirs from the accounts chosen in baixaDesconto.
            ContaContabil contaContabil = fachadaCadastros.ObterContaContabilPorTipoDocumento(retornoCobranca.Boleto.Titulo.CodigoTipoDocumento);
            MovimentoCaixa movimentoCaixa = new MovimentoCaixa();
            // Every movement of one title is built with the same identificador, taken once in
            // LancarMovimentoCaixa. Only the principal builder also sets Identificador; the others
            // set NumeroMovimento alone.
            movimentoCaixa.Identificador = identificador; //código do movimento, em baixas de taxas, será um novo registro de movimentação
            movimentoCaixa.CodigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;
            movimentoCaixa.NomeEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Nome;
            movimentoCaixa.Data = baixaDesconto.DataCaixa;//Data da transferência (crédito)
            movimentoCaixa.Caixa = long.Parse(fachadaAutomacao.ObterParametroMDB("caixa"));
            movimentoCaixa.CodigoPortador = baixaDesconto.CodigoPortador; //Do que tem o dinheiro
            movimentoCaixa.NomePortador = baixaDesconto.NomePortador;// Do sistema, carregar na tela junto com o código
            movimentoCaixa.CodigoResponsavel = ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo;
            movimentoCaixa.NumeroMovimento = identificador;//TipoLancamento
            movimentoCaixa.NumeroConta = contaContabil.Conta;//NumeroConta
            movimentoCaixa.NumeroContaReduzida = contaContabil.ContaReduzida;//NumeroReduzido
            movimentoCaixa.DigitoConta = contaContabil.Digito;//Digito
            movimentoCaixa.TipoConta = contaContabil.TipoConta;//TipoConta
            movimentoCaixa.CreditoDebito = "C";//CreditoDebito 
            movimentoCaixa.Especie = 1; //Espécie
            movimentoCaixa.CodigoHistorico = 3;//historico
            String complementoHistorico = retornoCobranca.Boleto.NumeroDocumento + " - " + retornoCobranca.Boleto.Titulo.Cliente.Nome;
            // Cuts the history complement to 100 characters. For example, a 60-character document
            // number plus " - " plus a 50-character name gives 113 characters, stored as the first
            // 100.
            if (complementoHistorico.Length > 100) complementoHistorico = complementoHistorico.Substring(0, 100);
            movimentoCaixa.ComplementoHistorico = complementoHistorico; //Historico Complementar
            movimentoCaixa.DataEmissao = retornoCobranca.Boleto.Titulo.DataEmissao; // Emissão
            movimentoCaixa.DataVencimento = retornoCobranca.Boleto.Titulo.DataVencimento;//vencimento
            movimentoCaixa.DataMovimentacao = retornoCobranca.DataOcorrencia;//Data da Baixa
            movimentoCaixa.CodigoCliente = retornoCobranca.Boleto.Titulo.Cliente.Codigo;//este dado na desconexão estava errado, sempre voltava o código do portador
            movimentoCaixa.NomeCliente = retornoCobranca.Boleto.Titulo.Cliente.Nome;
            movimentoCaixa.CodigoEmitido = retornoCobranca.Boleto.Titulo.CodigoEmitido;
            movimentoCaixa.NomeEmitido = retornoCobranca.Boleto.Titulo.NomeEmitido;
            movimentoCaixa.TipoDocumento = retornoCobranca.Boleto.Titulo.CodigoTipoDocumento; //de acordo com porta de acordo com o credito debito
            movimentoCaixa.FormaContas = 1; //este tem relação comq o credito debito igual a 1 no caso de movimento de caixa o padrão é 1
            movimentoCaixa.NumeroDuplicata = retornoCobranca.Boleto.Titulo.NumeroDuplicata;
            movimentoCaixa.ValorVencimento = retornoCobranca.Boleto.Titulo.ValorVencimento;
            // The principal credit carries the title value (ValorTitulo), not the amount paid.
            // Interest, discounts and fees go out as separate movements, so the total cash effect
            // is built from several rows.
            movimentoCaixa.Valor = retornoCobranca.ValorTitulo;// No financeiro é o valor do boleto (valor original), no movimento de caixa é o valor do crédito de fluxo de caixa
            movimentoCaixa.Saldo = 0;
            movimentoCaixa.TipoLancamento = 1; //sempre um
            movimentoCaixa.SerieNota = retornoCobranca.Boleto.Titulo.SerieNF;
            movimentoCaixa.CaixaFechado = "A";//Antigamente era "A" ainda não existe no novo
            movimentoCaixa.Observacoes = retornoCobranca.Boleto.Titulo.NumeroDocumento.ToString(); // NumeroDC
            movimentoCaixa.SeqCarteira = retornoCobranca.Boleto.Titulo.NumeroDocumento;
            movimentoCaixa.RelacaoPagarReceber = retornoCobranca.Boleto.Titulo.NumeroDocumento; // ou seja NumeroDC igual a RelacaoPagarReceber
            movimentoCaixa.ContraPartida = retornoCobranca.Boleto.Titulo.CodigoPortador; //Código do portador que deu baixa no banco
            movimentoCaixa.NomeContraPartida = retornoCobranca.Boleto.Titulo.NomePortador;
            movimentoCaixa.Conciliado = "N";
            movimentoCaixa.CentroCusto = 0;
            movimentoCaixa.TipoCaixa = baixaDesconto.TipoCaixa;
            return movimentoCaixa;
        }
        /// <summary>
        /// Método que gera o movimento de JUROS e MULTAS de baixa de título
        /// </summary>
        /// <param name="identificador"></param>
        /// <param name="baixaDesconto"></param>
        /// <param name="retornoCobranca"></param>
        /// <returns></returns>
        private static MovimentoCaixa ObterMovimentoJurosMultaCaixa(long identificador, BaixaDescontoTitulos baixaDesconto, RetornoCobranca retornoCobranca)
        {
            FachadaConsultaCadastroGeral fachadaCadastros = new FachadaConsultaCadastroGeral();
            FachadaConexaoMDB fachadaAutomacao = new FachadaConexaoMDB();
            ContaContabil contaContabil = fachadaCadastros.ObterContaContabil(baixaDesconto.ContaJurosMulta);
            MovimentoCaixa movimentoCaixa = new MovimentoCaixa();
            movimentoCaixa.CodigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;
            movimentoCaixa.NomeEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Nome;
            movimentoCaixa.Data = baixaDesconto.DataCaixa;//Data da transferência (crédito)
            movimentoCaixa.Caixa = long.Parse(fachadaAutomacao.ObterParametroMDB("caixa"));
            movimentoCaixa.CodigoPortador = baixaDesconto.CodigoPortador; //Do que tem o dinheiro
            movimentoCaixa.NomePortador = baixaDesconto.NomePortador;// Do sistema, carregar na tela junto com o código
            movimentoCaixa.CodigoResponsavel = ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo;
            movimentoCaixa.NumeroMovimento = identificador;//TipoLancamento
            movimentoCaixa.NumeroConta = contaContabil.Conta;//NumeroConta
            movimentoCaixa.NumeroContaReduzida = contaContabil.ContaReduzida;//NumeroReduzido
            movimentoCaixa.DigitoConta = contaContabil.Digito;//Digito
            // Interest/penalty is a credit on account type "R". It has no client, issuer or
            // document type, and both its issue and due dates are the cash date.
            movimentoCaixa.TipoConta = "R";//TipoConta
            movimentoCaixa.CreditoDebito = "C";//CreditoDebito 
            movimentoCaixa.Especie = 1; //Espécie
            movimentoCaixa.CodigoHistorico = 3;//historico
            String complementoHistorico = "JUROS/Multa " + retornoCobranca.Boleto.NumeroDocumento + " - " + retornoCobranca.Boleto.Titulo.Cliente.Nome;
            if (complementoHistorico.Length > 100) complementoHistorico = complementoHistorico.Substring(0, 100);
            movimentoCaixa.ComplementoHistorico = complementoHistorico; //Historico Complementar
            movimentoCaixa.DataEmissao = baixaDesconto.DataCaixa; // Emissão
            movimentoCaixa.DataVencimento = baixaDesconto.DataCaixa;//vencimento
            movimentoCaixa.DataMovimentacao = retornoCobranca.DataOcorrencia;//Data da Baixa
            movimentoCaixa.CodigoCliente = 0;
            movimentoCaixa.NomeCliente = "";
            movimentoCaixa.CodigoEmitido = 0;
            movimentoCaixa.NomeEmitido = "";
            movimentoCaixa.TipoDocumento = 0; //de acordo com porta de acordo com o credito debito
            movimentoCaixa.FormaContas = 0;
            movimentoCaixa.NumeroDuplicata = retornoCobranca.Boleto.Titulo.NumeroDuplicata;
            movimentoCaixa.ValorVencimento = 0;
            movimentoCaixa.Valor = retornoCobranca.ValorJurosMulta;
            movimentoCaixa.Saldo = 0;
            movimentoCaixa.TipoLancamento = 1; //sempre um
            movimentoCaixa.SerieNota = retornoCobranca.Boleto.Titulo.SerieNF;
            movimentoCaixa.CaixaFechado = "A";//Antigamente era "A" ainda não existe no novo
            movimentoCaixa.Observacoes = retornoCobranca.Boleto.Titulo.NumeroDocumento.ToString(); // NumeroDC
            movimentoCaixa.SeqCarteira = retornoCobranca.Boleto.Titulo.NumeroDocumento;
            movimentoCaixa.RelacaoPagarReceber = retornoCobranca.Boleto.Titulo.NumeroDocumento; // ou seja NumeroDC igual a RelacaoPagarReceber
            movimentoCaixa.ContraPartida = retornoCobranca.Boleto.Titulo.CodigoPortador; //Código do portador que deu baixa no banco
            movimentoCaixa.NomeContraPartida = retornoCobranca.Boleto.Titulo.NomePortador;
            movimentoCaixa.Conciliado = "N";
            movimentoCaixa.CentroCusto = 0;
            movimentoCaixa.TipoCaixa = baixaDesconto.TipoCaixa;
            return movimentoCaixa;
        }
        /// <summary>
        /// Método que gera o movimento de DESCONTOS de baixa de título
        /// </summary>
        /// <param name="identificador"></param>
        /// <param name="baixaDesconto"></param>
        /// <param name="retornoCobranca"></param>
        /// <returns></returns>
        private static MovimentoCaixa ObterMovimentoDescontoCaixa(long identificador, BaixaDescontoTitulos baixaDesconto, RetornoCobranca retornoCobranca)
        {
            FachadaConsultaCadastroGeral fachadaCadastros = new FachadaConsultaCadastroGeral();
            FachadaConexaoMDB fachadaAutomacao = new FachadaConexaoMDB();
            ContaContabil contaContabil = fachadaCadastros.ObterContaContabil(baixaDesconto.ContaDescontos);
            MovimentoCaixa movimentoCaixa = new MovimentoCaixa();
            movimentoCaixa.CodigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;
            movimentoCaixa.NomeEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Nome;
            movimentoCaixa.Data = baixaDesconto.DataCaixa;//Data da transferência (crédito)
            movimentoCaixa.Caixa = long.Parse(fachadaAutomacao.ObterParametroMDB("caixa"));
            movimentoCaixa.CodigoPortador = baixaDesconto.CodigoPortador; //Do que tem o dinheiro
            movimentoCaixa.NomePortador = baixaDesconto.NomePortador;// Do sistema, carregar na tela junto com o código
            movimentoCaixa.CodigoResponsavel = ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo;
            movimentoCaixa.NumeroMovimento = identificador;//TipoLancamento
            movimentoCaixa.NumeroConta = contaContabil.Conta;//NumeroConta
            movimentoCaixa.NumeroContaReduzida = contaContabil.ContaReduzida;//NumeroReduzido
            movimentoCaixa.DigitoConta = contaContabil.Digito;//Digito
            // Discounts and fees are debits ("D") with history code 2, which offset the principal
            // credit. The principal and interest movements use history code 3.
            movimentoCaixa.TipoConta = "D";//TipoConta
            movimentoCaixa.CreditoDebito = "D";//CreditoDebito 
            movimentoCaixa.Especie = 1; //Espécie
            movimentoCaixa.CodigoHistorico = 2;//historico
            String complementoHistorico = "DESC. " + retornoCobranca.Boleto.NumeroDocumento + " - " + retornoCobranca.Boleto.Titulo.Cliente.Nome;
            if (complementoHistorico.Length > 100) complementoHistorico = complementoHistorico.Substring(0, 100);
            movimentoCaixa.ComplementoHistorico = complementoHistorico; //Historico Complementar
            movimentoCaixa.DataEmissao = baixaDesconto.DataCaixa; // Emissão
            movimentoCaixa.DataVencimento = baixaDesconto.DataCaixa;//vencimento
            movimentoCaixa.DataMovimentacao = retornoCobranca.DataOcorrencia;//Data da Baixa
            movimentoCaixa.CodigoCliente = 0;
            movimentoCaixa.NomeCliente = "";
            movimentoCaixa.CodigoEmitido = 0;
            movimentoCaixa.NomeEmitido = "";
            movimentoCaixa.TipoDocumento = 0; //de acordo com porta de acordo com o credito debito
            movimentoCaixa.FormaContas = 0;
            movimentoCaixa.NumeroDuplicata = retornoCobranca.Boleto.Titulo.NumeroDuplicata;
            movimentoCaixa.ValorVencimento = 0;
            movimentoCaixa.Valor = retornoCobranca.ValorDescontos;
            movimentoCaixa.Saldo = 0;
            movimentoCaixa.TipoLancamento = 1; //sempre um
            movimentoCaixa.SerieNota = retornoCobranca.Boleto.Titulo.SerieNF;
            movimentoCaixa.CaixaFechado = "A";//Antigamente era "A" ainda não existe no novo
            movimentoCaixa.Observacoes = retornoCobranca.Boleto.Titulo.NumeroDocumento.ToString(); // NumeroDC
            movimentoCaixa.SeqCarteira = retornoCobranca.Boleto.Titulo.NumeroDocumento;
            movimentoCaixa.RelacaoPagarReceber = retornoCobranca.Boleto.Titulo.NumeroDocumento; // ou seja NumeroDC igual a RelacaoPagarReceber
            movimentoCaixa.ContraPartida = retornoCobranca.Boleto.Titulo.CodigoPortador; //Código do portador que deu baixa no banco
            movimentoCaixa.NomeContraPartida = retornoCobranca.Boleto.Titulo.NomePortador;
            movimentoCaixa.Conciliado = "N";
            movimentoCaixa.CentroCusto = 0;
            movimentoCaixa.TipoCaixa = baixaDesconto.TipoCaixa;
            return movimentoCaixa;
        }
        /// <summary>
        /// Método que gera o movimento de TAXAS de baixa de título
        /// </summary>
        /// <param name="identificador"></param>
        /// <param name="baixaDesconto"></param>
        /// <param name="retornoCobranca"></param>
        /// <returns></returns>
        private static MovimentoCaixa ObterMovimentoTaxasCaixa(long identificador, BaixaDescontoTitulos baixaDesconto, RetornoCobranca retornoCobranca)
        {
            FachadaConsultaCadastroGeral fachadaCadastros = new FachadaConsultaCadastroGeral();
            FachadaConexaoMDB fachadaAutomacao = new FachadaConexaoMDB();
            ContaContabil contaContabil = fachadaCadastros.ObterContaContabil(baixaDesconto.ContaTaxasBancarias);
            MovimentoCaixa movimentoCaixa = new MovimentoCaixa();
            movimentoCaixa.CodigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;
            movimentoCaixa.NomeEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Nome;
            movimentoCaixa.Data = baixaDesconto.DataCaixa;//Data da transferência (crédito)
            movimentoCaixa.Caixa = long.Parse(fachadaAutomacao.ObterParametroMDB("caixa"));
            movimentoCaixa.CodigoPortador = baixaDesconto.CodigoPortador; //Do que tem o dinheiro
            movimentoCaixa.NomePortador = baixaDesconto.NomePortador;// Do sistema, carregar na tela junto com o código
            movimentoCaixa.CodigoResponsavel = ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo;
            movimentoCaixa.NumeroMovimento = identificador;//TipoLancamento
            movimentoCaixa.NumeroConta = contaContabil.Conta;//NumeroConta
            movimentoCaixa.NumeroContaReduzida = contaContabil.ContaReduzida;//NumeroReduzido
            movimentoCaixa.DigitoConta = contaContabil.Digito;//Digito
            movimentoCaixa.TipoConta = "D";//TipoConta
            movimentoCaixa.CreditoDebito = "D";//CreditoDebito 
            movimentoCaixa.Especie = 1; //Espécie
            movimentoCaixa.CodigoHistorico = 2;//historico
            String complementoHistorico = "TAXAS " + retornoCobranca.Boleto.NumeroDocumento + " - " + retornoCobranca.Boleto.Titulo.Cliente.Nome;
            if (complementoHistorico.Length > 100) complementoHistorico = complementoHistorico.Substring(0, 100);
            movimentoCaixa.ComplementoHistorico = complementoHistorico; //Historico Complementar
            movimentoCaixa.DataEmissao = baixaDesconto.DataCaixa; // Emissão
            movimentoCaixa.DataVencimento = baixaDesconto.DataCaixa;//vencimento
            movimentoCaixa.DataMovimentacao = retornoCobranca.DataOcorrencia;//Data da Baixa
            movimentoCaixa.CodigoCliente = 0;
            movimentoCaixa.NomeCliente = "";
            movimentoCaixa.CodigoEmitido = 0;
            movimentoCaixa.NomeEmitido = "";
            movimentoCaixa.TipoDocumento = 0; //de acordo com porta de acordo com o credito debito
            movimentoCaixa.FormaContas = 0;
            movimentoCaixa.NumeroDuplicata = retornoCobranca.Boleto.Titulo.NumeroDuplicata;
            movimentoCaixa.ValorVencimento = 0;
            movimentoCaixa.Valor = retornoCobranca.ValorTaxas;
            movimentoCaixa.Saldo = 0;
            movimentoCaixa.TipoLancamento = 1; //sempre um
            movimentoCaixa.SerieNota = retornoCobranca.Boleto.Titulo.SerieNF;
            movimentoCaixa.CaixaFechado = "A";//Antigamente era "A" ainda não existe no novo
            movimentoCaixa.Observacoes = retornoCobranca.Boleto.Titulo.NumeroDocumento.ToString(); // NumeroDC
            movimentoCaixa.SeqCarteira = retornoCobranca.Boleto.Titulo.NumeroDocumento;
            movimentoCaixa.RelacaoPagarReceber = retornoCobranca.Boleto.Titulo.NumeroDocumento; // ou seja NumeroDC igual a RelacaoPagarReceber
            movimentoCaixa.ContraPartida = retornoCobranca.Boleto.Titulo.CodigoPortador; //Código do portador que deu baixa no banco
            movimentoCaixa.NomeContraPartida = retornoCobranca.Boleto.Titulo.NomePortador;
            movimentoCaixa.Conciliado = "N";
            movimentoCaixa.CentroCusto = 0;
            movimentoCaixa.TipoCaixa = baixaDesconto.TipoCaixa;
            return movimentoCaixa;
        }
        /// <summary>
        /// Método que gera os movimentos da caixa associados a baixa de titulo: principal, juros/multa, descontos e taxas
        /// </summary>
        /// <param name="fachadaFinanceiro"></param>
        /// <param name="baixaDesconto"></param>
        /// <param name="retornoCobranca"></param>
        /// <returns>A lista de identificadores dos registros de movimento de caixa</returns>
        private static RetornoConsulta<long> LancarMovimentoCaixa(FachadaFinanceiro fachadaFinanceiro, BaixaDescontoTitulos baixaDesconto, RetornoCobranca retornoCobranca)
        {
            // Creates the principal movement, then the interest, discount and fee movements only
            // when each value is above zero. Zero or negative amounts produce no row. It returns
            // the record codes in creation order, so one title yields from 1 to 4 ids.
            try
            {
                List<long> identificadores = new List<long>();
                // A single identifier is taken per title and shared by all of its movements, which
                // groups them as one cash entry.
                long identificador = fachadaFinanceiro.ObterProximoIdentificadorMovimentoCaixa(baixaDesconto.TipoCaixa);
                Retorno retornoMovimento = fachadaFinanceiro.CriarMovimentoCaixa(ObterMovimentoPrincipalCaixa(identificador,baixaDesconto,retornoCobranca));
                // Returns on the first failure without rolling back. Rows created so far are left
                // for the caller's transaction to reject.
                if (!retornoMovimento.Status) return new RetornoConsulta<long>(retornoMovimento.Mensagem);
                identificadores.Add(retornoMovimento.CodigoRegistro);
                if (retornoCobranca.ValorJurosMulta > 0)
                {
                    retornoMovimento = fachadaFinanceiro.CriarMovimentoCaixa(ObterMovimentoJurosMultaCaixa(identificador, baixaDesconto, retornoCobranca));
                    if (!retornoMovimento.Status) return new RetornoConsulta<long>(retornoMovimento.Mensagem);
                    identificadores.Add(retornoMovimento.CodigoRegistro);
                }
                if (retornoCobranca.ValorDescontos > 0)
                {
                    retornoMovimento = fachadaFinanceiro.CriarMovimentoCaixa(ObterMovimentoDescontoCaixa(identificador, baixaDesconto, retornoCobranca));
                    if (!retornoMovimento.Status) return new RetornoConsulta<long>(retornoMovimento.Mensagem);
                    identificadores.Add(retornoMovimento.CodigoRegistro);
                }
                if (retornoCobranca.ValorTaxas > 0)
                {
                    retornoMovimento = fachadaFinanceiro.CriarMovimentoCaixa(ObterMovimentoTaxasCaixa(identificador, baixaDesconto, retornoCobranca));
                    if (!retornoMovimento.Status) return new RetornoConsulta<long>(retornoMovimento.Mensagem);
                    identificadores.Add(retornoMovimento.CodigoRegistro);
                }
                return new RetornoConsulta<long>(identificadores);
            }
            catch(Exception ex)
            {
                return new RetornoConsulta<long>(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Baixa Títulos, parametros referentes a data de recebimento, contas contabeis, portador, usuário, tipo de caixa. Lança os movimentos de caixa e a movimentação contábil de cada título.
        /// </summary>
        public static Retorno BaixarTitulos(BaixaDescontoTitulos baixaDesconto, List<RetornoCobranca> retornos)
        {
            // All titles are settled atomically. The first failure rejects the transaction and
            // returns that error, so nothing from earlier titles stays saved.
            FachadaFinanceiro fachadaFinanceiro = new FachadaFinanceiro();
            fachadaFinanceiro.IniciarTransacao();
            foreach (RetornoCobranca retornoCobranca in retornos)
            {
                retornoCobranca.Boleto.Titulo.CodigoUsuario = ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo;
                retornoCobranca.Boleto.Titulo.NomeUsuario = ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Login;
                retornoCobranca.Boleto.Titulo.CodigoPortador = baixaDesconto.CodigoPortador;
                retornoCobranca.Boleto.Titulo.NomePortador = baixaDesconto.NomePortador;
                // The title is marked fully paid: balance zero, paid on the cash date, and the
                // interest, fee and discount values copied from the bank return.
                retornoCobranca.Boleto.Titulo.Saldo = 0;
                retornoCobranca.Boleto.Titulo.DataPagamento = baixaDesconto.DataCaixa;
                retornoCobranca.Boleto.Titulo.ValorPago = retornoCobranca.ValorPago;
                retornoCobranca.Boleto.Titulo.ValorVencimento = retornoCobranca.ValorTitulo;
                retornoCobranca.Boleto.Titulo.ValorJuros = retornoCobranca.ValorJurosMulta ;
                retornoCobranca.Boleto.Titulo.Taxas = retornoCobranca.ValorTaxas;
                retornoCobranca.Boleto.Titulo.DataAtualizacao = DateTime.Now;
                retornoCobranca.Boleto.Titulo.Desconto = retornoCobranca.ValorDescontos;
                retornoCobranca.Boleto.Titulo.SequenciaDuplicataReceber = retornoCobranca.Boleto.Titulo.NumeroDocumento;
                retornoCobranca.Boleto.Titulo.Perdidos = "EC";
                Retorno retorno = new Retorno();
                // Titles the return could not match to an existing record go through
                // BaixarTituloNaoEncontrado instead of the normal settlement.
                if (retornoCobranca.Boleto.Titulo.Status != EStatusTituloFinanceiro.NaoLocalizado)
                {
                    retorno = fachadaFinanceiro.BaixarTitulo(retornoCobranca.Boleto.Titulo);
                }
                else
                {
                    retorno = fachadaFinanceiro.BaixarTituloNaoEncontrado(retornoCobranca.Boleto.Titulo);
                }
                if (!retorno.Status)
                {
                    fachadaFinanceiro.RejeitarTransacao();
                    return retorno;
                }
                // A title whose status was already Recebido is updated but gets no cash or
                // accounting movements. This stops a second posting of the same receipt.
                if (retornoCobranca.Boleto.Titulo.Status != EStatusTituloFinanceiro.Recebido)
                {
                    // The record code returned by the settlement replaces NumeroDocumento before
                    // the movements are built. The movements then reference the document number
                    // from that call, and the fields built from NumeroDocumento (Observacoes,
                    // SeqCarteira, RelacaoPagarReceber) carry it.
                    retornoCobranca.Boleto.Titulo.NumeroDocumento = retorno.CodigoRegistro;
                    RetornoConsulta<long> retornoLote = LancarMovimentoCaixa(fachadaFinanceiro,baixaDesconto,retornoCobranca);
                    if (!retornoLote.Retorno.Status)
                    {
                        fachadaFinanceiro.RejeitarTransacao();
                        return retornoLote.Retorno;
                    }
                    // The accounting entry receives the list of cash-movement ids, so it must run
                    // after LancarMovimentoCaixa succeeds.
                    Retorno retornoContabil = fachadaFinanceiro.InserirMovimentacaoContabil(baixaDesconto,retornoCobranca.Boleto.Titulo,retornoLote.Registros);
                    if (!retornoContabil.Status)
                    {
                        fachadaFinanceiro.RejeitarTransacao();
                        return retornoContabil;
                    }
                }
            }
            // Commits only after every title has passed. An empty list commits an empty
            // transaction and returns success.
            fachadaFinanceiro.AceitarTranscao();
            return new Retorno(true);
        }
        /// <summary>
        /// Desconta Títulos, parametros referentes a data de recebimento, contas contabeis, portador, usuário, tipo de caixa. Lança os movimentos de caixa e a movimentação contábil de cada título.
        /// </summary>
        public static Retorno DescontarTitulos(BaixaDescontoTitulos baixaDesconto, List<RetornoCobranca> retornos)
        {
            FachadaFinanceiro fachadaFinanceiro = new FachadaFinanceiro();
            fachadaFinanceiro.IniciarTransacao();
            foreach (RetornoCobranca retornoCobranca in retornos)
            {
                // Titles with no NumeroDuplicata are skipped silently and do not count as
                // failures.
                if (retornoCobranca.Boleto.Titulo.NumeroDuplicata != null)
                {
                    // Discounting only moves the title to the discount portador by document
                    // number. Unlike settlement, it does not set balance, payment or user fields
                    // before posting the movements.
                    Retorno retorno = fachadaFinanceiro.DescontarTitulo(retornoCobranca.Boleto.Titulo.NumeroDocumento, baixaDesconto.CodigoPortador, baixaDesconto.NomePortador);
                    if (!retorno.Status)
                    {
                        fachadaFinanceiro.RejeitarTransacao();
                        return retorno;
                    }
                    RetornoConsulta<long> retornoLote = LancarMovimentoCaixa(fachadaFinanceiro, baixaDesconto, retornoCobranca);
                    if (!retornoLote.Retorno.Status)
                    {
                        fachadaFinanceiro.RejeitarTransacao();
                        return retornoLote.Retorno;
                    }
                    Retorno retornoContabil = fachadaFinanceiro.InserirMovimentacaoContabil(baixaDesconto, retornoCobranca.Boleto.Titulo, retornoLote.Registros);
                    if (!retornoContabil.Status)
                    {
                        fachadaFinanceiro.RejeitarTransacao();
                        return retornoContabil;
                    }

                }
            }
            fachadaFinanceiro.AceitarTranscao();
            return new Retorno(true);
        }
    }
}
