/*
 * Two-state enumerator for NFSe sending status on EnumeradorAbstrato. Its int ids start at 0 for
 * Pendente, unlike the 1-based enumerators here, and each read returns a new instance.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class EStatusEnvioNfse : EnumeradorAbstrato<EStatusEnvioNfse>
    {
        protected EStatusEnvioNfse(object Id, string Descricao)
            : base(Id, Descricao)
        {
        }

        protected EStatusEnvioNfse(object Id)
            : base(Id)
        {
        }

        public static EStatusEnvioNfse Pendente
        {
            get { return new EStatusEnvioNfse(0, "Pendente"); }
        }

        public static EStatusEnvioNfse EnviadoComSucesso
        {
            get { return new EStatusEnvioNfse(1, "Enviado com sucesso"); }
        }
    }
}
