/*
 * Serializable document type that pairs a code with a description and has an optional numeric
 * Tipo.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Financeiro
{
    [Serializable]
    public class TipoDocumento : ITipoDocumento
    {
        public TipoDocumento(long codigo, string descricao)
        {
            Codigo = codigo;
            Descricao = descricao;
        }

        /// <summary>
        /// Leaves Codigo zero and Descricao null.
        /// </summary>
        public TipoDocumento()
        {
        }

        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public int Tipo { get; set; }

        /// <summary>
        /// Codigo 3 with Descricao "Boleto" gives "3-Boleto"; a null description gives "3-".
        /// </summary>
        public override string ToString()
        {
            return Codigo.ToString() + "-" + Descricao;
        }
    }
}
