/*
 * Describes one chart series: a name, a type, the member names for each axis, and its values.
 * Values are added to the list that Valores returns, since it has no setter.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO
{
    public class dtoDadosGraficos
    {
        private IList<dtoValoresGrafico> _valores = new List<dtoValoresGrafico>();
        public string Nome { get; set; }
        public string Tipo { get; set; }
        public string MembroX { get; set; }
        public string MembroY { get; set; }
        public IList<dtoValoresGrafico> Valores
        {
            get { return _valores; }
        }
     }
}
