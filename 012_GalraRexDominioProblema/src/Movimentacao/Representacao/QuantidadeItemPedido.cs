/*
 * Holds a quantity of an order item in one size and acts as an observable subject. Observers join
 * through Inscrever, leave through CancelarInscricao, and Notificar calls Atualizar on each of
 * them. Setting Quantidade stores the value first and then notifies, so observers reading it
 * inside Atualizar see the new amount.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Movimentacao.Representacao
{
    [Serializable]
    public class QuantidadeItemPedido : IQuantidadeItemPedido, IAssunto
    {
        private IList<IObservador> _observadores;
        private ITamanho _tamanho;
        private decimal _quantidade;
        private IItemPedido _item;

        public QuantidadeItemPedido()
        {
            _observadores = new List<IObservador>();
        }

        public void Inscrever(IObservador observador)
        {
            // Duplicates are allowed, so an observer added twice is updated twice per change.
            _observadores.Add(observador);
        }

        public void CancelarInscricao(IObservador observador)
        {
            // List.Remove drops only the first match, so an observer added twice stays subscribed
            // once.
            _observadores.Remove(observador);
        }

        public void Notificar()
        {
            // Calls observers in subscription order. An observer must not subscribe or unsubscribe
            // during Atualizar, since changing the list mid-loop makes the foreach throw.
            foreach (IObservador observador in _observadores)
            {
                observador.Atualizar();
            }
        }

        public ITamanho Tamanho
        {
            get { return _tamanho; }
            set { _tamanho = value; }
        }

        public decimal Quantidade
        {
            get
            {
                return _quantidade;
            }
            set
            {
                _quantidade = value;
                // Notifies even when the value is unchanged; for example, setting 5 over 5 still
                // calls every observer.
                Notificar();
            }
        }

        public IItemPedido Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public override string ToString()
        {
            return "Item: " + Item + " - Quantidade: " + Quantidade + " - Tamanho: " + Tamanho;
        }
    }
}
