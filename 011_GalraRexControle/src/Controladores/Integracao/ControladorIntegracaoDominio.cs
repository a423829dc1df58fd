/*
 * Exports accounting entries for a date range to a fixed-width text file and keeps the per-company
 * export settings. GerarArquivo creates the target folder, stores the issuer CNPJ in the DTO and
 * loads the entries. Only when there are entries does it call the writer and then advance the
 * sequence number. The writer emits one header line. For each entry it writes an entry line, one
 * line per item and one per cost-center split, and after the last entry a closing line. The fields
 * _texto and _cabecalho are shared by the writer and the header builder, so one instance must not
 * run two exports at once.
 */
using GalraRex.DominioProblema.Contabil;
using GalraRex.DominioProblema.Integracao;
using GalraRex.DominioProblema.Integracao.DTO;

using JalteTia.DominioProblema;
using JalteTia.Enumeradores.DominioProblema;
using JalteTia.Utilitarios;
using System;
using System.IO;
using System.Linq;

using GalraRex.FachadaPersistencia.Fachadas.Contabil;
using GalraRex.FachadaPersistencia.Fachadas.Financeiro;
using GalraRex.FachadaPersistencia.Fachadas.Integracao;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.DominioProblema.Uteis;

namespace GalraRex.Controle.Controladores.Integracao
{
    public class ControladorIntegracaoDominio
    {
        /// <summary>
        /// This is a scratch buffer for the line being built. GerarCabecalhoDoArquivo also
        /// overwrites it, so each line has to be written before the next one is assembled.
        /// </summary>
        String _texto = "";
        String _separador = "";
        String _nomeArquivo = "";
        /// <summary>
        /// This flag is false until the header is written. It also serves as the StreamWriter
        /// append argument, so the first open truncates the file and later opens append.
        /// </summary>
        bool _cabecalho;

        /// <summary>
        /// A Codigo of 0 means the settings were never stored, so they are created; any other code
        /// edits the stored row. On success the facade's message is replaced by a fixed one. A
        /// failed result is passed back as is, and exceptions become a failed Retorno with the
        /// exception message appended.
        /// </summary>
        public Retorno Salvar(IntegracaoDominio objeto)
        {
            Retorno retorno = new Retorno();
            try
            {
                FachadaIntegracaoDominio fachadaIntegracaoDominio = new FachadaIntegracaoDominio();
                if (objeto.Codigo == 0)
                {
                    retorno = fachadaIntegracaoDominio.Criar(objeto);
                }
                else
                {
                    retorno = fachadaIntegracaoDominio.Editar(objeto);
                }

                if (retorno.Status)
                {
                    return new Retorno(true, "Configurações salvas com sucesso!");
                }

                return retorno;
            }
            catch (Exception e)
            {
                return new Retorno(false, "Falha ao salvar as configurações!" + e.Message);
            }

        }

        public IntegracaoDominio ObterIntegracaoDominioPorEmpresa(long codigoEmpresa)
        {
            FachadaIntegracaoDominio fachadaIntegracaoDominio = new FachadaIntegracaoDominio();
            return fachadaIntegracaoDominio.ObterIntegracaoDominioPorEmpresa(codigoEmpresa);
        }

        /// <summary>
        /// The checks run in order and only the first failure is reported. For example, a zero
        /// CodigoDominio together with an empty folder returns only the code message.
        /// </summary>
        public Retorno VerificarCampos(IntegracaoDominio integracao)
        {
            if (integracao.CodigoDominio == 0)
                return new Retorno(false, "Código da empresa no sistema Domínio inválido ou não informado!");
            else if (integracao.DiretorioArquivos == "")
                return new Retorno(false, "Informe o caminho para os arquivos serem gerados!");

            return new Retorno(true);
        }

