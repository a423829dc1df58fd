/*
 * Describes a registry search: which registry, the criterion, the field, the filter text and a
 * limit.
 */
namespace GalraRex.DominioProblema.Consultas
{
    using GalraRex.DominioProblema.Cadastros;
    using JalteTia.DominioProblema.Interfaces;

    public class ConsultaCadastros
    {
        public ETipoCadastro TipoCadastro { get; set; }
        public ECriterioConsulta Criterio { get; set; }
        public CampoConsulta Campo { get; set; }
        public string Filtro { get; set; }
        public int Limite { get; set; }

        public ConsultaCadastros()
        {
            // Campo starts as an empty CampoConsulta rather than null.
            Campo = new CampoConsulta();
            // Limite starts at 100 unless a caller changes it.
            Limite = 100;
        }


    }
}
