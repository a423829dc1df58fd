/*
 * Describes one field of an autocomplete search: its field name, a constant value, and flags for
 * search field, literal value and identifier.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles;
using System;

namespace GalraRex.DominioProblema.Controles
{
    [Serializable]
    public class CampoAutoComplete : ICampoAutoComplete
    {
        public bool CampoBuscaAutoComplete { get; set; }
        public bool EhLiteral { get; set; }
        public bool CampoIdentificador { get; set; }
        public string ValorConstante { get; set; }
        public string NomeDoCampo { get; set; }

    }
}
