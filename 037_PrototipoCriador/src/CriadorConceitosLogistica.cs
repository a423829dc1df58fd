/*
 * Static shortcut asking the inherited Crie to build an IEcfCaixa from an empty argument array.
 */
using JalteTia . Utilitarios . Criadores ;

namespace SPED . PrototipoCriador . Uteis
{
    public class CriadorConceitosLogistica
        : CriadorAbstrato
    {
        public static IEcfCaixa CrieEcfCaixa ( )
        {
            return Crie < IEcfCaixa > ( new object [ 0 ] ) ;
        }
    }
}
