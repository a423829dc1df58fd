using JalteTia.DominioProblema;

namespace MivoZa.DominioProblema.RegistroOnline
{
    /// <summary>
    /// Answer of the signed online slip registration (JSON); cdErro "0" means registered.
    /// </summary>
    public class RetornoBoletoOnline
    {
        public string cdErro { get; set; }
        public string msgErro { get; set; }
        public Retorno Retorno { get; set; }

        public RetornoBoletoOnline()
        {
        }

        public RetornoBoletoOnline(Retorno retorno)
        {
            Retorno = retorno;
        }
    }
}
