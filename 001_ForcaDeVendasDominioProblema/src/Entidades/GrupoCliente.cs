/*
 * Persistent client group per company. It declares its own long Codigo, which Valor returns as
 * text. Descricao is a read-only view of Nome.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class GrupoCliente : ObjetoPersistente
    {
        public long Codigo { get; set; }

        public string Descricao
        {
            get { return Nome; }
        }

        public Empresa Empresa { get; set; }

        public string Nome { get; set; }

        public string Valor
        {
            get { return Codigo.ToString(); }
        }
    }
}
