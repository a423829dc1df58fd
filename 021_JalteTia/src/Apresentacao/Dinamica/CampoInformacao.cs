/*
 * Holds the description of one field of a dynamically built screen as plain get/set properties,
 * with no validation or derived values. The dynamic controller reads Nome to find the matching
 * screen control and moves the field's text through Valor in both directions.
 */
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Enumeradores.DominioProblema;

namespace JalteTia.Apresentacao.Dinamica
{
    public class CampoInformacao
    {
        private int _ordem;
        private int _tamanho;
        private int _casasDecimais;
        private int _posicaoInicial;
        private int _posicaoFinal;
        private EnumeradorFormato _formato;
        private EnumeradorObrigatoriedade _obrigatorio;
        private string _descricao;
        /// <summary>
        /// Name passed to the screen's ObtenhaValorControle and AtribuaValorControle, so it is the
        /// key that ties this field to one control.
        /// </summary>
        private string _nome;
        /// <summary>
        /// Current field value as text. The controller fills it from the screen and pushes it back
        /// to the screen, and Limpar resets it to an empty string rather than null.
        /// </summary>
        private string _valor;

        public int PosicaoFinal
        {
            get { return _posicaoFinal; }
            set { _posicaoFinal = value; }
        }
        
        public int CasasDecimais
        {
            get { return _casasDecimais; }
            set { _casasDecimais = value; }
        }

        public EnumeradorObrigatoriedade Obrigatorio
        {
            get { return _obrigatorio; }
            set { _obrigatorio = value; }
        }

        public int PosicaoInicial
        {
            get { return _posicaoInicial; }
            set { _posicaoInicial = value; }
        }
        
        public int Tamanho
        {
            get { return _tamanho; }
            set { _tamanho = value; }
        }

        public EnumeradorFormato Formato
        {
            get { return _formato; }
            set { _formato = value; }
        }

        public int Ordem
        {
            get { return _ordem; }
            set { _ordem = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
    }
}
