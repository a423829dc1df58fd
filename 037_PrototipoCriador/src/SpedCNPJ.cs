/*
 * Wraps a SabreCNPJ built from the given text, and ToString prints it only when EhUmCNPJValido
 * passes, otherwise an empty string.
 */
using JalteTia . DominioProblema . Valorados ;
namespace SPED . PrototipoCriador . Uteis . Valorados
{
    public class SpedCNPJ
    {
        #region Variáveis Privadas

        private SabreCNPJ _scnpj ;

        #endregion

        #region Construtores
        public SpedCNPJ ( string cnpj ) { _scnpj = new SabreCNPJ ( cnpj ) ; }

        #endregion

        #region Métodos

        public override string ToString ( ) {return _scnpj.EhUmCNPJValido() ? _scnpj . ToString ( ) : "" ;}

        #endregion
    }
}
