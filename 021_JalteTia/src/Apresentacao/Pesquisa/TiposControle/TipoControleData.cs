using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;

namespace JalteTia.Apresentacao.Pesquisa.TiposControle
{
    /// <summary>
    /// Date filter control; display width defaults to 100.
    /// </summary>
    public class TipoControleData : TipoControleAbstrato
    {
        private int _tamanhoApresentacao = 100;

        /// <summary>
        /// Construtor da classe com o tamanho padrao
        /// <remarks>Para definição do tamanho minimo da caixa de texto apresentada</remarks>
        /// </summary>
        public TipoControleData()
        {}

        /// <summary>
        /// Construtor da classe que recebe por parametro o tamanho da caixa da data
        /// <remarks>Para definição do tamanho mínimo da caixa de texto apresentada</remarks>
        /// </summary>
        /// <param name="tamanho">Tamanho da caixa da data</param>
        public TipoControleData(int tamanho)
        {
            this._tamanhoApresentacao = tamanho;
        }


        public override ISBControle ObtenhaComponente()
        {
            SbDateEdit objrtn = new SbDateEdit();
            // Only the width is set; the control keeps its own height.
            objrtn.Size = new System.Drawing.Size(TamanhoApresentacao, objrtn.Size.Height);
            objrtn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            return objrtn;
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

        protected override void CrieCaracteristicaPadrao()
        {}
    
    }
}
