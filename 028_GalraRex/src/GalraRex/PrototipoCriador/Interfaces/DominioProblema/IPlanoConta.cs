/*
 * Chart-of-accounts entry that pairs an account string with a numeric code.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
     public interface IPlanoConta
     {
         string Conta { get; set; }
         long Codigo { get; set; }
     }
}
