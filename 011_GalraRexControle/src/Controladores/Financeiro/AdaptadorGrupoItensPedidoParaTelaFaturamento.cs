/*
 * Adapts one order item group for the invoicing screen and tells subscribed observers when its
 * selection or invoice dates change. The constructor wraps each item of the group once and keeps
 * the wrappers in its own list. Setting Selecionado pushes the flag down to every wrapper before
 * it notifies observers. Invoice fields read through the group's NotaFiscal and fall back to empty
 * values when there is no invoice.
 */
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis;
using System;
using System.Collections.Generic;

namespace GalraRex.Controle.Controladores.Financeiro
{
    public class AdaptadorGrupoItensPedidoParaTelaFaturamento : IGrupoItensPedidoNaTelaFaturamento, IAssunto
    {
        /// <summary>
        /// The wrapped group. Code, name, pair total and invoice data are all read live from it, so
        /// they are never cached here.
        /// </summary>
        private readonly IGrupoItensPedido _grupoItens;
        private Boolean _selecionado;
        /// <summary>
        /// This list is filled only in the constructor, so items added to the group afterwards do
        /// not appear here.
        /// </summary>
        private IList<IRepresentacaoItemPedidoNaTelaFaturamento> _itens;
        private IList<IObservador> _observadores;
        public AdaptadorGrupoItensPedidoParaTelaFaturamento(IGrupoItensPedido grupo)
        {
            _observadores = new List<IObservador>();

            _grupoItens = grupo;
            _itens = new List<IRepresentacaoItemPedidoNaTelaFaturamento>();
            foreach (var item in _grupoItens.Itens)
            {
                var representacaoItemPedido = CriadorControladorTelaFaturamentoPedido.CrieAdaptadorItemPedido(item);
                _itens.Add(representacaoItemPedido);
            }
        }

        #region IGrupoItensPedidoNaTelaFaturamento
        public Boolean Selecionado
        {
            get
            {
                return _selecionado;
            }
            // This setter notifies observers on every assignment, even when the value is
            // unchanged. The date setters below notify only when the value changes.
            set
            {
                _selecionado = value;
                foreach (var item in _itens)
                {
                    item.SelecionadoParaFaturamento = _selecionado;
                }
                Notificar();
            }
        }

        public Int64 Codigo
        {
            get
            {
                return _grupoItens.CodigoCriterioFormacao;
            }
        }

        public String Nome
        {
            get
            {
                return _grupoItens.NomeCriterioFormacao;
            }
        }
        public Decimal NumeroPares
        {
            get
            {
                return _grupoItens.TotalPares();
            }
        }

        public String IdNotaFiscal
        {
            get
            {
                if (_grupoItens.NotaFiscal == null)
                {
                    return String.Empty;
                }
                else
                    return _grupoItens.NotaFiscal.Identificador.ToString();   
            }
            // Assignments are ignored, so the identifier always comes from the group's invoice.
            set
            {
                //Não faz nada
            }
        }

        public String NumeroNotaFiscal
        {
            get
            {
                // Both a missing invoice and an invoice numbered 0 give an empty string, so the
                // screen shows a blank cell rather than "0".
                if (_grupoItens.NotaFiscal == null)
                    return String.Empty;
                else if (_grupoItens.NotaFiscal.Numero == 0)
                    return String.Empty;

                return _grupoItens.NotaFiscal.Numero.ToString();
            }
        }

        public DateTime DataEmissao
        {
            get
            {
                if (_grupoItens.NotaFiscal == null)
                    return DateTime.MinValue;
                return _grupoItens.NotaFiscal.DataEmissao;
            }
            // With no invoice the assignment is discarded and the getter keeps returning
            // DateTime.MinValue.
            set
            {
                if (_grupoItens.NotaFiscal != null)
                {
                    if (!value.Equals(_grupoItens.NotaFiscal.DataEmissao))
                    {
                        _grupoItens.NotaFiscal.DataEmissao = value;
                        Notificar();
                    }
                }
            }
        }

        public DateTime DataDespacho
        {
            get
            {
                if (_grupoItens.NotaFiscal == null)
                    return DateTime.MinValue;
                return _grupoItens.NotaFiscal.Frete.DataDespacho;
            }
            set
            {
                if (_grupoItens.NotaFiscal != null)
                {
                    if (!value.Equals(_grupoItens.NotaFiscal.Frete.DataDespacho))
                    {
                        _grupoItens.NotaFiscal.Frete.DataDespacho = value;
                        Notificar();
                    }
                }
            }
        }
        public INotaFiscal Nota
        {
            get
            {
                return _grupoItens.NotaFiscal;
            }
        }
        public IGrupoItensPedido GrupoItens
        {
            get
            {
                return _grupoItens;
            }
        }
        /// <summary>
        /// This returns the internal list itself, so callers that add or remove entries change what
        /// this adapter holds.
        /// </summary>
        public IList<IRepresentacaoItemPedidoNaTelaFaturamento> Itens
        {
            get
            {
                return _itens;
            }
        }

  

        #endregion

        /// <summary>
        /// List.Add accepts duplicates, so an observer subscribed twice gets Atualizar twice for
        /// each change. CancelarInscricao removes only one of those entries.
        /// </summary>
        public void Inscrever(IObservador observador)
        {
            _observadores.Add(observador);
        }

        public void CancelarInscricao(IObservador observador)
        {
            _observadores.Remove(observador);
        }

        /// <summary>
        /// Observers must not subscribe or unsubscribe from inside Atualizar, because changing the
        /// list during the foreach makes its enumerator throw.
        /// </summary>
        public void Notificar()
        {
            foreach (var observador in _observadores)
                observador.Atualizar();
        }
    }
}
