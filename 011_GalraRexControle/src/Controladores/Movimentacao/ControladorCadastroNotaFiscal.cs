/*
 * Drives a nota fiscal editing screen by keeping one INotaFiscal in _nota and copying data between
 * it and the ICadastroNotaFiscal screen in both directions. Lookups, whether by typed identifier
 * or through a search dialog, replace _nota and then push it onto the screen. Saving first pulls
 * the screen fields into _nota, then inserts when the identifier is 0 and updates otherwise.
 * Payment, receipt, carrier and driver are not read back from the screen on save; their lookup
 * methods write the found objects straight into _nota, so a choice must be looked up to be saved.
 * Each persistence or lookup call creates a new facade.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using GalraRex.Controle.Interfaces.CIH.Papel;
using GalraRex.Controle.Interfaces.CIH.Tesouraria;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tesouraria;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using System.Windows.Forms;

namespace GalraRex.Controle.Controladores.Movimentacao
{
    public class ControladorCadastroNotaFiscal : IControladorCadastroNotaFiscal
    {
        /// <summary>
        /// The screen this controller reads and writes. It is cast from ITela in the constructor,
        /// so a screen that does not implement ICadastroNotaFiscal fails there with
        /// InvalidCastException.
        /// </summary>
        private readonly ICadastroNotaFiscal _tela;
        /// <summary>
        /// The note being edited. Lookups, Limpar and search dialogs replace it whole, and the
        /// screen updates it field by field before a save or a delete.
        /// </summary>
        private INotaFiscal _nota;

        public ControladorCadastroNotaFiscal(ITela tela)
        {
            _tela = (ICadastroNotaFiscal)tela;
            _nota = CriadorNotaFiscal.Crie();
        }

        public void PesquisaNotaFiscal()
        {
            // long.Parse throws FormatException when the screen identifier is empty or not a
            // number, so every caller, Recarregar included, needs a numeric identifier on screen.
            long identificadorNotaFiscalPesquisa = long.Parse(_tela.Identificador);
            IFachadaNotaFiscal fachada = CriadorFachadaNotaFiscal.Crie();
            INotaFiscal notaFiscalPesquisa = fachada.ObtenhaNotaFiscal(identificadorNotaFiscalPesquisa);
            // When no note is found, _nota and the screen are left as they were.
            if (notaFiscalPesquisa == null)
            {
                MessageBox.Show(null, "Nota fiscal não encontrada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            PreenchaNotaFiscalComResultadosPesquisa(notaFiscalPesquisa);
            PreenchaTelaComDadosNotaFiscal();
        }

        /// <summary>
        /// Shows the search dialog and, if it returns a note, loads it the same way as the
        /// identifier lookup; the bool tells the caller whether anything was loaded.
        /// </summary>
        public bool PesquisaNotaFiscal(IPesquisaNotaFiscal telaPesquisa)
        {
            telaPesquisa.Apresentar();
            INotaFiscal notaFiscalPesquisa = telaPesquisa.ObtemResultado();
            if (notaFiscalPesquisa != null)
            {
                PreenchaNotaFiscalComResultadosPesquisa(notaFiscalPesquisa);
                PreenchaTelaComDadosNotaFiscal();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes the found note as the current one and fills its null payment, receipt, driver,
        /// carrier and text fields with blank objects or empty strings. This lets
        /// PreenchaTelaComDadosNotaFiscal read Codigo, Nome and Descricao without null checks,
        /// though Frete itself must be non-null.
        /// </summary>
        private void PreenchaNotaFiscalComResultadosPesquisa(INotaFiscal resultado)
        {
            _nota = resultado;
            _nota.FormaPagamento = resultado.FormaPagamento ?? CriadorConceitosFormaPagamento.CrieFormaPagamento();
            _nota.FormaRecebimento = resultado.FormaRecebimento ?? CriadorConceitosFormaPagamento.CrieFormaPagamento();
            _nota.Frete.Motorista = resultado.Frete.Motorista ?? CriadorFuncionario.Crie();
            _nota.Frete.PlacaVeiculo = resultado.Frete.PlacaVeiculo ?? string.Empty;
            _nota.Frete.Redespacho = resultado.Frete.Redespacho ?? string.Empty;
            _nota.Frete.Transportadora = resultado.Frete.Transportadora ?? CriadorTransportadora.Crie();
            _nota.Frete.UnidadeFederalVeiculo = resultado.Frete.UnidadeFederalVeiculo ?? string.Empty;
        }

        /// <summary>
        /// Pulls the screen into _nota first so the identifier test sees the screen's value; after
        /// PrepararCopia, for example, the identifier is 0 and the note is inserted as new instead
        /// of updating its source.
        /// </summary>
        public bool SalvarNotaFiscal()
        {
            PreenchaNotaFiscalComDadosTela();
            if (_nota.Identificador == 0)
            {
                return SalvarNovaNotaFiscal();
            }
            return AlterarNotaFiscal();
        }

        public bool ExcluirNotaFiscal()
        {
            // Deletion needs a Yes answer; No returns false without touching _nota.
            DialogResult dr = MessageBox.Show(null, "Deseja realmente excluir esta nota fiscal?","Alerta", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if(dr == DialogResult.Yes)
            {
                IFachadaNotaFiscal fachada = CriadorFachadaNotaFiscal.Crie();
                // Refreshes _nota from the screen so the facade receives the identifier and fields
                // currently shown.
                PreenchaNotaFiscalComDadosTela();
                return fachada.ExcluirNotaFiscal(_nota);
            }
            return false;
        }

        /// <summary>
        /// Resets to a blank note with a fresh Frete before clearing the fields, so the freight
        /// assignments in PreenchaNotaFiscalComDadosTela have an object to write to.
        /// </summary>
        public void Limpar()
        {
            _nota = CriadorNotaFiscal.Crie();
            _nota.Frete = CriadorFrete.Crie();
            _tela.LimparCampos();
        }

        public void SomenteLeitura()
        {
            _tela.TravarEdicaoCampos();
        }

        /// <summary>
        /// Unlocks all fields, then locks some again for a saved note according to how it was
        /// billed. Billed on a purchase order locks the issue date and payment form; billed on a
        /// sales order locks the issue date and receipt form. For example, a note billed only as a
        /// sale has its date and receipt locked while payment stays editable.
        /// </summary>
        public void Edicao()
        {
            _tela.LiberarEdicaoCampos();
            // An unsaved note (identifier 0) skips the facade checks and keeps every field
            // editable.
            if(_nota.Identificador > 0)
            {
                IFachadaNotaFiscal fachada = CriadorFachadaNotaFiscal.Crie();
                bool foiFaturadaCompra = fachada.VerifiqueSeNotaFoiFaturadaParaTipoDePedido(_nota.Identificador, GalraRex.PrototipoCriador.Uteis.Enumeradores.ETipoPedido.Compra);
                bool foiFaturadaVenda = fachada.VerifiqueSeNotaFoiFaturadaParaTipoDePedido(_nota.Identificador, GalraRex.PrototipoCriador.Uteis.Enumeradores.ETipoPedido.Venda);

                if (foiFaturadaCompra || foiFaturadaVenda)
                    _tela.HabilitarEdicaoDataEmissao(false);

                if (foiFaturadaCompra)
                    _tela.HabilitarEdicaoFormaPagamento(false);

                if (foiFaturadaVenda)
                    _tela.HabilitarEdicaoFormaRecebimento(false);
            }
            
        }

        /// <summary>
        /// Reloads from storage using the identifier on screen, so it has the same
        /// numeric-identifier requirement as PesquisaNotaFiscal().
        /// </summary>
        public void Recarregar()
        {
            PesquisaNotaFiscal();
        }

        /// <summary>
        /// Clears both identifiers so the next SalvarNotaFiscal inserts a copy.
        /// PreenchaNotaFiscalComDadosTela leaves Identificador at 0, because it only overwrites it
        /// when the screen field is non-empty.
        /// </summary>
        public void PrepararCopia()
        {
            _tela.Identificador = string.Empty;
            _nota.Identificador = 0;
        }

        private bool SalvarNovaNotaFiscal()
        {
            IFachadaNotaFiscal fachada = CriadorFachadaNotaFiscal.Crie();
            // A returned identifier above 0 marks success; it is written back to the screen so the
            // next save takes the update path.
            long identificador = fachada.SalvarNotaFiscal(_nota);

            if (identificador > 0)
            {
                _tela.Identificador = identificador.ToString();
                return true;
            }
            return false;
        }
        private bool AlterarNotaFiscal()
        {
            IFachadaNotaFiscal fachada = CriadorFachadaNotaFiscal.Crie();
            return fachada.AlterarNotaFiscal(_nota);
        }
        /// <summary>
        /// Copies the editable screen fields into _nota. Identificador is kept when the screen
        /// field is empty, while an empty Numero becomes 0, which PreenchaTelaComDadosNotaFiscal
        /// shows back as an empty field.
        /// </summary>
        private void PreenchaNotaFiscalComDadosTela()
        {
            if (!string.IsNullOrEmpty(_tela.Identificador))
            {
                _nota.Identificador = long.Parse(_tela.Identificador);
            }
            if(!string.IsNullOrEmpty(_tela.Numero))
            {
                _nota.Numero = long.Parse(_tela.Numero);
            }
            else
            {
                _nota.Numero = 0;
            }
            
            _nota.DataEmissao = _tela.DataEmissao;
            _nota.Frete.DataDespacho = _tela.DataDespacho;

            _nota.Frete.PlacaVeiculo = _tela.Placa;
            _nota.Frete.UnidadeFederalVeiculo = _tela.UF;
            _nota.Frete.Redespacho = _tela.Redespacho;
            _nota.Frete.Valor = _tela.Valor;
            _nota.Frete.PorContaDoEmitente = _tela.FretePorContaDoEmitente;
        }

        private void PreenchaTelaComDadosNotaFiscal()
        {
            _tela.Identificador = _nota.Identificador.ToString();
            // A zero Numero or Codigo is shown as an empty field; for example, Numero 0 gives ""
            // and Numero 1520 gives "1520".
            _tela.Numero = _nota.Numero != 0 ? _nota.Numero.ToString() : string.Empty;
            _tela.DataEmissao = _nota.DataEmissao;

            _tela.DataDespacho = _nota.Frete.DataDespacho;
            _tela.CodigoFormaPagamento = _nota.FormaPagamento.Codigo != 0 ? _nota.FormaPagamento.Codigo.ToString() : string.Empty;
            _tela.DescricaoFormaPagamento = _nota.FormaPagamento.Descricao;
            _tela.CodigoFormaRecebimento = _nota.FormaRecebimento.Codigo != 0 ? _nota.FormaRecebimento.Codigo.ToString() : string.Empty;
            _tela.DescricaoFormaRecebimento = _nota.FormaRecebimento.Descricao;
            _tela.CodigoTransportadora = _nota.Frete.Transportadora.Codigo != 0 ? _nota.Frete.Transportadora.Codigo.ToString() : string.Empty;
            _tela.NomeTransportadora = _nota.Frete.Transportadora.Nome;
            _tela.CodigoMotorista = _nota.Frete.Motorista.Codigo != 0 ? _nota.Frete.Motorista.Codigo.ToString() : string.Empty;
            _tela.NomeMotorista = _nota.Frete.Motorista.Nome;
            _tela.Placa = _nota.Frete.PlacaVeiculo;
            _tela.UF = _nota.Frete.UnidadeFederalVeiculo;
            _tela.Redespacho = _nota.Frete.Redespacho;
            _tela.Valor = _nota.Frete.Valor;
            _tela.FretePorContaDoEmitente = _nota.Frete.PorContaDoEmitente;
        }       

        /// <summary>
        /// Looks up the typed payment code. Unparsable text (such as "abc" or an empty field) or an
        /// unknown code clears the description and resets _nota's payment to a blank object,
        /// leaving the typed code as it is. On a hit the code is rewritten from the found object,
        /// so "007" becomes "7".
        /// </summary>
        public void PesquisarFormaPagamento()
        {
            long codigoFormaPagamento;
            if (long.TryParse(_tela.CodigoFormaPagamento, out codigoFormaPagamento))
            {
                IFachadaFormaPagamento fachada = CriadorFachadaFormaPagamento.Crie();
                IFormaPagamento formaPagamentoPesquisa = fachada.ObtenhaFormaPagamento(codigoFormaPagamento);
                if (formaPagamentoPesquisa != null)
                {
                    _nota.FormaPagamento = formaPagamentoPesquisa;
                    _tela.CodigoFormaPagamento = _nota.FormaPagamento.Codigo.ToString();
                    _tela.DescricaoFormaPagamento = _nota.FormaPagamento.Descricao;
                }
                else
                {
                    LimpaFormaPagamento();
                }
            }
            else
            {
                LimpaFormaPagamento();
            }
        }

        /// <summary>
        /// Dialog variant: when the dialog returns no result, _nota and the screen stay unchanged,
        /// unlike the code lookup, which clears them.
        /// </summary>
        public void PesquisarFormaPagamento(IPesquisaFormaPagamento tela)
        {
            tela.Apresentar();
            IFormaPagamento formaPagamentoPesquisa = tela.ObtemResultado();
            if (formaPagamentoPesquisa != null)
            {
                _nota.FormaPagamento = formaPagamentoPesquisa;
                _tela.CodigoFormaPagamento = _nota.FormaPagamento.Codigo.ToString();
                _tela.DescricaoFormaPagamento = _nota.FormaPagamento.Descricao;
            }
        }

        private void LimpaFormaPagamento()
        {
            _tela.DescricaoFormaPagamento = string.Empty;
            _nota.FormaPagamento = CriadorConceitosFormaPagamento.CrieFormaPagamento();
        }

        /// <summary>
        /// Same flow as PesquisarFormaPagamento, but the result goes into FormaRecebimento. Receipt
        /// forms are looked up through the payment-form facade, and blanks come from the same
        /// payment-form creator.
        /// </summary>
        public void PesquisarFormaRecebimento()
        {
            long codigoFormaPagamento;
            if (long.TryParse(_tela.CodigoFormaRecebimento, out codigoFormaPagamento))
            {
                IFachadaFormaPagamento fachada = CriadorFachadaFormaPagamento.Crie();
                IFormaPagamento formaRecebimentoPesquisa = fachada.ObtenhaFormaPagamento(codigoFormaPagamento);
                if (formaRecebimentoPesquisa != null)
                {
                    _nota.FormaRecebimento = formaRecebimentoPesquisa;
                    _tela.CodigoFormaRecebimento = _nota.FormaRecebimento.Codigo.ToString();
                    _tela.DescricaoFormaRecebimento = _nota.FormaRecebimento.Descricao;
                }
                else
                {
                    LimpaFormaRecebimento();
                }
            }
            else
            {
                LimpaFormaRecebimento();
            }
        }

        private void LimpaFormaRecebimento()
        {
            _tela.DescricaoFormaRecebimento = string.Empty;
            _nota.FormaRecebimento = CriadorConceitosFormaPagamento.CrieFormaPagamento();
        }

        public void PesquisarFormaRecebimento(IPesquisaFormaPagamento tela)
        {
            tela.Apresentar();
            IFormaPagamento formaRecebimentoPesquisa = tela.ObtemResultado();
            if (formaRecebimentoPesquisa != null)
            {
                _nota.FormaRecebimento = formaRecebimentoPesquisa;
                _tela.CodigoFormaRecebimento = _nota.FormaRecebimento.Codigo.ToString();
                _tela.DescricaoFormaRecebimento = _nota.FormaRecebimento.Descricao;
            }
        }

        /// <summary>
        /// Same code-lookup pattern for the carrier, written into _nota.Frete, so Frete must be
        /// non-null. On failure the name is cleared and a blank carrier is set.
        /// </summary>
        public void PesquisarTransportadora()
        {
            long codigoTransportadora;
            if (long.TryParse(_tela.CodigoTransportadora, out codigoTransportadora))
            {
                IFachadaTransportadora fachada = CriadorFachadaTransportadora.Crie();
                ITransportadora transportadoraPesquisa = fachada.ObtenhaTransportadora(codigoTransportadora);
                if (transportadoraPesquisa != null)
                {
                    _nota.Frete.Transportadora = transportadoraPesquisa;
                    _tela.CodigoTransportadora = _nota.Frete.Transportadora.Codigo.ToString();
                    _tela.NomeTransportadora = _nota.Frete.Transportadora.Nome;
                }
                else
                {
                    LimpaTransportadora();
                }
            }
            else
            {
                LimpaTransportadora();
            }
        }

        private void LimpaTransportadora()
        {
            _tela.NomeTransportadora = string.Empty;
            _nota.Frete.Transportadora = CriadorTransportadora.Crie();
        }

        public void PesquisarTransportadora(IPesquisaTransportadora tela)
        {
            tela.Apresentar();
            ITransportadora transportadoraPesquisa = tela.ObtemResultado();
            if (transportadoraPesquisa != null)
            {
                _nota.Frete.Transportadora = transportadoraPesquisa;
                _tela.CodigoTransportadora = _nota.Frete.Transportadora.Codigo.ToString();
                _tela.NomeTransportadora = _nota.Frete.Transportadora.Nome;
            }
        }

        /// <summary>
        /// Drivers are looked up as funcionarios by code, and the employee found becomes the
        /// freight's driver. A miss sets a blank employee and clears the name.
        /// </summary>
        public void PesquisarMotorista()
        {
            long codigoMotorista;
            if (long.TryParse(_tela.CodigoMotorista, out codigoMotorista))
            {
                IFachadaFuncionario fachada = CriadorFachadaFuncionario.Crie();
                IFuncionario motoristaPesquisa = fachada.ObtenhaFuncionario(codigoMotorista);
                if (motoristaPesquisa != null)
                {
                    _nota.Frete.Motorista = motoristaPesquisa;
                    _tela.CodigoMotorista = _nota.Frete.Motorista.Codigo.ToString();
                    _tela.NomeMotorista = _nota.Frete.Motorista.Nome;
                }
                else
                {
                    LimpaMotorista();
                }
            }
            else
            {
                LimpaMotorista();
            }
        }

        private void LimpaMotorista()
        {
            _tela.NomeMotorista = string.Empty;
            _nota.Frete.Motorista = CriadorFuncionario.Crie();
        }

        /// <summary>
        /// Dialog variant for the driver; when there is no result, the current driver is left
        /// untouched.
        /// </summary>
        public void PesquisarMotorista(IPesquisaFuncionario tela)
        {
            tela.Apresentar();
            IFuncionario motoristaPesquisa = tela.ObtemResultado();
            if (motoristaPesquisa != null)
            {
                _nota.Frete.Motorista = motoristaPesquisa;
                _tela.CodigoMotorista = _nota.Frete.Motorista.Codigo.ToString();
                _tela.NomeMotorista = _nota.Frete.Motorista.Nome;
            }
        }
    }
}