        public Retorno GerarArquivo(DTOGeracaoArquivoDominio dtoGeracaoArquivo)
        {
            // Directory.CreateDirectory also creates any missing parent folders, so a nested path
            // can be configured before it exists.
            if (!System.IO.Directory.Exists(dtoGeracaoArquivo.IntegracaoDominio.DiretorioArquivos))
                System.IO.Directory.CreateDirectory(dtoGeracaoArquivo.IntegracaoDominio.DiretorioArquivos);

            FachadaIntegracaoDominio fachadaIntegracaoDominio = new FachadaIntegracaoDominio();
            // The CNPJ has to be in the DTO before writing, because both the file name and the
            // header line read dtoGeracaoArquivo.CNPJ.
            dtoGeracaoArquivo.CNPJ = fachadaIntegracaoDominio.ObtenhaCnpjEmissor(dtoGeracaoArquivo.IntegracaoDominio.Empresa);

            FachadaMovimentoContabil fachadaMovimentoContabil = new FachadaMovimentoContabil();
            // The dates go to the query as "yyyy-MM-dd" strings. The file itself uses the
            // dd/MM/yyyy form instead.
            dtoGeracaoArquivo.LancamentosContabeis = fachadaMovimentoContabil.ObterMovimentacoesContabeis(dtoGeracaoArquivo.DataInicial.ToString("yyyy-MM-dd"), dtoGeracaoArquivo.DataFinal.ToString("yyyy-MM-dd"));
            
            if (dtoGeracaoArquivo.LancamentosContabeis.Count > 0)
            {
                GeraArquivoLancamentoLote(dtoGeracaoArquivo);

                // The counter is always advanced in memory after a file is written. It is stored
                // only when the settings already have a code, so unsaved settings repeat the same
                // number on the next run.
                dtoGeracaoArquivo.IntegracaoDominio.NumeroSequencial++;

                if(dtoGeracaoArquivo.IntegracaoDominio.Codigo>0)
                    fachadaIntegracaoDominio.AtualizarNumeroSequencial(dtoGeracaoArquivo.IntegracaoDominio.Empresa, dtoGeracaoArquivo.IntegracaoDominio.NumeroSequencial);
            }
            else
            {
                UtilitarioToaster.MostrarAlerta("Nenhum registro foi encontrado!");
            }

            // Success is returned in both branches. An empty period is reported only through the
            // toast alert, not through the Retorno.
            return new Retorno(true);
        }

        /// <summary>
        /// The name carries the time to the minute, so two exports within the same minute resolve
        /// to the same path, and the later export replaces that file.
        /// </summary>
        private String DefineNomeArquivo(String Identificacao, DTOGeracaoArquivoDominio dtoGeracaoArquivo)
        {
            return dtoGeracaoArquivo.IntegracaoDominio.DiretorioArquivos + @"\" + Identificacao + "_" + dtoGeracaoArquivo.CNPJ + "_" + DateTime.Now.ToString("yyyyMMddHHmm") + ".txt";
        }

