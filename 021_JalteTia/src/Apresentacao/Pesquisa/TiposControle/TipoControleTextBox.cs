/*
 * Search control type that builds a text edit of the configured width and maximum length. The
 * defaults hook, run by the base constructor, sets no mask, a 255-character limit and upper case.
 */
using System;

using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Base;

namespace JalteTia.Apresentacao.Pesquisa.TiposControle
{
    [Serializable()]
    public class TipoControleTextBox : TipoControleAbstrato
    {
        private ENMMascaras _tipoMascara;
        private int _tamanhoMaximo;
        private ENMLiteralCase _TextCase;
        private string _mascara;
        /// <summary>
        /// The initial 100 is replaced by the argument of the only constructor.
        /// </summary>
        private int _tamanhoApresentacao = 100;

        public TipoControleTextBox(int tamanhoApresentacao)
        {
            this._tamanhoApresentacao = tamanhoApresentacao;
        }

        public String Mascara
        {
            get { return _mascara; }
            set { _mascara = value; }
        }

        public ENMMascaras TipoMascara
        {
            get { return _tipoMascara; }
            set { _tipoMascara = value; }
        }

        public ENMLiteralCase TextCase
        {
            get { return _TextCase; }
            set { _TextCase = value; }
        }

        public int TamanhoMaximo
        {
            get { return _tamanhoMaximo; }
            set { _tamanhoMaximo = value; }
        }

        public override ISBControle ObtenhaComponente()
        {
            SbTextEdit objRtn = new SbTextEdit();
            // Keeps the new control's default height and changes only its width.
            objRtn.Size = new System.Drawing.Size(TamanhoApresentacao, objRtn.Size.Height);
            // 255 unless TamanhoMaximo was assigned after construction.
            objRtn.MaxLength = this.TamanhoMaximo;
            return objRtn;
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

        /// <summary>
        /// Runs from the base constructor before this class's constructor body, so these values
        /// stand unless they are set later.
        /// </summary>
        protected override void CrieCaracteristicaPadrao()
        {
            this.TipoMascara = ENMMascaras.NENHUMA;
            this.TamanhoMaximo = 255;
            this.TextCase = ENMLiteralCase.UpperCase;
        }
    }
}
