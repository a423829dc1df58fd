/*
 * Bundles the data for a remessa report: a RelatorioPadrao header and the list of Remessa entities
 * to show.
 */
using MivoZa.DominioProblema.Entidades;
using JalteTia.DominioProblema.Relatorio;
using System.Collections.Generic;

namespace MivoZa.DominioProblema.Relatorios
{
    public class DTORelatorioRemessa
    {
        public RelatorioPadrao RelatorioPadrao { get; set; }
        public List<Remessa>   ListaRemessas   { get; set; }

        //========================================================================================================================
        // CONSTRUTORES 
        //========================================================================================================================
        public DTORelatorioRemessa()
        {
            // Both members are created here, so a new instance can be filled with
            // ListaRemessas.Add without a null check.
            RelatorioPadrao = new RelatorioPadrao();
            ListaRemessas   = new List<Remessa>();
        }
    }
}
