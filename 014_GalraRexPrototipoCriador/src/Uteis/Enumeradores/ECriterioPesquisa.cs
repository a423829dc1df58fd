using JalteTia.Enumeradores;
using System;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Codes are int 1 to 6 in the order below. The notes show them quoted, but the stored value is
    /// the int, and each read returns a new instance.
    /// </summary>
    [Serializable]
    public class ECriterioPesquisa : EnumeradorAbstrato<ECriterioPesquisa>
    {
        /// <summary>
        /// Construtor de Escopos de DE Entidades
        /// </summary>
        /// <param name="codigo">ID</param>
        /// <param name="nome">Descriçaõ do Item - String</param>
        protected ECriterioPesquisa(object codigo, string nome) : base(codigo, nome) { }

        /// <summary>
        /// No Protegido do Metodo Construtor 
        /// </summary>
        /// <param name="codigo">ID</param>
        protected ECriterioPesquisa(object codigo) : base(codigo) { }

        /// <summary>
        /// Valor de ID = '1';
        /// </summary>
        public static ECriterioPesquisa Contem
        {
            get { return new ECriterioPesquisa(1, "Contém"); }
        }

        /// <summary>
        /// Valor de ID = '2';
        /// </summary>
        public static ECriterioPesquisa ComecaCom
        {
            get { return new ECriterioPesquisa(2, "Começa Com"); }
        }

        /// <summary>
        /// Valor de ID = '3';
        /// </summary>
        public static ECriterioPesquisa MaiorQue
        {
            get { return new ECriterioPesquisa(3, "Maior que"); }

        }

        /// <summary>
        /// Valor de ID = '4';
        /// </summary>
        public static ECriterioPesquisa MenorQue
        {
            get { return new ECriterioPesquisa(4, "Menor Que"); }

        }

        /// <summary>
        /// Valor de ID = '5';
        /// </summary>
        public static ECriterioPesquisa IgualA
        {
            get { return new ECriterioPesquisa(5, "Igual a"); }

        }


        /// <summary>
        /// Valor de ID = '6';
        /// </summary>
        public static ECriterioPesquisa Diferente
        {
            get { return new ECriterioPesquisa(6, "Diferente"); }

        }

    }
}
