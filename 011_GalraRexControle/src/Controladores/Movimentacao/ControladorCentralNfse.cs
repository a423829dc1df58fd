using System;
using System.Diagnostics;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;

using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using System.Collections.Generic;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using System.Linq;
using System.Timers;
using JalteTia.Utilitarios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.Controle.Controladores.Movimentacao
{
    /// <summary>
    /// Classe do controlador para o componente de Gerenciado de NFSe.
    /// Classe de Responsabilidade dos Padrões GRASP: Controller
    /// </summary>
    public class ControladorCentralNfse : ControladorAbstratoApresentacao, IControladorCentralNfse
    {
        /// <summary>
        /// Declaração de variável interna que armazena a referência tela  do componente de Central NFSe.
        /// </summary>
        private ITelaCentralNfse _tela;

        /// <summary>
        /// Construtor padrão da classe, onde por Herança, obtém-se as propriedades e os atributos da Classe ControladorAbstratoApresentacao.
        /// </summary>
        /// <param name="tela">Interface de implementação do Objeto de apresentação que será instanciando neste Controlador específico.</param>
        public ControladorCentralNfse(ITela tela)
            : base(tela)
        {
            // The list is filled and the filter fields enabled or disabled before the screen is
            // shown, so the initial state matches the radio button that is already checked.
            _tela = (ITelaCentralNfse)tela;
            ApresenteListaDeItens();
            DesabiliteCamposDeFiltroPorOpcaoMarcada();
            
            AtualizePeriodicamenteListaDeNotas();
        }

        private void AtualizePeriodicamenteListaDeNotas()
        {
            // A 10000 ms interval means the list should refresh every 10 seconds.
            System.Timers.Timer timer = new System.Timers.Timer(10000);
            timer.Enabled = true;
            // AtualizeLista is subscribed to Elapsed, so the list is refreshed on every interval,
            // on the screen's thread, where the screen and the logged-in session can be read.
            timer.SynchronizingObject = _tela as System.ComponentModel.ISynchronizeInvoke;
            timer.Elapsed += (sender, e) => AtualizeLista(sender, e);
        }

        private ElapsedEventHandler AtualizeLista(object sender, ElapsedEventArgs e)
        {
            ApresenteListaDeItens();
            return null;
        }

        /// <summary>
        /// Método para executar o envio de uma movimentação para reenvio de NFSe a um Status de Envio Pendente de Enviar.
        /// </summary>
        public void Reenviar()
        {
            if (_tela.ItemSelecionado == null)
                GerenciadorMensagem.Instancia.PubliqueMensagemNenhumItemSelecionado();
            else
            {
                IFachadaCentralNfse fachada = CriadorFachadaMovimentacao.CrieFachadaCentralNfse();

                ICentralNfse centralNfse = fachada.Localizar(_tela.ItemSelecionado.CodigoCentralNfse);

                // A note that was sent successfully cannot be resent; any other status starts the
                // adapter process.
                if (centralNfse.StatusEnvio.Equals(PrototipoCriador.Uteis.Enumeradores.EStatusEnvioNfse.EnviadoComSucesso))
                {
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Central NFSE", "A transação de envio da nota selecionada já foi concluíuda. Você não pode reenviar esta nota.", JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem.INFORMATIVA);
                }
                else
                {                    

                    var startStartInfo = new ProcessStartInfo()
                    {
                        CreateNoWindow = false,
                        UseShellExecute = true,
                        FileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SabreNFSe.Adapter.exe"),
                        RedirectStandardOutput = false,
                        Arguments = centralNfse.CodMovimentCabecalhoNotaFiscalSaida.ToString()+","+centralNfse.Empresa.Codigo.ToString()
                    };
                    Process.Start(startStartInfo); 
                }
            }
        }

        /// <summary>
        /// Método para executar as operações para eliminar/cancelar as movimentações com as duas opções que forem selecionadas.
        /// </summary>
        public void Eliminar()
        {
            if (_tela.ItemSelecionado == null)
                GerenciadorMensagem.Instancia.PubliqueMensagemNenhumItemSelecionado();
            else
            {
                // If the user declines, the method stops before creating the facade, so nothing is
                // deleted.
                if (!_tela.ConfirmeExclusao())
                    return;

                IFachadaCentralNfse fachada = CriadorFachadaMovimentacao.CrieFachadaCentralNfse();

                bool eliminarMovimentacao = _tela.ConfirmeSeDeveEliminarMovimentacao();

                // The cash register is only updated when the sale date is today; otherwise the
                // user is told to adjust it by hand.
                bool atualizarcaixa = VerifiqueSeNotaCanceladaFoiGeradaHoje();

                if (!atualizarcaixa)
                {
                    GerenciadorMensagem.Instancia.PubliqueMensagem
                        ("Central NFSE",
                         "Não foi possível realizar as alterações necessárias no caixa. Faça as alterações manualmente para consistência do módulo",
                         JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem.INFORMATIVA);
                }
                // The entry is deleted even when the cash register cannot be updated; the
                // informational message above is shown first.
                fachada.Excluir(_tela.ItemSelecionado.CodigoCentralNfse,
                                eliminarMovimentacao,atualizarcaixa);

                GerenciadorMensagem.Instancia.PubliqueMensagemSucessoExclusao();
                ApresenteListaDeItens();
            }
        }

        private bool VerifiqueSeNotaCanceladaFoiGeradaHoje()
        {
            // DataVenda is a string parsed with the current culture; a value that cannot be parsed
            // throws FormatException.
            DateTime dataVenda = DateTime.Parse(_tela.ItemSelecionado.DataVenda);
            // Only day, month and year are compared, so the time of day has no effect.
            return ((dataVenda.Day.Equals(DateTime.Now.Day)) && (dataVenda.Month.Equals(DateTime.Now.Month)) && (dataVenda.Year.Equals(DateTime.Now.Year)));
        }

        /// <summary>
        /// Responsável por preencher a lista de Itens do Componente conforme as regras de filtragem por Radio Button, onde estas opções de pesquisas
        /// são configuradas, previamente, no Editor de Portões, como Ultimas 30 Transações, Transações de hoje e filtragem por período digitado.
        /// </summary>
        public void ApresenteListaDeItens()
        {
            IFachadaCentralNfse fachada = CriadorFachadaMovimentacao.CrieFachadaCentralNfse();
            IList<ICentralNfse> lista = new List<ICentralNfse>();
            ICentralNfse resultado;
            // The session must contain "EmpresaLogada"; every query is filtered by its code.
            IEmpresa emp = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
            long codEmpresa = emp.Codigo;
                // Branches are checked in order and only the first match runs; if a radio button
                // is checked but its validation fails, no later branch runs and the list is left
                // empty.
                if (ObtenhaComponente("rbFiltrarPorPeriodo").Marcado && ValidePeriodo())
                {
                    // Dates are sent to the facade as "yyyy-MM-dd" strings whatever the input
                    // format was.
                    lista = fachada.ObtenhaTodosPorPeriodo(DateTime.Parse(ObtenhaComponente("txtPeriodoInicial").Valor).ToString("yyyy-MM-dd"), DateTime.Parse(ObtenhaComponente("txtPeriodoFinal").Valor).ToString("yyyy-MM-dd"),codEmpresa);
                }
                else if (ObtenhaComponente("rbFiltrarPorNumeroNotaFiscal").Marcado && ValideNumeroNf())
                {
                        resultado = fachada.ObtenhaPorNumeroNf(long.Parse(ObtenhaComponente("txtNumeroDaNota").Valor),codEmpresa);
                        // A number with no matching note sets the list to null, which
                        // ObtenhaListaDoResultado turns into an empty grid.
                        if (resultado == null)
                            lista = null;
                        else
                            lista.Add(resultado);
                }
                else if (ObtenhaComponente("rbUltimas30Transacoes").Marcado)
                {                 
                lista = fachada.ObtenhaUltimas30Transacoes(codEmpresa);
                }
                else if (ObtenhaComponente("rbTransacoesDeHoje").Marcado)
                {
                lista = fachada.ObtenhaTransacoesDeHoje(codEmpresa);
                }
                else if (ObtenhaComponente("rbTransacoesPendentes").Marcado)
                {

                    lista = fachada.ObtenhaTransacoesPendentes(codEmpresa);
                }

                _tela.Itens = ObtenhaListaDoResultado(lista);
        }

        /// <summary>
        /// Implementa as regras de validações que alteram o comportamento e aparência da tela conforme a escolha feita nos Radio Buttons referente as opções de filtragem.
        /// As opções disponíveis são:
        ///     Transações de hoje
        ///     Consideradas as últimas 30 Transações
        ///     Filtragem por período.     
        ///     Filtragem por Status.      
        /// </summary>
        public void DesabiliteCamposDeFiltroPorOpcaoMarcada()
        {
            // The period and note-number fields are editable only while their own radio button is
            // checked.
            ObtenhaComponente("txtPeriodoInicial").Habilitado = ObtenhaComponente("rbFiltrarPorPeriodo").Marcado;
            ObtenhaComponente("txtPeriodoFinal").Habilitado = ObtenhaComponente("rbFiltrarPorPeriodo").Marcado;
            ObtenhaComponente("txtNumeroDaNota").Habilitado = ObtenhaComponente("rbFiltrarPorNumeroNotaFiscal").Marcado;        
        }

        private bool ValidePeriodo()
        {
            DateTime teste = DateTime.Now;
            // Both dates must parse; the parsed values are thrown away, and their order is not
            // checked.
            bool valide1 = DateTime.TryParse(_tela.PeriodoInicial, out teste),
                valide2 = DateTime.TryParse(_tela.PeriodoFinal, out teste);
            return (valide1 && valide2);
        }

        private bool ValideNumeroNf()
        {
            // Parsed as the long the facade takes; a number longer than a long is refused.
            long numero;
            return UtilitarioTexto.ContemApenasNumeros(_tela.NumeroNf) && long.TryParse(_tela.NumeroNf, out numero) && numero > 0;
        }

        private IList<dtoCentralNfse> ObtenhaListaDoResultado(IList<ICentralNfse> lista)
        {
            List<dtoCentralNfse> novaLista = new List<dtoCentralNfse>();

            // A null list yields an empty list, so the screen never receives null.
            if (lista != null)
            {
                foreach (ICentralNfse item in lista)
                {
                    novaLista.Add(ObtenhaDtoPorDominio(item));
                }
            }

            return novaLista;
        }

        private dtoCentralNfse ObtenhaDtoPorDominio(ICentralNfse dominio)
        {
            return new dtoCentralNfse();
        }
    }

    /// <summary>
    /// Classe do Adaptador de requisições da tela para a fachada.
    /// </summary>
    public class ControladorConsultaGenericaMovimentacao

    {
        private ETipoMovimentacao _tipoMovimentacao;

        /// <summary>
        /// Construtor para definir o tipo de consulta a ser efetuado
        /// </summary>
        /// <param name="tipoCadastro"> Consulta a ser utilizado. </param>
        public ControladorConsultaGenericaMovimentacao(ETipoMovimentacao tipoCadastro)
        {
            _tipoMovimentacao = tipoCadastro;
        }

        /// <summary>
        /// Ação que recupera o conjunto de campos referente a Consulta Generica.
        /// </summary>
        /// <returns> Lista de campos criada. </returns>
        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            List<DicionarioConsulta> _dicionario = new List<DicionarioConsulta>();

            FachadaConsultaGenericaMovimentacao fachada = new FachadaConsultaGenericaMovimentacao();
            
            // A type not covered by the switch returns the empty dictionary created above.
            switch (_tipoMovimentacao)
            {
                case ETipoMovimentacao.NFe:
                    _dicionario = fachada.ObtenhaCamposConsultaGenericaNFe();
                    break;
                case ETipoMovimentacao.MDFe:
                    _dicionario = fachada.ObtenhaCamposConsultaGenericaMDFe();
                    break;
                case ETipoMovimentacao.Balanco:
                    _dicionario = fachada.ObtenhaCamposConsultaGenericaBalanco();
                    break;
            }

            return _dicionario;
        }

        /// <summary>
        /// Método que efetua uma chamada a fachada com base nos parametros passados da consulta.
        /// </summary>
        /// <param name="parametros"> Parametros da consulta a ser efetuada </param>
        /// <param name="tipo"> Verificador de primeiro acesso da consulta </param>
        /// <returns> Uma lista com o resultado da consulta efetuada </returns>
        public List<object> EfetuaConsulta(ConsultaGenerica parametros, int tipo)
        {
            List<object> resultado = null;

            FachadaConsultaGenericaMovimentacao fachada = new FachadaConsultaGenericaMovimentacao();

            // A type not covered by the switch returns null, not an empty list.
            switch (_tipoMovimentacao)
            {
                case ETipoMovimentacao.NFe:
                    // Only the NFe query receives the first-access flag.
                    resultado = fachada.EfetuaConsultaGenericaNFe(parametros, tipo).Cast<object>().ToList();
                    break;
                case ETipoMovimentacao.MDFe:
                    resultado = fachada.EfetuaConsultaGenericaMDFe(parametros).Cast<object>().ToList();
                    break;
                case ETipoMovimentacao.Balanco:
                    resultado = fachada.EfetuaConsultaGenericaBalanco(parametros).Cast<object>().ToList();
                    break;
            }
            return resultado;
        }

        }
    
}
