/*
 * Serializable clinic record with a Codigo, a Nome and one IPrescritor, where the Prescritor
 * property reads and writes the _medico field; no equality members are overridden, so instances
 * compare by reference.
 */
using System; 
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class Clinica : IClinica
    {
        public Clinica()
        {
        }

        #region Atributos

        long _codigo;
        string _nome;
        IPrescritor _medico;

        #endregion

        #region Propriedades

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public IPrescritor Prescritor
        {
            get { return _medico; }
            set { _medico = value; }
        }

        #endregion
    }
}
