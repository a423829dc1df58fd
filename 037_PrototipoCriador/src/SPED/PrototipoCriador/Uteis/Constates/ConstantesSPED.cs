/*
 * Two string keys, sharing a common prefix, that name the branch and head-office connection
 * identifiers.
 */
namespace SPED.PrototipoCriador.Uteis.Constates
{
    public class ConstantesSPED
    {
        public const string IDENTIFICADOR_CNX_FILIAIS = "@@@_identificadorConexaoFiliais";
        public const string IDENTIFICADOR_CNX_MATRIZ = "@@@_identificadorConexaoMatriz";
    }
}
