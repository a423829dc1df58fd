/*
 * Describes a document species by code, abbreviation and name; ToString returns only the name in
 * Especie.
 */
namespace BoletoConector.Adapters
{
    public class EspecieDocumentoAdapter
    {
        public string Codigo { get; set; }
        public string Sigla { get; set; }
        public string Especie { get; set; }

        public override string ToString()
        {
            return Especie;
        }
    }
}
