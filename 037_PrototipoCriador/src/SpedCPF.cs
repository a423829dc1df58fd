/*
 * Wraps a SabreCPF built from the given text, and ToString returns its text only when
 * EhUmCPFValido passes, otherwise an empty string.
 */
using JalteTia . DominioProblema . Valorados ;
namespace SPED . PrototipoCriador . Uteis . Valorados
{
    public class SpedCPF
    {
        #region Variáveis Privadas

        private SabreCPF _scpf ;

        #endregion

        #region Construtores
        public SpedCPF ( string cpf ) { _scpf = new SabreCPF ( cpf ) ; }

        #endregion

        #region Métodos

        public override string ToString ( )
        {
            return _scpf . EhUmCPFValido ( ) ? _scpf . ToString ( ) : "" ;
        }

        #endregion

    }
}
