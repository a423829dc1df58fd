/*
 * State record with a long key, a separate int state code, an acronym and its owning IPais.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IEstado
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
        string Sigla { get; set; }
        int CodigoEstado { get; set; }
        IPais Pais { get; set; }
    }
}
