/*
 * Names a query field and says whether it is string-typed, using two public fields.
 */
using GalraRex.DominioProblema.Cadastros;

namespace GalraRex.DominioProblema.Consultas
{
    public class CampoConsulta
    {
        public string Campo;
        public bool TipoString;

        /// <summary>
        /// Leaves Campo null and TipoString false.
        /// </summary>
        public CampoConsulta()
        {
        }

        public CampoConsulta(string campo, bool tipoString)
        {
            Campo = campo;
            TipoString = tipoString;
        }
    }
}
