/*
 * Models a road cargo manifest. The header holds the number, model, series, key code, issue and
 * trip dates, totals, unit code, loading and unloading states and free-text notes. Around it sit
 * lists of loading and unloading cities and route states, the road modal with vehicle, drivers and
 * CIOT, the insurance and an audit record. The constructor builds every nested object and list, so
 * a new manifest can be filled in without null checks; only the scalar fields start at their
 * defaults.
 */
using GalraRex.DominioProblema.Cadastros;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal
{
    public class MDFe
    {
        public long CodigoMovimentacao { get; set; }
        public IEmpresa Empresa { get; set; }
        public long Numero { get; set; }
        public long Modelo { get; set; }
        public long Serie { get; set; }
        public long CodigoChave { get; set; }
        public DateTime DataEmissao { get; set; }
        public string UFInicialCarregamento { get; set; }
        public string UFFinalDescarregamento { get; set; }
        public DateTime DataInicioViagem { get; set; }
        public double ValorTotal { get; set; }
        public double PesoTotal { get; set; }
        public string CodigoUnidadeMedida { get; set; }
        public string InformacoesFisco { get; set; }
        public string InformacoesComplementares { get; set; }
        public List<MunicipioCarregamentoMDFe> MunicipioCarregamento { get; set; }
        public ModalRodoviarioMDFe ModalRodoviario { get; set; }
        public List<MunicipioDescargaMDFe> MunicipioDescarga { get; set; }
        public SeguroMDFe Seguro { get; set; }
        public AuditoriaMDFe Auditoria { get; set; }
        public List<PercursoMDFe> Percurso { get; set; }

        public MDFe()
        {
            // Taken from CriadorConceitosEmpresa rather than created directly, so that factory
            // decides the concrete type behind IEmpresa.
            Empresa = CriadorConceitosEmpresa.CrieEmpresa();
            MunicipioCarregamento = new List<MunicipioCarregamentoMDFe>();
            ModalRodoviario = new ModalRodoviarioMDFe();
            MunicipioDescarga = new List<MunicipioDescargaMDFe>();
            Seguro = new SeguroMDFe();
            Percurso = new List<PercursoMDFe>();
            Auditoria = new AuditoriaMDFe();
        }
    }
}
