/*
 * Stores a device's authentication key, model, status and a Configuracao, which the constructor
 * creates so it is never null at start.
 */
using JalteTia.DominioProblema;
using System;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    public class Aparelho : ObjetoPersistente
    {
        public String ChaveAutenticacao { get; set; }
        public String Modelo { get; set; }
        public Configuracao Configuracao { get; set; }
        public Boolean Status { get; set; }

        public Aparelho()
        {
            this.Configuracao = new Configuracao();
        }
    }
}
