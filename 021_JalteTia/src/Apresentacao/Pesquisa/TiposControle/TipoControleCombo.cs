/*
 * Search control type that builds a combo box whose items come from a delegate, with an empty
 * choice always inserted first.
 */
using System;
using System.Collections;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;

namespace JalteTia.Apresentacao.Pesquisa.TiposControle
{
    [Serializable()]
    public class TipoControleCombo : TipoControleAbstrato
    {
        /// <summary>
        /// Supplies the item list. It is called each time a component is built, so every combo gets
        /// the list current at that moment.
        /// </summary>
        public delegate IList ObtenhaDataSource();

        private String _dataTextField;
        private String _dataValueField;
        private ObtenhaDataSource _ponteiroMetodo;
        /// <summary>
        /// Default width of 50, kept by the delegate overload because that overload does not set
        /// it.
        /// </summary>
        private int _tamanhoApresentacao = 50;

        /// <summary>
        /// This overload sets no data source delegate, so ObtenhaComponente offers only the empty
        /// choice.
        /// </summary>
        public TipoControleCombo(int tamanhoApresentacao)
        {
            this._tamanhoApresentacao = tamanhoApresentacao;
        }

        public override ISBControle ObtenhaComponente()
        {
            SbComboBox objRtn = new SbComboBox();
            objRtn.DisplayMember = this._dataTextField;
            objRtn.ValueMember = this._dataValueField;
            if (this._ponteiroMetodo != null)
                objRtn.Items.AddRange(new ArrayList(this._ponteiroMetodo()).ToArray());
            // Index 0 is always the blank entry, so three items from the delegate yield four
            // entries. Indices saved by the combo strategy therefore count this blank.
            objRtn.Items.Insert(0, "");
            return objRtn;
        }

        public TipoControleCombo(ObtenhaDataSource MetodoObtencaoDataSource, String dataValueField, String dataTextField)
        {
            this._ponteiroMetodo = MetodoObtencaoDataSource;
            this._dataValueField = dataValueField;
            this._dataTextField = dataTextField;
        }
        
        /// <summary>
        /// No defaults; each constructor sets what it needs.
        /// </summary>
        protected override void CrieCaracteristicaPadrao()
        {}

        internal String DataTextField
        {
            get { return _dataTextField; }
            set { _dataTextField = value; }
        }

        internal String DataValueField
        {
            get { return _dataValueField; }
            set { _dataValueField = value; }
        }

        public override int TamanhoApresentacao
        {
            get
            {
                return this._tamanhoApresentacao;
            }
            set
            {
                this._tamanhoApresentacao = value;
            }
        }
    }
}
