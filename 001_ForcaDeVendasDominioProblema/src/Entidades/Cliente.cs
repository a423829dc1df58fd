/*
 * Client record with a numeric code, two names, a tax document number, group code and name, and
 * the city as plain text. It does not derive from ObjetoPersistente.
 */
using JalteTia.DominioProblema;
namespace ForcaDeVendas.DominioProblema.Entidades
{
    public class Cliente
    {
        public long Codigo { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string CpfCnpj { get; set; }
        public long CodigoGrupo { get; set; }
        public string NomeGrupo { get; set; }
        public string Cidade { get; set; }

        /// <summary>
        /// Code 42 yields "42 - " followed by RazaoSocial.
        /// </summary>
        public override string ToString()
        {
            return Codigo.ToString()
            + " - "
            + RazaoSocial;
        }
	
    }
}
