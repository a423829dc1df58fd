/*
 * A measurement unit with mnemonic, description and inactive flag; Valor is a read-only text copy
 * of Codigo.
 */
using System;
using JalteTia.DominioProblema;

namespace SabreMiddlewareMbl.PrototipoCriador.DominioProblema
{
    [Serializable]
    public class Unidade : ObjetoPersistente
    {
        public string Mnemonico { get; set; }
        public string Valor { get { return Codigo.ToString(); } }
        public string Descricao { get; set; }
        public Boolean Inativo { get; set; }
    }
}