        /// <summary>
        /// This method is public but expects dtoGeracaoArquivo.CNPJ and LancamentosContabeis to be
        /// filled already, as GerarArquivo does. With no entries the loop never runs and no file is
        /// created.
        /// </summary>
        public void GeraArquivoLancamentoLote(DTOGeracaoArquivoDominio dtoGeracaoArquivo)
        {
            _cabecalho = false;
            _nomeArquivo = DefineNomeArquivo("DOMINIO", dtoGeracaoArquivo);

            // Counts the entries already written, so the closing line is added inside the writer
            // of the last entry. With 3 entries it is written when aux reaches 3.
            long aux = 0;

            foreach (MovimentoContabil contaContabil in dtoGeracaoArquivo.LancamentosContabeis)
            {
                // The first entry creates the file anew and later entries reopen it in append
                // mode; _cabecalho keeps the header from being written more than once.
                using (System.IO.StreamWriter arquivo = new StreamWriter(_nomeArquivo, _cabecalho))
                {
                    if (!_cabecalho)
                    {
                        arquivo.WriteLine(GerarCabecalhoDoArquivo(dtoGeracaoArquivo, true));
                        _cabecalho = true;
                    }

                    _texto = "";
                    // The entry line has fields of widths 2, 7, 1, 10, 30 and 100: a fixed code,
                    // the entry code, a fixed flag, the date, the configured user and a blank
                    // filler.
                    _texto += ManipuladorDeDados.FormataDado("02", EnumeradorPreenchimento.Obrigatorio, 2, _separador);
                    _texto += ManipuladorDeDados.FormataDado(contaContabil.Codigo.ToString(), EnumeradorPreenchimento.Obrigatorio, 7, _separador);
                    _texto += ManipuladorDeDados.FormataDado("V", EnumeradorPreenchimento.Obrigatorio, 1, _separador);
                    // Quoting the slashes keeps them literal. An unquoted '/' in a .NET custom
                    // format is replaced by the culture's date separator.
                    _texto += ManipuladorDeDados.FormataDado(contaContabil.Data.ToString("dd'/'MM'/'yyyy"), EnumeradorPreenchimento.Obrigatorio, 10, _separador);
                    _texto += ManipuladorDeDados.FormataDado(dtoGeracaoArquivo.IntegracaoDominio.Usuario, EnumeradorPreenchimento.Obrigatorio, 30, _separador);
                    _texto += ManipuladorDeDados.FormataDado("", EnumeradorPreenchimento.Obrigatorio, 100, _separador);
                    arquivo.WriteLine(_texto);

                    foreach (MovimentoContabilItem c in contaContabil.Itens)
                    {
                        String ContaDebito = "";
                        String ContaCredito = "";
                        // Tipo "D" fills only the debit column and "C" only the credit column. Any
                        // other value leaves both blank. The flag chooses between the
                        // accounting-office reduced account and the internal reduced account.
                        if (c.Tipo == "D")
                            ContaDebito = dtoGeracaoArquivo.IntegracaoDominio.UtilizarPlanoContascontabilidade ? c.Conta.ContaReduzidaContabilidade.ToString() : c.Conta.ContaReduzida.ToString();

                        if (c.Tipo == "C")
                            ContaCredito = dtoGeracaoArquivo.IntegracaoDominio.UtilizarPlanoContascontabilidade ? c.Conta.ContaReduzidaContabilidade.ToString() : c.Conta.ContaReduzida.ToString();

                        _texto = "";
                        // Item line widths are 2, 7, 7, 7, 15, 7, 512, 7 and 100. The entry's
                        // Historico is repeated on every item line, followed by the head-office
                        // branch code.
                        _texto += ManipuladorDeDados.FormataDado("03", EnumeradorPreenchimento.Obrigatorio, 2, _separador);
                        _texto += ManipuladorDeDados.FormataDado(c.Codigo.ToString(), EnumeradorPreenchimento.Obrigatorio, 7, _separador);
                        _texto += ManipuladorDeDados.FormataDado(ContaDebito, EnumeradorPreenchimento.Obrigatorio, 7, _separador);
                        _texto += ManipuladorDeDados.FormataDado(ContaCredito, EnumeradorPreenchimento.Obrigatorio, 7, _separador);
                        _texto += ManipuladorDeDados.FormataDadoValorSemSeparadorDecimal(c.Valor, EnumeradorTipoCampo.tcDec2, EnumeradorPreenchimento.Obrigatorio, 15, _separador);
                        _texto += ManipuladorDeDados.FormataDado("", EnumeradorPreenchimento.Obrigatorio, 7, _separador);
                        _texto += ManipuladorDeDados.FormataDado(contaContabil.Historico, EnumeradorPreenchimento.Obrigatorio, 512, _separador);
                        _texto += ManipuladorDeDados.FormataDado(dtoGeracaoArquivo.IntegracaoDominio.CodigoFilialMatriz.ToString(), EnumeradorPreenchimento.Obrigatorio, 7, _separador);
                        _texto += ManipuladorDeDados.FormataDado("", EnumeradorPreenchimento.Obrigatorio, 100, _separador);
                        arquivo.WriteLine(_texto);

                        foreach (GalraRex.DominioProblema.Contabil.MovimentoCentroCusto contaCentroCusto in c.MovimentosCentroCusto)
                        {

                            String ContaDebitoCentroCusto = "";
                            String ContaCreditoCentroCusto = "";
                            // A cost-center split inherits the side of its parent item, so a debit
                            // item puts the cost center code in the debit column.
                            if (c.Tipo == "D")
                                ContaDebitoCentroCusto = contaCentroCusto.CentroCusto.Codigo.ToString();

                            if (c.Tipo == "C")
                                ContaCreditoCentroCusto = contaCentroCusto.CentroCusto.Codigo.ToString();

                            _texto = "";
                            // Cost-center line widths are 2, 7, 7, 7, 15 and 100, with the amount
                            // formatted like the item amount.
                            _texto += ManipuladorDeDados.FormataDado("05", EnumeradorPreenchimento.Obrigatorio, 2, _separador);
                            _texto += ManipuladorDeDados.FormataDado(contaCentroCusto.Codigo.ToString(), EnumeradorPreenchimento.Obrigatorio, 7, _separador);
                            _texto += ManipuladorDeDados.FormataDado(ContaDebitoCentroCusto, EnumeradorPreenchimento.Obrigatorio, 7, _separador);
                            _texto += ManipuladorDeDados.FormataDado(ContaCreditoCentroCusto, EnumeradorPreenchimento.Obrigatorio, 7, _separador);
                            _texto += ManipuladorDeDados.FormataDadoValorSemSeparadorDecimal(contaCentroCusto.Valor, EnumeradorTipoCampo.tcDec2, EnumeradorPreenchimento.Obrigatorio, 15, _separador);
                            _texto += ManipuladorDeDados.FormataDado("", EnumeradorPreenchimento.Obrigatorio, 100, _separador);
                            arquivo.WriteLine(_texto);

                        }

                    }

                    aux++;
                    // This compares with LINQ Count() over the same collection that GerarArquivo
                    // checked through its Count property.
                    if (aux == dtoGeracaoArquivo.LancamentosContabeis.Count())
                        arquivo.WriteLine("9999999999999999999999999999999999999999999999999999999999999999999999999999999999999999999999999999");
                    
                  
                }
            }
        }

