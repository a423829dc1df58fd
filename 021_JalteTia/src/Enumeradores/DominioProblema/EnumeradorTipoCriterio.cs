/*
 * Enumerates the comparison kinds for criteria queries, with ids 1 to 9. The integer constants let
 * code compare or switch on an id as a compile-time value. Each property wraps the matching
 * constant in a new instance with a description.
 */
namespace JalteTia.Enumeradores.DominioProblema
{
    public class EnumeradorTipoCriterio : EnumeradorAbstrato<EnumeradorTipoCriterio>
    {
        //Enumerador usado para especificar o tipo de comparação de um objeto para a consulta com critérios
        public EnumeradorTipoCriterio(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EnumeradorTipoCriterio(object id) : base(id)
        {
        }

        /// <summary>
        /// Being const, these can serve as case labels. Keep them unique, because each property
        /// takes its id from one of them.
        /// </summary>
        public const int IGUAL =1;
        public const int MAIOR =2;
        public const int MAIOR_IGUAL =3;
        public const int MENOR = 4;
        public const int MENOR_IGUAL =5;
        public const int DIFERENTE =6;
        public const int ENTRE =7;
        public const int CONTIDO =8;
        public const int COMECA_COM =9;

        public static EnumeradorTipoCriterio Igual
        {
            get { return new EnumeradorTipoCriterio(IGUAL,"Igual"); }
        }

        public static EnumeradorTipoCriterio Maior
        {
            get { return new EnumeradorTipoCriterio(MAIOR,"Maior"); }
        }
        public static EnumeradorTipoCriterio MaiorIgual
        {
            get { return new EnumeradorTipoCriterio(MAIOR_IGUAL,"Maior Igual"); }
        }

        public static EnumeradorTipoCriterio Menor
        {
            get { return new EnumeradorTipoCriterio(MENOR,"Menor"); }
        }
        
        public static EnumeradorTipoCriterio MenorIgual
        {
            get { return new EnumeradorTipoCriterio(MENOR_IGUAL,"Menor Igual"); }
        }

        public static EnumeradorTipoCriterio Diferente
        {
            get { return new EnumeradorTipoCriterio(DIFERENTE,"Diferente"); }
        }

        public static EnumeradorTipoCriterio Entre
        {
            get { return new EnumeradorTipoCriterio(ENTRE,"Entre"); }
        }

        public static EnumeradorTipoCriterio Contido
        {
            get { return new EnumeradorTipoCriterio(CONTIDO,"Contido"); }
        }

        public static EnumeradorTipoCriterio ComecaCom
        {
            get { return new EnumeradorTipoCriterio(COMECA_COM,"ComecaCom"); }
        }
    }
}
