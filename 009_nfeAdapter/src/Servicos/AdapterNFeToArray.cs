using System;
using System.Linq;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;

namespace nfe.Adapter.Servicos
{
    public class AdapterNFeToArray
    {
        private readonly INFe _nfe;
        /// <summary>
        /// Running total of medicine batch entries over all items. ObtenhaDadosProdutos adds to it
        /// and ObtenhaDadosMedicamentos uses it to size its matrix. It is never reset, so a second
        /// call to ObtenhaDadosProdutos doubles the count and leaves trailing rows null in the
        /// medicine matrix.
        /// </summary>
        private int _qtdeMedicamentos;

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="nfe">Interface da Estrutura Da NFe criada pelo Sistema</param>
        public AdapterNFeToArray(INFe nfe)
        {
            _nfe = nfe;
            // Starts at zero so that ObtenhaDadosMedicamentos, if called before
            // ObtenhaDadosProdutos, returns an empty matrix.
            _qtdeMedicamentos = 0;
        }

        /// <summary>
        /// Otenha Dados de Identificação
        /// </summary>
        /// <returns>Dados da Identificação</returns>
        public string[] OtenhaDadosIdentificacao()
        {
            // The array is positional: the receiving system identifies each field only by its
            // index. New fields go at the end, and entries must never be reordered or removed.
            string[] dados =
            {
                _nfe.ide.cUF.ToString(),                                                                  // UF
                _nfe.ide.cNF.ToString("########00000000"),                                                // CodigoNF 
                _nfe.ide.natOp,                                                                           // Natureza Operação 
                UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.ide.indPag),                                  // TipoPagamento
                _nfe.ide.mod.ToString(),                                                                  // Modelo
                _nfe.ide.serie.ToString(),                                                                // Serie
                _nfe.ide.nNF.ToString(),                                                                  // Numero NF 
                _nfe.ide.dhEmi,                                                                           // Data e Hora emissão
                _nfe.ide.dhSaiEnt,                                                                        // Data e Hora Saida da Nota
                UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.ide.tpNF),                                    // Tipo Nota Fiscal de Entrada/Saida
                _nfe.ide.cMunFG.ToString(),                                                               // Codigo Município Fato Gerador
                UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.ide.tpEmis),                                  // Tipo de Emissão
                UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.ide.finNFe),                                  // Finalidade da Emissão da NFe
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.ide.NFref.FirstOrDefault().refNFe),  // Referencia NFe Ajuste

                _nfe.ide.hSaiEnt.ToString(),                                                              // Hora Saida da Nota
                UtilitarioNFe.ObtenhaValorEmString(_nfe.ide.dhCont),                                      // Data e Hora SEFAZ Emissão
                UtilitarioNFe.ObtenhaValorEmString(_nfe.ide.xJust),                                       // Justificativa DH SEFAZ
                UtilitarioNFe.ObtenhaValorEmString(_nfe.ide.NFref.FirstOrDefault().refECF_Interop.mod),   // Modelo do Equipamento Fiscal
                
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.ide.NFref.FirstOrDefault().refECF_Interop.nECF.ToString()),      // Numero da ECF REF CUPOM FISCAL ELETRONICO (NFCe)
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.ide.NFref.FirstOrDefault().refNF_Interop.cUF.ToString()),       // UF da NFe modelo 65                                         
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.ide.NFref.FirstOrDefault().refNF_Interop.AAMM),                 // AAMM da Referencia da NFe 
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.ide.NFref.FirstOrDefault().refNF_Interop.CNPJ),                 // CNPJ da emissor  Referencia da NFe
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.ide.NFref.FirstOrDefault().refNF_Interop.mod),                  // modelo da Referencia da NFe
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.ide.NFref.FirstOrDefault().refNF_Interop.serie.ToString()),      // serie da Referencia da NFe
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.ide.NFref.FirstOrDefault().refNF_Interop.nNF.ToString()),        // Numero da Referencia da NFe 
                UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.ide.idDest),
                UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.ide.indFinal),
                UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.ide.indPres)
            };

            return dados;
        }

        /// <summary>
        /// Otenha Dados do Emitente
        /// </summary>
        /// <returns>Dados do Emitente</returns>
        public string[] OtenhaDadosEmitente()
        {

            // The order here is the positional layout of the issuer record. The issuer UF is not
            // part of this array.
            string[] dados =
             {
                 
                _nfe.emit.xNome,                                                                             // Razão Social
                _nfe.emit.xFant,                                                                             // Nome Fantasia
                _nfe.emit.EnderEmit_Interop.xLgr,                                                            // Logradouro
                _nfe.emit.EnderEmit_Interop.nro,                                                             // Nro
                _nfe.emit.EnderEmit_Interop.xCpl,                                                            // Complemento
                _nfe.emit.EnderEmit_Interop.xBairro,                                                         // Bairro
                _nfe.emit.EnderEmit_Interop.cMun.ToString(),                                                 // Código do Municipio
                _nfe.emit.EnderEmit_Interop.xMun,                                                            // Nome do Municipio
                _nfe.emit.EnderEmit_Interop.CEP.ToString(),                                                  // Cep
                _nfe.emit.EnderEmit_Interop.fone,                                                            // Telefone
                _nfe.emit.IE,                                                                                // Inscrição Estadual
                _nfe.emit.IM,                                                                                // Inscrição Municipal 
                _nfe.emit.CNAE,                                                                              // CNAE
                _nfe.emit.IEST,                                                                              // Inscrição Estual do Substituto
                UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.emit.CRT)                                        // Código do Regime Tributário            
            };
            return dados;

        }

        /// <summary>
        /// Otenha Dados do Destinatario
        /// </summary>
        /// <returns>Dados do Destinatario</returns>
        public string[] OtenhaDadosDestinatario()
        {

            // Positional layout: recipient, then export, purchase, pickup and delivery blocks,
            // with the recipient IE indicator last. The export, purchase, pickup and delivery
            // objects are read directly, so each of them must be non-null.
            string[] dados =
             {
                UtilitarioNFe.ObtenhaValorDeCpFouCnpj(_nfe.dest.CPF,_nfe.dest.CNPJ),                                    // CPF ou CNPJ
                _nfe.dest.xNome,                                                                                        // Nome
                _nfe.dest.enderDest_Interop.xLgr,                                                                       // Logradouro
                _nfe.dest.enderDest_Interop.nro,                                                                        // Nro
                _nfe.dest.enderDest_Interop.xCpl,                                                                       // Complemento
                _nfe.dest.enderDest_Interop.xBairro,                                                                    // Bairro
                _nfe.dest.enderDest_Interop.cMun.ToString(),                                                            // Codigo Municipio
                _nfe.dest.enderDest_Interop.xMun,                                                                       // Municipio
                _nfe.dest.enderDest_Interop.UF,                                                                         // UF
                _nfe.dest.enderDest_Interop.CEP.ToString(),                                                             // CEP
                _nfe.dest.enderDest_Interop.cPais.ToString(),                                                           // Codigo País
                _nfe.dest.enderDest_Interop.xPais,                                                                      // Nome País
                _nfe.dest.enderDest_Interop.fone,                                                                       // Telefone
                _nfe.dest.IE,                                                                                           // Inscrição Estadual
                _nfe.dest.ISUF,                                                                                         // Inscrição Suframa
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio
                    (UtilitarioNFe.ObtenhaValorEmString(_nfe.Exporta_Interop.UFSaidaPais)),                                // UF Embarque
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio
                    (UtilitarioNFe.ObtenhaValorEmString(_nfe.Exporta_Interop.xLocExporta)),                              // Local de Embarque
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.Compra_Interop.xNEmp),                             // Nota de Empenho
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.Compra_Interop.xPed),                              // Pedido de Compra
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.Compra_Interop.xCont),                             // Contrato de Compra
                _nfe.dest.email,                                                                                        // Email do Destinatario
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio
                    (UtilitarioNFe.ObtenhaValorDeCpFouCnpj(_nfe.retirada.CPF,_nfe.retirada.CNPJ)),                      // CPF ou CNPJ Retirada
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.retirada.xLgr),                                    // Logradouro Retirada
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.retirada.nro),                                     // Nro Retirada
                _nfe.retirada.xCpl,                                                                                     // Complemento Retirada
                _nfe.retirada.xBairro,                                                                                  // Bairro Retirada
                _nfe.retirada.cMun.ToString(),                                                                          // Codigo Municipio Retirada
                _nfe.retirada.xMun,                                                                                     // Municipio Retirada
                _nfe.retirada.UF,                                                                                       // UF Retirada
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio
                    (UtilitarioNFe.ObtenhaValorDeCpFouCnpj(_nfe.entrega.CPF,_nfe.entrega.CNPJ))),                       // CPF ou CNPJ Entrega
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.entrega.xLgr),                                     // Logradouro Entrega
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(_nfe.entrega.nro),                                      // Nro Entrega
                _nfe.entrega.xCpl,                                                                                      // Complemento Entrega
                _nfe.entrega.xBairro,                                                                                   // Bairro Entrega
                _nfe.entrega.cMun.ToString(),                                                                           // Codigo Municipio Entrega
                _nfe.entrega.xMun,                                                                                      // Municipio Entrega
                _nfe.entrega.UF,                                                                                        // UF Entrega
                UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.dest.indIEDest)                                             // indicador da IE do destinatario
            };
            return dados;

        }

        /// <summary>
        /// Obtenha Dados Dos Totalizadores
        /// </summary>
        /// <returns>Dados Dos Totalizadores</returns>
        public string[] ObtenhaDadosTotalizadores()
        {

            // Positional layout of the totals: the ICMS totals, then the ISSQN totals, withheld
            // taxes, the approximate tax burden and the interstate DIFAL totals. All amounts are
            // formatted to two decimals with a point.
            string[] dados =
             {
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vBC),               // Valor BC ICMS
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vICMS),             // Valor Total do ICMS
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vBCST),             // Valor Total da BC do ICMS ST
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vST),               // Valor Total do ICMS ST
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vProd),             // Valor Total dos Produtos e Serviços
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vFrete),            // Valor Total do Frete
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vSeg),              // Valor Total do Seguro
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vDesc),             // Valor Total do Desconto
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vII),               // Valor Total do II                
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vIPI),              // Valor Total do IPI
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vPIS),              // Valor Total do PIS
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vCOFINS),           // Valor Total do COFINS
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vOutro),            // Outras Despesas Acessorias
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vNF),               // Valor Total da Nota
                
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ISSQNtot.vServ)),    // Valor do Total do Serviço sob Não Incidencia ou Não Tributação do ICMS                
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ISSQNtot.vBC),        // Valor  da Base do Calculo do ISS                        
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ISSQNtot.vISS),       // Valor Total do ISS               
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ISSQNtot.vPIS),       // Valor Total do PIS sobrfe os serviços
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ISSQNtot.vCOFINS),    // Valor Total do COFINS sobre os serviços

                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.retTrib.vRetPIS)),          // Valor Retido de PIS
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.retTrib.vRetCOFINS)),       // Valor Retido de COFINS
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.retTrib.vRetCSLL)),         // Valor Retido de CSLL
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.retTrib.vBCIRRF)),          // Valor base de Calculo Retido do IRRF
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.retTrib.vIRRF)),            // Valor Imposto Retido do IRRF
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.retTrib.vBCRetPrev)),       // Valor Base de Calculo de Retenção do Plano de Seguridade Social
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.retTrib.vRetPrev)),         // Valor Imposto Retido do Plano de Seguridade Social
                UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vTotTrib),                                                          // Valor Aproximado do Imposto Carga Tributaria
                
                
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vFCPUFDest)),        // Valor Total do fundo de Combate a Pobreza (FCP) da UF de destino
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vICMSUFDest)),      // Valor Total do ICMS interestadual para a UF de destino
                UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vICMSUFRemet)),     // Valor Total do ICMS interestadual para a UF do Remetente
            };
            return dados;

        }

        /// <summary>
        /// Obtenha os Dados do Transporte
        /// </summary>
        /// <returns>Dados do Transporte</returns>
        public string[] ObtenhaDadosTrasnporte()
        {
            // Interface do Volume, porem obtenha a Primeira [0]
            IVol vol = _nfe.Transp.Vol.FirstOrDefault();

            // Positional layout of the transport record. The CT-e and origin/destination UF slots
            // are always empty strings, which keeps later positions stable.
            string[] dados =
                 {
                    UtilitarioNFe.ObtenhaValorDeEnumerador(_nfe.Transp.ModFrete),                                                               // Modalidade do Frete
                    UtilitarioNFe.ObtenhaValorDeCpFouCnpj(_nfe.Transp.transporta.CPF,_nfe.Transp.transporta.CNPJ),                              // CPF ou CNPJ da Trasportadora
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.transporta.xNome),                                                           // Nome da Transportadora
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.transporta.IE),                                                              // IE da Transportadora
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.transporta.xEnder),                                                          // Endereço da Transportadora
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.transporta.xMun),                                                            // Municipio da Transportadora
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.transporta.UF),                                                              // UF da Transportadora

                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.veicTransp.placa),                                                           // Placa do Veiculo
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.veicTransp.UF),                                                              // UF do Veiculo

                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.ObtenhaValorEmString(vol.qVol)),                              // Quantidade do Volume
                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.ObtenhaValorEmString(vol.esp)),                               // Especie do Volume
                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.ObtenhaValorEmString(vol.marca)),                             // marca
                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.ObtenhaValorEmString(vol.nVol)),                              // Num Volume
                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(vol.pesoL)),                       // Peso Líquido
                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(vol.pesoB)),                       // Peso Bruto
                    
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.veicTransp.RNTC),                                                            // RNTRC

                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Transp.retTransp.vServ)),      // Valor do Serviço Transporte
                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Transp.retTransp.vBCRet)),     // Base de Calco retenção Impostos Transporte
                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Transp.retTransp.pICMSRet)),    // Aliq Impostos Transporte
                    UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Transp.retTransp.vICMSRet)),    // Valor Impostos Transporte
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.retTransp.CFOP),                                                             // CFOP Transporte
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.retTransp.cMunFG),                                                           // Codigo Município Retenção

                    "",                                                                                                                         // Cte Lacre Anterior
                    "",                                                                                                                         // Cte Lacre Atual
                    "",                                                                                                                         // Cte Chave  Acesso

                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.balsa),
                    UtilitarioNFe.ObtenhaValorEmString(_nfe.Transp.vagao),                                                                     // Vagão              

                    "",                                                                                                                         // UF de Origem
                    "",                                                                                                                         // UF de Destino

                };
            return dados;
        }

        /// <summary>
        /// Obtenha Os Dados Dos Produtos
        /// </summary>
        /// <returns>Matriz de Produtos</returns>
        public string[,] ObtenhaDadosProdutos()
        {
            // Matriz de char armazenara os campos dos itens da NFe
            string[,] dados = new string[_nfe.det.Count, 112];

            // Contador de Linhas da Matriz
            int linha = 0;

            // Row order follows the order of _nfe.det, so row n describes the n-th item of the
            // invoice.
            foreach (IDet item in _nfe.det)
            {
                // Somente DI
                  IDI DI = item.Prod_Interop.DI.FirstOrDefault();
                dados[linha, 0] = item.Prod_Interop.cProd;                                                                          // CodigoProduto_RTIE            
                dados[linha, 1] = item.Prod_Interop.cEAN;                                                                           // CodigoEAN_Fab
                dados[linha, 2] = item.Prod_Interop.xProd;                                                                          // DescricaoProduto_RO
                dados[linha, 3] = item.Prod_Interop.NCM;                                                                            // CodigoNCM_SH
                // This takes the first two characters of NCM. An NCM shorter than 2 characters throws
                // ArgumentOutOfRangeException, and a null NCM throws NullReferenceException.
                dados[linha, 4] = item.Prod_Interop.NCM.Substring(0, 2);                                                            // CapitulosNCM
                dados[linha, 5] = item.Prod_Interop.CFOP;                                                                           // CFOP 
                dados[linha, 6] = item.Prod_Interop.uCom;                                                                           // UnidadeComercialProduto_UNCA
                // Quantities use 4 decimal places and unit values use 10, while money totals use
                // 2. The receiving system expects these different precisions column by column.
                dados[linha, 7] = UtilitarioNFe.TrocaVirgulaPorPonto4Casas(item.Prod_Interop.qCom);                                 //QuantidadeComercial_QCA      
                dados[linha, 8] = UtilitarioNFe.TrocaVirgulaPorPonto10Casas(item.Prod_Interop.vUnCom);                              //ValorUnitarioComercialProduto_VUC    
                dados[linha, 9] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Prod_Interop.vProd);                                //ValorTotalbrutoProduto_VTBP     
                dados[linha, 10] = item.Prod_Interop.cEANTrib;                                                                      // CodigoEANTributario_CAEAN
                dados[linha, 11] = item.Prod_Interop.uTrib;                                                                         // UnidadeTributacao_UNTRI    
                dados[linha, 12] = UtilitarioNFe.TrocaVirgulaPorPonto4Casas(item.Prod_Interop.qTrib);                               //QuantidadeTributacao_QTBCEEAN               
                dados[linha, 13] = UtilitarioNFe.TrocaVirgulaPorPonto10Casas(item.Prod_Interop.vUnTrib);                            //ValorUnitarioTributacao_VUT                           
                dados[linha, 14] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Prod_Interop.vFrete);                              //ValorFrete                
                dados[linha, 15] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Prod_Interop.vSeg);                                //ValorSeguro                
                dados[linha, 16] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Prod_Interop.vDesc);                               //ValorDesconto                               
                dados[linha, 17] = UtilitarioNFe.ObtenhaValorDeEnumerador(item.Imposto_Interop.ICMS_Interop.orig);                  //OrigemMercadoria                                 
                dados[linha, 18] = item.Imposto_Interop.ICMS_Interop.CST;                                                           //SituacaoTributariaICMS                            
                dados[linha, 19] = UtilitarioNFe.ObtenhaValorDeEnumerador(item.Imposto_Interop.ICMS_Interop.modBC);                //ModalidadeDeterminacaoBaseCalculoICMS                                 
                dados[linha, 20] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.vBC);                //ValorBaseCalculoICMS                                    
                dados[linha, 21] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.pICMS);              //AliquotaICMS                               
                dados[linha, 22] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.vICMS);               //ValorICMS                                
                dados[linha, 23] = item.Imposto_Interop.IPI_Interop.CST;                                                            //SituacaoTributariaIPI                           
                dados[linha, 24] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.IPI_Interop.vBC);                 //ValorBaseCalculoIPI                                
                dados[linha, 25] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.IPI_Interop.pIPI);                 //AliquotaIPI 25               
                dados[linha, 26] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.IPI_Interop.vIPI);                 //ValorIPI 26                               
                dados[linha, 27] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.II_Interop.vBC);                  //ValorBaseCalcII 27           
                dados[linha, 28] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.II_Interop.vDespAdu);              //ValorDespAduaneiras 28 AII
                dados[linha, 29] = UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.II_Interop.vII));    //ValorImpostoImportacao 29 AII
                dados[linha, 30] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.II_Interop.vIOF);                 //ValorIOFImportacao 30 AII
                dados[linha, 31] = item.Imposto_Interop.PIS_Interop.CST;                                                           //SituacaoTriburariaPIS 31 AII
                dados[linha, 32] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.PIS_Interop.vBC);                 //ValorBaseCalculoPIS 32
                dados[linha, 33] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.PIS_Interop.pPIS);                 //AliquotaPIS 33
                dados[linha, 34] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.PIS_Interop.vPIS);                 //ValirPIS 34  
                dados[linha, 35] = item.Imposto_Interop.COFINS_Interop.CST;                                                         //CodigoSutiacaoTributariaCOFINS
                dados[linha, 36] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.COFINS_Interop.vBC);
                dados[linha, 37] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.COFINS_Interop.pCOFINS);
                dados[linha, 38] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.COFINS_Interop.vCOFINS);

                dados[linha, 39] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ISSQN_Interop.vBC);                //BASE DE CÁLCULO DO ISS                                   
                dados[linha, 40] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ISSQN_Interop.vAliq);              //ALÍQUOTA DO ITEM
                dados[linha, 41] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ISSQN_Interop.vISSQN);            //VALOR DO ISS
                dados[linha, 42] = item.Imposto_Interop.ISSQN_Interop.cMunFG.ToString();                                            //MUNICÍPIO DE INCIDÊNCIA 
                dados[linha, 43] = UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(item.Imposto_Interop.ISSQN_Interop.cListServ);   //CÓDIGO DO SERVIÇO (LISTA ANEXA À LEI COMPLEMENTAR)

                dados[linha, 44] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.COFINS_Interop.vAliqProd);         //FC - AliqCOFINS
                dados[linha, 45] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.PIS_Interop.vAliqProd);            //FB - AliqPIS
                dados[linha, 46] = UtilitarioNFe.ObtenhaValorDeEnumerador(item.Imposto_Interop.ICMS_Interop.modBCST);               //  FEC - modBCST
                dados[linha, 47] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.pMVAST);              //	FED - pMVAST
                dados[linha, 48] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.pRedBCST);            //FEE - pRedBCST
                dados[linha, 49] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.vBCST);               //	FEF - vBCST
                dados[linha, 50] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.pICMSST);             //FEG - pICMSST
                dados[linha, 51] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.vICMSST);             //FEH - vICMSST
                // Column 52 repeats pRedBCST from column 48. The layout keeps both positions.
                dados[linha, 52] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.pRedBCST);            //	FEI -pRedBCST
                // Columns 53 to 59, 70 to 75, 77 to 79, 85, 93 and 94 are written as empty
                // strings, not left null. This way every position in the row holds a string for
                // the consumer.
                dados[linha, 53] = "";                                                                                              // ICMSINTERNODEST			
                dados[linha, 54] = "";                                                                                              // ICMSINTERESTADUAL
                dados[linha, 55] = "";                                                                                              // FEK - FCPUFDest
                dados[linha, 56] = "";                                                                                              // FEL - ICMSufDest
                dados[linha, 57] = "";                                                                                              // ICMSST
                dados[linha, 58] = "";                                                                                              // FCPSTRet
                dados[linha, 59] = "";                                                                                              // ICMSSTRetido
                dados[linha, 60] = UtilitarioNFe.ObtenhaValorDeCampoNaoObrigatorio(UtilitarioNFe.ObtenhaValorEmString(DI.nDI));     //DI - nDI    
                dados[linha, 61] = UtilitarioNFe.ObtenhaDataMesAno(DI.dDI);                                                         //DI_dDi   
                dados[linha, 62] = UtilitarioNFe.ObtenhaValorEmString(DI.xLocDesemb);                                               //DI_xLocDesemb
                dados[linha, 63] = UtilitarioNFe.ObtenhaValorEmString(DI.UFDesemb);                                                 //DI_UFDesemb
                dados[linha, 64] = UtilitarioNFe.ObtenhaDataMesAno(DI.dDesemb);                                                     //DI_dDesemb
                dados[linha, 65] = UtilitarioNFe.ObtenhaValorEmString(DI.cExportador);                                              //DI_cExportador
                // Only the first addition of the first import declaration is exported. Further
                // additions are dropped. An empty adi list makes FirstOrDefault return null, and
                // the member access then throws.
                dados[linha, 66] = UtilitarioNFe.ObtenhaValorEmString(DI.adi.FirstOrDefault().nAdicao);                             //DI_LA_nAdicao
                dados[linha, 67] = UtilitarioNFe.ObtenhaValorEmString(DI.adi.FirstOrDefault().nSeqAdi);                             //DI_LA_nSeqAdi
                dados[linha, 68] = UtilitarioNFe.ObtenhaValorEmString(DI.adi.FirstOrDefault().cFabricante);                         //DI_LA_cFabricante
                dados[linha, 69] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(DI.adi.FirstOrDefault().vDescDI);                       //DI_LA_vDescDI
                dados[linha, 70] = "";                                                                                              //IACB
                dados[linha, 71] = "";                                                                                              //IACB_tpEscritural
                dados[linha, 72] = "";                                                                                              //IACB_indSemRegenmentacao
                dados[linha, 73] = "";                                                                                              //IACB_nRegrExat
                dados[linha, 74] = "";                                                                                              //IACB_xRegrnExat
                dados[linha, 75] = "";                                                                                              //IACB_REOT_motvRedRestoTrib
                dados[linha, 76] = UtilitarioNFe.ObtenhaValorDeEnumerador(item.Prod_Interop.indTot);                                //IdCompoeValorNF
                dados[linha, 77] = "";                                                                                              //SC_indDeduSafra
                dados[linha, 78] = "";                                                                                              //DESIM_nDraw
                dados[linha, 79] = "";                                                                                              //OrigemCredito
                dados[linha, 80] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.pCredSN);             //CM_pCredSN
                dados[linha, 81] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMS_Interop.vCredICMSSN);         //CM_vCredSN
                // Column 82 repeats cProd from column 0.
                dados[linha, 82] = item.Prod_Interop.cProd;                                                                         // Codigo Produto Revenda
                dados[linha, 83] = UtilitarioNFe.ObtenhaValorEmString(item.Prod_Interop.xPed);                                      // Pedido de Compra
                dados[linha, 84] = UtilitarioNFe.ObtenhaValorEmString(item.Prod_Interop.nItemPed);                                  // Numero item HB
                dados[linha, 85] = "";                                                                                              // Pedido de Compra HB
                dados[linha, 86] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Prod_Interop.vOutro);                              // Valor Outras Despesas Acessorias
                dados[linha, 87] = item.Imposto_Interop.IPI_Interop.clEnq;                                                          // IPI - Codigo Enquadramento
                dados[linha, 88] = item.Imposto_Interop.IPI_Interop.CNPJProd;                                                       // Bebidas - seta CNPJ Produtor
                dados[linha, 89] = item.Imposto_Interop.IPI_Interop.cSelo;                                                          // IPI - Codigo Selo
                dados[linha, 90] = item.Imposto_Interop.IPI_Interop.qSelo.ToString();                                               // IPI - Quantidade Selo
                dados[linha, 91] = item.Imposto_Interop.IPI_Interop.cEnq;                                                           // Codigo Enquadramento IPI
                dados[linha, 92] = UtilitarioNFe.ObtenhaValorEmString(item.Prod_Interop.comb_Interop.cProdANP);                     // cProdANP
                dados[linha, 93] = "";                                                                                              // comFG4

                dados[linha, 94] = "";                                                                                              // UFLocalEx.RE
                dados[linha, 95] = UtilitarioNFe.ObtenhaValorEmString(item.Prod_Interop.comb_Interop.UFCons);                       // Combustivel Consumo
                dados[linha, 96] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.vTotTrib);                         //Valor Aproximado Imposto IBPT
                //DI
                dados[linha, 97] = UtilitarioNFe.ObtenhaValorDeEnumerador(DI.tpViaTransp);                                          //DI_tpViaTransp
                dados[linha, 98] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(DI.vAFRMM);                                                 //DI_vAFRMM
                dados[linha, 99] = UtilitarioNFe.ObtenhaValorDeEnumerador(DI.tpIntermedio);                                         //DI_tpIntermedio
                dados[linha, 100] = UtilitarioNFe.ObtenhaValorEmString(DI.CNPJ);                                                    //DI_CNPJ
                dados[linha, 101] = UtilitarioNFe.ObtenhaValorEmString(DI.UFTerceiro);                                              //DI_UFTerceiro
                dados[linha, 102] = UtilitarioNFe.ObtenhaValorEmString(DI.adi.FirstOrDefault().nDraw);                              //DI_LA_nDraw
                
                dados[linha, 103] = item.Prod_Interop.CEST;                                                                         // CEST
                // The DIFAL values in columns 104 to 111 use the comma-to-point helper with two
                // decimals, like the other money columns.
                dados[linha, 104] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMSufDest_Interop.vBCUFDest);      // DIFAL vBCUFDest
                dados[linha, 105] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest);     // DIFAL pFCPUFDest
                dados[linha, 106] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMSufDest_Interop.pICMSUFDest);    // DIFAL pICMSUFDest                
                dados[linha, 107] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMSufDest_Interop.pICMSInter);     // DIFAL pICMSInter
                dados[linha, 108] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMSufDest_Interop.pICMSInterPart); // DIFAL pICMSInterPart
                dados[linha, 109] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest);     // DIFAL vFCPUFDest
                dados[linha, 110] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMSufDest_Interop.vICMSUFDest);    // DIFAL vICMSUFDest
                dados[linha, 111] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.Imposto_Interop.ICMSufDest_Interop.vICMSUFRemet);   // DIFAL vICMSUFRemet


                // Obenha Quantidade de Medicamentos 
                _qtdeMedicamentos += item.Prod_Interop.med.Count;

                // Proxima Linha
                linha++;
            }

            return dados;

        }

        /// <summary>
        /// Obtenha Os Dados De Cobrança 
        /// </summary>
        /// <returns>Matriz de Cobrança</returns>
        public string[,] ObtenhaDadosCobranca()
        {
            string[,] dados;
            // With no installments the matrix still gets one row, so the invoice code and totals
            // in columns 0 to 2 have a place to go. Columns 3 to 5 of that row stay null.
            if (_nfe.Cobr.Dup.Count == 0)
            {
                dados = new string[1, 6];
            }
            else
            {
                dados = new string[_nfe.Cobr.Dup.Count, 6];
            }
            
            // Only row 0 carries the invoice code and totals. In later installment rows, columns 0
            // to 2 stay null, and consumers must read them from the first row.
            dados[0, 0] = _nfe.ide.cNF.ToString();

            // Columns 1 and 2 both take the invoice total vNF, formatted to two decimals with a
            // point. With vNF 1234,5 both hold "1234.50", assuming the helper formats as its name
            // says.
            dados[0, 1] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vNF);
            dados[0, 2] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(_nfe.Total_Interop.ICMSTot.vNF);

            // Contador de Linhas da Matriz
            int linha = 0;

            // One row per installment, in the order of Cobr.Dup. linha never goes past the row
            // count, because the matrix was sized from the same Dup.Count.
            foreach (IDup item in _nfe.Cobr.Dup)
            {
                dados[linha, 3] = item.nDup;
                dados[linha, 4] = UtilitarioNFe.ObtenhaDataMesAno(item.dVenc);
                dados[linha, 5] = UtilitarioNFe.TrocaVirgulaPorPonto2Casas(item.vDup);

                // Proxima Linha
                linha++;
            }

            return dados;
        }

        /// <summary>
        /// Obtenha Da Informações Adicionais 
        /// </summary>
        /// <returns>Dados Informações Adicionais</returns>
        public string[] ObtenhaInformacoesAdcionais()
        {
            // The last three entries are always empty strings, so that the array length matches
            // what the consumer expects.
            string[] dados =
            {
                _nfe.InfAdic.infAdFisco,              // Informação Do Fisco
                _nfe.InfAdic.infCpl,                  // Informação Do Contribuinte
                "",                                   // codSenha Inf busca pedido
                "",                                   // NumPedido Inf busca pedido
                ""                                    // CodigoTicketRegimeEspecialClient                
            };

            return dados;
        }


        /// <summary>
        /// Obtenha Dados Da Rastreabilidade de Medicamentos
        /// </summary>
        /// <returns>Matriz de Medicamentos</returns>
        public string[,] ObtenhaDadosMedicamentos()
        {
            // The row count comes from _qtdeMedicamentos, which only ObtenhaDadosProdutos fills,
            // so ObtenhaDadosProdutos must run first on this instance. Called before it, the
            // method returns an empty 0x6 matrix even when the items carry medicine batches.
            string[,] dados = new string[_qtdeMedicamentos, 6];

            // Valida Se Possui Restreabilidade 
            if (_qtdeMedicamentos == 0) return dados;
            // Contador Linha Matriz
            int linha = 0;

            // Rows are filled in item order and then batch order, the same order in which
            // ObtenhaDadosProdutos counted them. The linha index therefore ends exactly at
            // _qtdeMedicamentos, as long as the counts have not changed since then.
            foreach (IDet item in _nfe.det)
            {
                foreach (IMed medicamentos in item.Prod_Interop.med)
                {
                    dados[linha, 0] = item.Prod_Interop.cProd;          // Código do produto
                    dados[linha, 1] = medicamentos.nLote;               // Lote
                    dados[linha, 2] = UtilitarioNFe.TrocaVirgulaPorPonto4Casas(medicamentos.qLote); // Quantidade
                    dados[linha, 3] = UtilitarioNFe.ObtenhaDataMesAno(medicamentos.dFab);     // Data Fab 
                    dados[linha, 4] = UtilitarioNFe.ObtenhaDataMesAno(medicamentos.dVal);     // Data Val 
                    dados[linha, 5] = UtilitarioNFe.TrocaVirgulaPorPonto4Casas(medicamentos.vPMC);// preço Maximo Consumidor

                    // Proxima Linha
                    linha++;
                }
            }

            return dados;
        }


    }
}