        /// <summary>
        /// The only caller passes true, which selects "17"; false would select "18". The header
        /// widths are 2, 7, 14, 10, 10, 1, 2, 5, 1 and 2, carrying the company code, the CNPJ and
        /// the period dates between fixed literals.
        /// </summary>
        private string GerarCabecalhoDoArquivo(DTOGeracaoArquivoDominio dtoGeracaoArquivo, bool leiauteLote)
        {
            String leiaute;

            if (leiauteLote)
                leiaute = "17";
            else
                leiaute = "18";

            // Resetting the shared buffer here is why the caller writes the returned header before
            // it starts building the entry line.
            _texto = "";
            _texto += ManipuladorDeDados.FormataDado("01", EnumeradorPreenchimento.Obrigatorio, 2, _separador);
            _texto += ManipuladorDeDados.FormataDado(dtoGeracaoArquivo.IntegracaoDominio.CodigoDominio.ToString(), EnumeradorPreenchimento.Obrigatorio, 7, _separador);
            _texto += ManipuladorDeDados.FormataDado(dtoGeracaoArquivo.CNPJ, EnumeradorPreenchimento.Obrigatorio, 14, _separador);
            _texto += ManipuladorDeDados.FormataDado(dtoGeracaoArquivo.DataInicial.ToString("dd'/'MM'/'yyyy"), EnumeradorPreenchimento.Obrigatorio, 10, _separador);
            _texto += ManipuladorDeDados.FormataDado(dtoGeracaoArquivo.DataFinal.ToString("dd'/'MM'/'yyyy"), EnumeradorPreenchimento.Obrigatorio, 10, _separador);
            _texto += ManipuladorDeDados.FormataDado("N", EnumeradorPreenchimento.Obrigatorio, 1, _separador);
            _texto += ManipuladorDeDados.FormataDado("01", EnumeradorPreenchimento.Obrigatorio, 2, _separador);
            _texto += ManipuladorDeDados.FormataDado("00000", EnumeradorPreenchimento.Obrigatorio, 5, _separador);
            _texto += ManipuladorDeDados.FormataDado("1", EnumeradorPreenchimento.Obrigatorio, 1, _separador);
            _texto += ManipuladorDeDados.FormataDado(leiaute, EnumeradorPreenchimento.Obrigatorio, 2, _separador);
            return _texto;
        }
    }
}
