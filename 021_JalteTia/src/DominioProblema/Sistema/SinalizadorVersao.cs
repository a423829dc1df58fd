/*
 * Parses a four-part dotted version string into integer fields and compares versions by packing
 * the fields into one long. Ordering uses that packed number, while Equals, GetHashCode and
 * ToString work field by field. Only Equals is overridden, so == and != on this class still
 * compare references.
 */
using System;

namespace JalteTia.DominioProblema.Sistema
{
    [Serializable]
    public class SinalizadorVersao
    {
        private int _ano;
        private int _versao;
        private int _atualizacao;
        private int _correcao;

        public int Ano
        {
            get { return _ano; }
            set { _ano = value; }
        }

        public int Versao
        {
            get { return _versao; }
            set { _versao = value; }
        }

        public int Atualizacao
        {
            get { return _atualizacao; }
            set { _atualizacao = value; }
        }

        public int Correcao
        {
            get { return _correcao; }
            set { _correcao = value; }
        }

        /// <summary>
        /// A null string leaves all four parts at 0. Fewer than four parts throws
        /// IndexOutOfRangeException, and a non-numeric part throws FormatException. Parts after the
        /// fourth are ignored.
        /// </summary>
        public SinalizadorVersao(string versao)
        {
            if (versao != null)
            {
                string[] valores = versao.Split('.');

                Ano = int.Parse(valores[0]);
                Versao = int.Parse(valores[1]);
                Atualizacao = int.Parse(valores[2]);
                Correcao = int.Parse(valores[3]);
            }
            
        }

        /// <summary>
        /// For example, 2019.1.2.3 becomes 2019000000000 + 1000000 + 20000 + 300 = 2019001020300.
        /// Parts stay apart only while Versao &lt; 1000, Atualizacao &lt; 100 and Correcao &lt;
        /// 100.
        /// </summary>
        private long toLong()
        {
            long valorTotal = this._ano * 1000000000L;
            valorTotal += this._versao * 1000000L;
            valorTotal += this._atualizacao * 10000L;
            valorTotal += this._correcao * 100L;
            return valorTotal;
        }

        public static bool operator >=(SinalizadorVersao versao1, SinalizadorVersao versao2)
        {
            return (versao1.toLong() >= versao2.toLong());
        }

        public static bool operator >(SinalizadorVersao versao1, SinalizadorVersao versao2)
        {
            return (versao1.toLong() > versao2.toLong());
        }

        public static bool operator <=(SinalizadorVersao versao1, SinalizadorVersao versao2)
        {
            return (versao1.toLong() <= versao2.toLong());
        }

        public static bool operator <(SinalizadorVersao versao1, SinalizadorVersao versao2)
        {
            return (versao1.toLong() < versao2.toLong());
        }

        public override int GetHashCode()
        {
            return this.Ano.GetHashCode() + this.Versao.GetHashCode() + this.Atualizacao.GetHashCode() +
                   this.Correcao.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if(obj is SinalizadorVersao)
            {
                SinalizadorVersao versao = (obj as SinalizadorVersao);
                return versao.Ano == this.Ano && versao.Versao == this.Versao && 
                    versao.Atualizacao == this.Atualizacao && versao.Correcao == this.Correcao;

            }
            return false;
        }

        /// <summary>
        /// The output splits back into the same four numbers through the string constructor.
        /// </summary>
        public override string ToString()
        {
            return this.Ano.ToString() + "." + this.Versao.ToString() + "." + this.Atualizacao.ToString() + "." + this.Correcao.ToString();
        }
    }
}
