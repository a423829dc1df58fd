using System.Collections.Generic;

namespace JalteTia.DominioProblema
{
    /// <summary>
    /// Modela o retorno usado pelos processos de aplicação, com uma lista de objetos, um status, e uma mensagem caso necessário.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class RetornoConsulta<T>
    {
        public RetornoConsulta(List<T> registros)
        {
            Registros = registros;
            this.Retorno = new Retorno(true);
        }

        public RetornoConsulta(string mensagem)
        {
            this.Retorno = new Retorno(false, mensagem);
        }

        public List<T> Registros
        {
            get;
            set;
        }

        public Retorno Retorno
        {
            get;set;
        }
    }
}
