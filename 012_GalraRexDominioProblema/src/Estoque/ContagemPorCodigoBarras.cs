/*
 * Holds one barcode count within a stock count: the quantity counted, the barcode read, and links
 * to the count and to the balance item it belongs to. A new object gets its barcode object from
 * CriadorConceitosLogistica, and identity rests only on Identificador, so GetHashCode and Equals
 * agree.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Uteis.Utilitários;

namespace GalraRex.DominioProblema.Estoque
{
    [Serializable()]
    public class ContagemPorCodigoBarras : IContagemPorCodigoBarras
    {
        #region Atributos
        private decimal _quantidadeContada;
        private IContagemBalanco _contagemBalanco;
        private ICodigoBarras _codigoBarras;
        private long _identificador;
        private IItemBalanco _itembalanco;
        #endregion

        #region Construtor
        public ContagemPorCodigoBarras()
        {
            // The barcode object is created here so the property does not start out null; a caller
            // can still replace it through the setter.
            CodigoBarras = CriadorConceitosLogistica.CrieCodigoBarras();
        }

        #endregion

        #region Propriedades Get; Set;
        //Descrição: Quantidade contada
        public decimal QuantidadeContada
        {
            get { return _quantidadeContada; }
            set { _quantidadeContada = value; }
        }

        //Descrição: Contagem de Estoque
        public IContagemBalanco ContagemBalanco
        {
            get { return _contagemBalanco; }
            set { _contagemBalanco = value; }
        }
        //Descrição: Código de barras
        public ICodigoBarras CodigoBarras
        {
            get { return _codigoBarras; }
            set { _codigoBarras = value; }
        }
        //Descrição: Identificador do item
        public long Identificador
        {
            get { return _identificador; }
            set { _identificador = value; }
        }
        public IItemBalanco Itembalanco
        {
            get { return _itembalanco; }
            set { _itembalanco = value; }
        }
        #endregion
        public override int GetHashCode()
        {
            return Identificador.GetHashCode();
        }
        /// <summary>
        /// Matches an object that is a ContagemPorCodigoBarras or a subclass and has the same
        /// Identificador; quantity, barcode and links are ignored, so two counts with Identificador
        /// 5 are equal even with different quantities.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ContagemPorCodigoBarras && (obj as ContagemPorCodigoBarras).Identificador.Equals(Identificador);
        }
    }
}
