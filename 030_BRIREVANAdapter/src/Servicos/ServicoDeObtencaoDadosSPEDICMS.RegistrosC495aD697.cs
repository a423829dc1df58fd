/*
 * Builds rows for SPED ICMS records of blocks C (C495 to C791) and D (D100 to D697) as ArrayLists
 * whose first entry is the record code and whose other entries are the fields in output order. Six
 * methods read data, and each first writes its query text into the instance field strSQL. C500 and
 * D500 run period-wide queries with the company and date range. D100 sets its query and delegates
 * to the base class. C590, D190 and D590 run per-parent queries keyed by one position of the
 * parent record's value, so the parent row's column order must stay fixed. These three analytic
 * methods also pass each row's ICMS value to a Bloco E totalizer chosen by the CFOP's first digit,
 * while every other method ignores its arguments and returns one fixed row of the code followed by
 * empty strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Interfaces;
using BRIREVAN.InterfacesNegocio;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Uteis;
using BRIREVAN.Utilidades;

namespace BRIREVAN.Adapter.Servicos
{
    public partial class ServicoDeObtencaoDadosSPEDICMS : ServicoDeObtencaoDadosSPED, IServicoDeObtencaoDadosSPEDICMS
    {
        #region Bloco C - Documentos Fiscais I - ICMS

        #region Registro C495 - Reduções Z (apenas para ECF)
        public ArrayList ObtenhaRegistroC495(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Fixed placeholder: none of the four parameters is read, so every call returns the
            // same single row of the code and blank fields, whatever the document or parent.
            return new ArrayList { "C495", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }

        #endregion

        #region Registro C500 - Nota Fiscal de Fornecimento de Energia Elétrica, Água, Gás e Serviços de Telecomunicações (códigos 06, 28, 29, 21 e 22)
        public IList<ArrayList> ObtenhaRegistroC500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Fills the "notafiscalconsumo" template with the company, the period start and the
            // period end, in that order, so the template refers to them as {0}, {1} and {2}. The
            // text is kept in the instance field strSQL, which the next line reads and which the
            // other query methods overwrite on their own calls.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["notafiscalconsumo"], _empresa, _dataInicial, _dataFinal);

            // Opens a cursor on the command built from strSQL; when the query has no rows the loop
            // never runs and the method returns an empty list.
            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> lista = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // COD_MOD becomes "1" only when the model read as text is exactly "55"; any other
                // model, for example "06", leaves it empty. It goes near the end of the row, after
                // ChaveNFe, while the raw Modelo value fills the fifth entry.
                string COD_MOD = "";
                if (cursor.ObtenhaString("Modelo") == "55") COD_MOD = "1";
                // One row per query result, with the code first and then the fields in order;
                // fields the query does not supply are empty strings so later entries keep their
                // positions. The row has 34 entries ending with Sequencia, and C590 reads position
                // 34 of its parent value, so inserting or moving entries here changes what C590
                // queries. The complementary-info entry is "E" plus the sequencia text: sequencia
                // 123 gives "E123"; a null sequencia gives just "E", since ?.ToString() yields
                // null and concatenation treats null as empty.
                lista.Add(new ArrayList {
                       "C500",
                       cursor.ObtenhaValor("IndOperacao"),
                       cursor.ObtenhaValor("IndEmitente"),
                       cursor.ObtenhaValor("CodigoParticipante"),
                       cursor.ObtenhaValor("Modelo"), //COD_MOD
                       cursor.ObtenhaValor("CodSituacao"),
                       cursor.ObtenhaValor("Serie"),
                       "", // SUB_SERIE
                       cursor.ObtenhaValor("CodigoConsumo"),
                       cursor.ObtenhaValor("NumeroDocFiscal"),
                       cursor.ObtenhaValor("DataEmissao"),
                       cursor.ObtenhaValor("DataSaidaEntrada"),
                       cursor.ObtenhaValor("VlrTotalNota"),
                       cursor.ObtenhaValor("VlrDesconto"),
                       cursor.ObtenhaValor("VlrFornecidoConsumido"),
                       "", //VL_SERVICO
                       "", //VL_SERVICO_NT
                       "", //VL_TERCEIROS
                       cursor.ObtenhaValor("BaseCalcICMS"), //VL_DESPESA_ACESSORIAS
                       cursor.ObtenhaValor("VlrICMS"),
                       cursor.ObtenhaValor("BaseCalcSubst"), //BASE_CALC_ICMS_Merc
                       cursor.ObtenhaValor("VlrICMSSubst"), //ICMS_MERC
                       Conversores.ObtenhaCodigoInfoCplt("E"+cursor.ObtenhaValor("sequencia")?.ToString()),
                       cursor.ObtenhaValor("VlrPIS"),
                       cursor.ObtenhaValor("VlrCOFINS"),
                       cursor.ObtenhaValor("TipoDeLigacao"),
                       cursor.ObtenhaValor("GrupoTensao"),
                       cursor.ObtenhaValor("ChaveNFe"),
                       COD_MOD,
                       "", //NUM_SAE
                       cursor.ObtenhaValor("tipo_ie"),
                       cursor.ObtenhaValor("codigo_cidade"),
                       cursor.ObtenhaValor("conta_contabil"),
                       cursor.ObtenhaValor("Sequencia")
                    });
            }
            cursor.Dispose();

            // Rows come back in the order the cursor delivered them; nothing is sorted here.
            return lista;
        }
        #endregion

        #region Registro C510 - Itens do Documento (código 06,28 e 29)
        public ArrayList ObtenhaRegistroC510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "C510", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro C590 - Registro Analítico do Documento
        public IList<ArrayList> ObtenhaRegistroC590(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The only key besides the company is position 34 of the parent C500 value, so no date
            // bounds are passed here, unlike in C500. The number must match the C500 row layout
            // built above, which has 34 entries and ends with Sequencia.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["totalnotafiscalconsumo"], _empresa, dadoPai.Valor.ObtenhaValor(34));

            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> lista = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // Eleven entries: the code, CST, CFOP and rate, then the operation value, ICMS
                // base and value, substitution base and value, reduced-base amount and one blank
                // last field.
                lista.Add(new ArrayList {
                       "C590",
                       cursor.ObtenhaValor("CST"),
                       cursor.ObtenhaValor("CFOP"),
                       cursor.ObtenhaValor("AliqIcms"),
                       cursor.ObtenhaValor("ValorOpe"),
                       cursor.ObtenhaValor("ValorBCIcms"),
                       cursor.ObtenhaValor("ValorIcms"),
                       cursor.ObtenhaValor("ValorBCIcmsSub"),
                       cursor.ObtenhaValor("ValorIcmsSubstituicao"),
                       cursor.ObtenhaValor("ValorRedBC"),
                       ""
                    });

                // Chooses the Bloco E totalizer by the first character of the CFOP text: 5, 6 or 7
                // go to SaidaTributadosPorAliquota (CFOP 5102 with ValorIcms 18.00 hands 18.00 to
                // it), and 1, 2 or 3 go to EntradaTributadosPorAliquota (1102). Any other first
                // character, such as 4, reaches neither. The two tests are independent, but no
                // character is in both sets, so a row is never passed twice. ValorIcms is read
                // again as a double for this step. An empty CFOP text makes the [0] index throw.
                if ("567".Contains(cursor.ObtenhaValor("CFOP").ToString()[0])) AcumuleTotalizador(SPED.PrototipoCriador.Uteis.TotalizadoresBlocoE.SaidaTributadosPorAliquota, cursor.ObtenhaDouble("ValorIcms"));
                if ("123".Contains(cursor.ObtenhaValor("CFOP").ToString()[0])) AcumuleTotalizador(SPED.PrototipoCriador.Uteis.TotalizadoresBlocoE.EntradaTributadosPorAliquota, cursor.ObtenhaDouble("ValorIcms"));
            }
            cursor.Dispose();

            return lista;
        }
        #endregion

        #region Registro C600 - Consolidação Diária de Notas Fiscais de Venda a Consumidor (código 02 e 2D)
        public ArrayList ObtenhaRegistroC600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "C600", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro C601 - Detalhe da Consolidação Diária de Notas Fiscais de Venda a Consumidor por Equipamento (código 02 e 2D)
        public ArrayList ObtenhaRegistroC601(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The number of empty strings sets the row's field count: here only one blank field
            // follows the code.
            return new ArrayList { "C601", "" };
        }
        #endregion

        #region Registro C610 - Consolidação Diária de Notas Fiscais de Venda a Consumidor – Itens do Documento Fiscal (código 02 e 2D
        public ArrayList ObtenhaRegistroC610(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "C610", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro C690 - Consolidação Diária de Notas Fiscais de Venda a Consumidor – Registro Analítico do Documento
        public ArrayList ObtenhaRegistroC690(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "C690", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro C700 - Nota Fiscal de Energia Elétrica - Código 66
        public ArrayList ObtenhaRegistroC700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "C700", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro C790 - Consolidação de Notas Fiscais de Energia Elétrica, Água, Gás Canalizado, Comunicações e Telecomunicações - Código 66
        public ArrayList ObtenhaRegistroC790(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "C790", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro C791 - Detalhamento da Consolidação de Notas Fiscais por UF e Totalização por Combinações de CST, CFOP e Alíquota do ICMS
        public ArrayList ObtenhaRegistroC791(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Three blank fields follow the code; changing how many are listed changes the width
            // of the produced row.
            return new ArrayList { "C791", "", "", "" };
        }
        #endregion
        #endregion

        #region Bloco D - Documentos Fiscais II - Serviços (ICMS)

        #region Registro D100 - Nota Fiscal de Serviço de Transporte (código 07 e 08) e Conhecimentos de Transporte Rodoviário de Cargas (código 08), de Águas, Ferroviário, de Aéreo e de Multimodal, Vinculados a Documento(s) Fiscal(is) (código 09, 10, 11
        public IList<ArrayList> ObtenhaRegistroD100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Only the query text is chosen here. strSQL is an instance field, and the D100 rows
            // come from the base class's ObtenhaRegistroD100, which is called next with the same
            // arguments. The assignment comes first, so any use that method makes of strSQL sees
            // the "conhecimentofrete" query for this company and period.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["conhecimentofrete"], _empresa, _dataInicial, _dataFinal);

            return base.ObtenhaRegistroD100(documento, bloco, registro, dadoPai);
            
        }
        #endregion

        #region Registro D110 - Documentos Fiscais Referenciados: Cupom Fiscal do Emitente
        public ArrayList ObtenhaRegistroD110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // D110 and D120 share the same shape: the code followed by four blank fields.
            return new ArrayList { "D110", "", "", "", "" };
        }
        #endregion

        #region Registro D120 - Documento Fiscal Referenciado: Cupom Fiscal de Terceiro Modelo 2D (código 02)
        public ArrayList ObtenhaRegistroD120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D120", "", "", "", "" };
        }
        #endregion

        #region Registro D130 - Documentos Fiscais I – Serviço de Telecomunicação
        public ArrayList ObtenhaRegistroD130(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D130", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D140 - Documentos Fiscais II – Serviço de Transporte Ferroviário de Carga (código 27)
        public ArrayList ObtenhaRegistroD140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D140", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D150 - Bilhete de Passagem Rodoviário (código 13), Bilhete de Passagem de Águas (código 14), Bilhete de Passagem Aéreo (códigos 01 e 1B), Bilhete de Passagem Ferroviário (código 15)   e Nota Fiscal de Transporte Ferroviário de
        public ArrayList ObtenhaRegistroD150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D150", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D160 - Despachos de Documentos Fiscais e Outros Documentos de Carga  (código 22, 24 e 26)
        public ArrayList ObtenhaRegistroD160(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D160", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D161 - Identificação do Local de Despacho e Dos Documentos Fiscais Expedidos pelo Transportador Contratado e Redespachados Internamente  (código 22)
        public ArrayList ObtenhaRegistroD161(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D161", "", "", "", "", "", "", "" };
        }

        #endregion

        #region Registro D162 - Identificação do Despacho (Duto) de Documentos Fiscais Expedidos pelo Transportador Subcontratado ou Redespachados Intermediariamente  (códigos 22, 24 e 26)
        public ArrayList ObtenhaRegistroD162(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D162", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D170 - Identificação do Local de Redespacho para Prestação de Serviço de Transporte (Prestação Subcontratada)
        public ArrayList ObtenhaRegistroD170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D170", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D180 - Identificação do Percurso do Transporte Multimodal de Cargas
        public ArrayList ObtenhaRegistroD180(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D180", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }

        #endregion

        #region Registro D190 - Registro Analítico dos Documentos Fiscais
        public IList<ArrayList> ObtenhaRegistroD190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // D190 rows are keyed by position 26 of the parent value. The parent D100 rows come
            // from the base method that ObtenhaRegistroD100 delegates to, so this number follows
            // that layout rather than any row built in this file.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["totalconhecimentofrete"], _empresa, dadoPai.Valor.ObtenhaValor(26));

            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> lista = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // CST is read as text and left-padded with zeros to three characters, so "60"
                // becomes "060" and "0" becomes "000"; longer values stay as they are. Unlike C590
                // and D590, this row has no substitution base or value, so it has nine entries.
                lista.Add(new ArrayList {
                       "D190",
                       cursor.ObtenhaString("CST").PadLeft(3,'0'),
                       cursor.ObtenhaValor("CFOP"),
                       cursor.ObtenhaValor("AliqIcms"),
                       cursor.ObtenhaValor("ValorOpe"),
                       cursor.ObtenhaValor("ValorBCIcms"),
                       cursor.ObtenhaValor("ValorIcms"),
                       cursor.ObtenhaValor("ValorRedBC"),
                       ""
                    });

                // Same CFOP split as in C590: a first character of 5, 6 or 7 sends this row's
                // ValorIcms, read as a double, to the output totalizer, and 1, 2 or 3 sends it to
                // the input one.
                if ("567".Contains(cursor.ObtenhaValor("CFOP").ToString()[0])) AcumuleTotalizador(SPED.PrototipoCriador.Uteis.TotalizadoresBlocoE.SaidaTributadosPorAliquota, cursor.ObtenhaDouble("ValorIcms"));
                if ("123".Contains(cursor.ObtenhaValor("CFOP").ToString()[0])) AcumuleTotalizador(SPED.PrototipoCriador.Uteis.TotalizadoresBlocoE.EntradaTributadosPorAliquota, cursor.ObtenhaDouble("ValorIcms"));
            }
            cursor.Dispose();

            return lista;
        }
        #endregion

        #region Registro D300 - Registro Analítico dos Bilhetes de Passagem Rodoviário (código 13), Bilhete de Passagem Aquaviário (código 14), Bilhete de Passagem de Aero (códigos 01 e 1B) e Bilhete de Passagem Ferroviário (código 15)
        public ArrayList ObtenhaRegistroD300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D300", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion
        
        #region Registro D301 - Bilhete de Passagem Ferroviário – Complemento de Passageiro (código 15)
        public ArrayList ObtenhaRegistroD301(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Like C601, this row has only one blank field after the code.
            return new ArrayList { "D301", "" };
        }
        #endregion

        #region Registro D310 - Prestações de Serviço Sujeitas ao ICMS por Substituição Tributária e ao ICMS FCP - Operações Interestaduais para Consumidor Final Não Contribuinte do ICMS
        public ArrayList ObtenhaRegistroD310(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D310", "", "", "", "" };
        }
        #endregion

        #region Registro D350 - Equipamento ECF
        public ArrayList ObtenhaRegistroD350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D350", "", "", "", "" };
        }
        #endregion

        #region Registro D355 - Cupom Fiscal
        public ArrayList ObtenhaRegistroD355(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D355", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D360 - Identificação do Totalizador Parcial de ECF – PIS/COFINS
        public ArrayList ObtenhaRegistroD360(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The code is followed by two blank fields.
            return new ArrayList { "D360", "", "" };
        }
        #endregion

        #region Registro D365 - Redução Z – PIS/COFINS
        public ArrayList ObtenhaRegistroD365(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D365", "", "", "", "" };
        }
        #endregion

        #region Registro D370 - Informações Complementares da Nota Fiscal de Serviço de Transporte
        public ArrayList ObtenhaRegistroD370(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D370", "", "", "", "", "" };
        }
        #endregion

        #region Registro D390 - Registro Analítico das Notas Fiscais de Serviços de Transporte, Bilhetes de Passagem Rodoviário, Aquaviário, de Aero, e Outros Documentos Nele Mencionados
        public ArrayList ObtenhaRegistroD390(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D390", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D400 - Informações Complementares da Redução Z (Totalizador parcial) ICMS
        public ArrayList ObtenhaRegistroD400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D400", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D410 - Prestações de Serviço Sujeitas ao ICMS por Substituição Tributária e ao ICMS FCP - Operações Interestaduais (por ECF)
        public ArrayList ObtenhaRegistroD410(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D410", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D411 - Prestações de Serviço de Transporte Sujeitas ao ICMS por Substituição Tributária e ao ICMS FCP - Operações Interestaduais para Consumidor Final Não Contribuinte do ICMS (por ECF)
        public ArrayList ObtenhaRegistroD411(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D411", "" };
        }
        #endregion
        
        #region Registro D420 - Conhecimentos de Transporte, Outros Documentos e Complementos Sujeitos ao ICMS revendidos ao Simples Nacional
        public ArrayList ObtenhaRegistroD420(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D420", "", "", "", "" };
        }
        #endregion
        #endregion

        #region Bloco D - Documentos Fiscais II - Serviços de Telecomunicação e de ICMS

        #region Registro D500 - Nota Fiscal de Serviço de Comunicação (código 21) e Nota Fiscal de Serviços de Telecomunicação (código 22)
        public IList<ArrayList> ObtenhaRegistroD500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Period-wide query with the same three arguments as C500, in the same order, taken
            // from the "notatelecomunicacao" template.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["notatelecomunicacao"], _empresa, _dataInicial, _dataFinal);

            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> lista = new List<ArrayList>();
            
            while (cursor.Proximo())
            {
                // Writes a flag into position 2 of the parent value on every row: "0" while the
                // cursor reports another row and "1" on the last. Each write replaces the one
                // before, so three rows give "0", "0", "1", and the parent is left holding "1".
                // With no rows the loop never runs and the parent value is not touched.
                dadoPai.Valor.AtribuaValor(2, cursor.ExisteProximo() ? "0" : "1");

                // The D500 row has 24 entries ending with Sequencia, and D590 reads position 24 of
                // its parent, so this count and order must not shift. Compared with C500 it has no
                // consumption code, supplied value or substitution fields, and none of the entries
                // that follow COFINS in C500, and it puts VlrPrestServico in the service slot. The
                // complementary-info entry uses the same "E"-prefixed sequencia code as C500.
                lista.Add(new ArrayList {
                       "D500",
                       cursor.ObtenhaValor("IndOperacao"),
                       cursor.ObtenhaValor("IndEmitente"),
                       cursor.ObtenhaValor("CodigoParticipante"),
                       cursor.ObtenhaValor("Modelo"), // COD_MOD
                       cursor.ObtenhaValor("CodSituacao"),
                       cursor.ObtenhaValor("Serie"),
                       "", // SUB_SERIE
                       cursor.ObtenhaValor("NumeroDocFiscal"),
                       cursor.ObtenhaValor("DataEmissao"),
                       cursor.ObtenhaValor("DataSaidaEntrada"),
                       cursor.ObtenhaValor("VlrTotalNota"),
                       cursor.ObtenhaValor("VlrDesconto"),
                       cursor.ObtenhaValor("VlrPrestServico"), // VL_SERVICO
                       "", // VL_SEVICO_NT
                       "", // VL_TERCEIROS
                       cursor.ObtenhaValor("BaseCalcICMS"), //VL_DESPESA_ACESSORIAS
                       cursor.ObtenhaValor("VlrICMS"),
                       Conversores.ObtenhaCodigoInfoCplt("E"+cursor.ObtenhaValor("sequencia")?.ToString()),
                       cursor.ObtenhaValor("VlrPIS"),
                       cursor.ObtenhaValor("VlrCOFINS"),
                       cursor.ObtenhaValor("ContaContabil"),
                       cursor.ObtenhaValor("TipoAssinante"),
                       cursor.ObtenhaValor("Sequencia")
                    });
            }
            // The cursor is disposed only after the loop has read every row.
            cursor.Dispose();

            return lista;
        }
        #endregion

        #region Registro D510 - Itens da Nota Fiscal de Serviço de Comunicação (código 21) / Serviços de Telecomunicação (código 22)
        public ArrayList ObtenhaRegistroD510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Fixed blank D510 row: unlike D500 and D590 it runs no query and does not read the
            // parent.
            return new ArrayList { "D510", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D530 - Terminal faturado
        public ArrayList ObtenhaRegistroD530(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D530", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D590 - Registro Analítico da Nota Fiscal de Serviço de Comunicação (código 21) / Servi¬ços de Telecomunicação (código 22)
        public IList<ArrayList> ObtenhaRegistroD590(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Value 24 of the parent D500 record selects the telecom document being summarised. It
            // has to stay aligned with the D500 row layout built above.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["totalnotatelecomunicacao"], _empresa, dadoPai.Valor.ObtenhaValor(24));

            // As in the other analytic methods, a query with no rows yields an empty list and
            // makes no totalizer call.
            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> lista = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // Same eleven-entry layout as C590: code, CST, CFOP, rate, operation value, ICMS
                // base and value, substitution base and value, reduced-base amount and a blank
                // last field.
                lista.Add(new ArrayList {
                       "D590",
                       cursor.ObtenhaValor("CST"),
                       cursor.ObtenhaValor("CFOP"),
                       cursor.ObtenhaValor("AliqIcms"),
                       cursor.ObtenhaValor("ValorOpe"),
                       cursor.ObtenhaValor("ValorBCIcms"),
                       cursor.ObtenhaValor("ValorIcms"),
                       cursor.ObtenhaValor("ValorBCIcmsSub"),
                       cursor.ObtenhaValor("ValorIcmsSubstituicao"),
                       cursor.ObtenhaValor("ValorRedBC"),
                       ""
                    });

                // CFOP first character 5, 6 or 7 sends ValorIcms to the output totalizer, and 1, 2
                // or 3 sends it to the input one; for example, CFOP 2303 with ValorIcms 12.50 goes
                // to EntradaTributadosPorAliquota.
                if ("567".Contains(cursor.ObtenhaValor("CFOP").ToString()[0])) AcumuleTotalizador(SPED.PrototipoCriador.Uteis.TotalizadoresBlocoE.SaidaTributadosPorAliquota, cursor.ObtenhaDouble("ValorIcms"));
                if ("123".Contains(cursor.ObtenhaValor("CFOP").ToString()[0])) AcumuleTotalizador(SPED.PrototipoCriador.Uteis.TotalizadoresBlocoE.EntradaTributadosPorAliquota, cursor.ObtenhaDouble("ValorIcms"));
            }
            cursor.Dispose();

            return lista;
        }
        #endregion

        #region Registro D600 - Consolidação de Prestação de Serviços de Comunicação (código 21) e Prestação de Serviços de Telecomunicação
        public ArrayList ObtenhaRegistroD600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Fixed blank D600 row with no query; all four parameters go unused.
            return new ArrayList { "D600", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D610 - Detalhamento da Consolidação de Prestação de Serviços de Comunicação (código 21) e de Prestação Serviços de Telecomunicação (código
        public ArrayList ObtenhaRegistroD610(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D610", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D690 - Registro Analítico da Consolidação de Prestação de Serviços de Comunicação (código 21) e de Prestação de Serviços de Telecomunicação
        public ArrayList ObtenhaRegistroD690(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D690", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D695 - Totalização dos Documentos de Prestação de Serviços de Comunicação (código 21) e de Prestação de Serviços de Telecomunicação (código
        public ArrayList ObtenhaRegistroD695(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D695", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D696 - Totalização dos Documentos de Prestação de Serviços de Comunicação (código 21) e de Prestação de Serviços de Telecomunicação (código
        public ArrayList ObtenhaRegistroD696(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList { "D696", "", "", "", "", "", "", "", "", "", "" };
        }
        #endregion

        #region Registro D697 - Outras Informações de Consolidação de Prestação de Serviços de Comunicação (Código 21) e de Prestação de Serviços de Telecomunicação (código 22)
        public ArrayList ObtenhaRegistroD697(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The last of the fixed rows: the code and three blank fields, the same on every call.
            return new ArrayList { "D697", "", "", "" };
        }
        #endregion
        #endregion
    }
}
