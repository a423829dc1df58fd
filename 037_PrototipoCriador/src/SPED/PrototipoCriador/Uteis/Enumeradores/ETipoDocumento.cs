/*
 * Lists the two document kinds: ICMS (implicit value 0) and PISCOFINS (value 1).
 */
namespace SPED.PrototipoCriador.Uteis.Enumeradores
{
    public enum ETipoDocumento
    {
        ICMS,
        PISCOFINS
    }
}
