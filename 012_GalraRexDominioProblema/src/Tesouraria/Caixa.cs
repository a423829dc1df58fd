/*
 * Holds a cash register's code, description and decimal unit count; ToString returns only the
 * description.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.DominioProblema.Tesouraria
{
    [Serializable]
    public class Caixa: ICaixa
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public decimal Unidades { get; set; }

        public override string ToString()
        {
            return Descricao;
        }
    }
}
