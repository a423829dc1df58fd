/*
 * Shapes retorno data for a report. DTORelatorioRetorno holds a RelatorioPadrao header, the Banco
 * and ArquivoRetorno strings, and a list of DTORetornoPorOcorrencia groups. Each group collects
 * RetornoCobranca records under one occurrence code and description.
 */
using MivoZa.DominioProblema.Entidades;
using JalteTia.DominioProblema.Relatorio;
using System.Collections.Generic;

namespace MivoZa.DominioProblema.Relatorios
{
    public class DTORelatorioRetorno
    {
        public RelatorioPadrao                 RelatorioPadrao              { get; set; }
        public string                          Banco                        { get; set; }
        public string                          ArquivoRetorno               { get; set; }
        public List<DTORetornoPorOcorrencia>   ListaRetornoPorOcorrencia    { get; set; }


        //========================================================================================================================
        // CONSTRUTORES 
        //========================================================================================================================
        public DTORelatorioRetorno()
        {
            // Only the header and the list are created. Banco and ArquivoRetorno stay null until
            // they are assigned.
            RelatorioPadrao             = new RelatorioPadrao();
            ListaRetornoPorOcorrencia   = new List<DTORetornoPorOcorrencia>();
        }
    }

    public class DTORetornoPorOcorrencia
    {
        public int                          CodigoOcorrencia    { get; set; }
        public string                       DescricaoOcorrencia { get; set; }
        public List<RetornoCobranca>        ListaRetorno        { get; set; }

        public DTORetornoPorOcorrencia()
        {
            // ListaRetorno starts empty, so a group can be filled without a null check.
            // CodigoOcorrencia starts at 0 and DescricaoOcorrencia at null.
            ListaRetorno = new List<RetornoCobranca>();
        }
    }
}
