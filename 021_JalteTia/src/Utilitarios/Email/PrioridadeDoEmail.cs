/*
 * A fixed set of e-mail priorities, each pairing a numeric code with a description. The private
 * constructor limits instances to the three static fields.
 */
using System;


namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public class PrioridadeDoEmail
    {
        /// <summary>
        /// Codes: NORMAL 0, BAIXA 1, ALTA 2. Callers compare priorities through Equals, not by the
        /// order of the codes.
        /// </summary>
        public static PrioridadeDoEmail NORMAL = new PrioridadeDoEmail(0, "Prioridade Normal");
        public static PrioridadeDoEmail ALTA = new PrioridadeDoEmail(2, "Prioridade Alta");
        public static PrioridadeDoEmail BAIXA = new PrioridadeDoEmail(1, "Prioridade Baixa");

        private short _prioridade;
        private string _descricao;

        private PrioridadeDoEmail(short prior, string desc)
        {
            _descricao = desc;
            _prioridade = prior;
        }

        public short Prioridade
        {
            get { return _prioridade; }
        }

        /// <summary>
        /// Two priorities are equal only when both the code and the description match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is PrioridadeDoEmail))
            {
                return false;
            }
            else
                return ((PrioridadeDoEmail)obj)._prioridade.Equals(_prioridade) && ((PrioridadeDoEmail)obj)._descricao.Equals(_descricao);
        }

        public string ToString()
        {
            return _descricao;
        }
    }
}
