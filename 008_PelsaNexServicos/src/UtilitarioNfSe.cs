/*
 * Builds the XML text for an NFSe submission and for an NFSe query by walking an INFSe object
 * graph and turning each section into an element of an XmlDocument. GerarXml and ConsultaNFSe each
 * start a new document in the inherited doc field. Every GerarElemento method creates its element
 * from that document, so they work only after one of those two entry points has set it. Fields are
 * written with the inherited wCampo, which takes no target element, so each generator first points
 * the shared nodeCurrent field at the element it is filling. Child generators move nodeCurrent, so
 * a parent that writes its own fields after appending children must set nodeCurrent back first.
 */
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;
using System.Collections.Generic;
using System.Xml;

namespace PelsaNex.Servicos
{
    /// <summary>
    /// Inherits doc, nodeCurrent and wCampo from EscritaXML. The document being built and the write
    /// target both live in these instance fields, so one instance can build only one document at a
    /// time. Two overlapping calls on the same instance would overwrite each other's doc and
    /// nodeCurrent.
    /// </summary>
    public class UtilitarioNfSe : EscritaXML
    {
        /// <summary>
        /// Entry point for a submission: returns the serialized Envio document, which holds two
        /// fixed header elements and one RPS element built from nfSe.Rps. Both nfSe and nfSe.Rps
        /// are dereferenced without a check, so both must be non-null.
        /// </summary>
        public string GerarXml(INFSe nfSe)
        {
            // A document may have only one root element, so reusing the previous call's document
            // would make doc.AppendChild(env) throw; a fresh one is created on every call.
            doc = new XmlDocument();

            // The header values are built with CreateElement and InnerText directly rather than
            // wCampo, so they do not depend on where nodeCurrent points.
            XmlElement env = doc.CreateElement("Envio");
            XmlElement modelo = doc.CreateElement("ModeloDocumento");
            XmlElement versao = doc.CreateElement("Versao");
            modelo.InnerText = "NFSe";
            versao.InnerText = "1.0";
            env.AppendChild(modelo);
            env.AppendChild(versao);
            // GerarElementoRps creates its element from doc, which is why doc is replaced before
            // this call. The header children are appended first, so they come before RPS in the
            // output.
            env.AppendChild(GerarElementoRps(nfSe.Rps));

            // env is attached only after all of its content is built. Until then the tree exists
            // detached, which AppendChild allows because every node comes from this same document.
            doc.AppendChild(env);

            // No XML declaration node is ever created, so the returned text starts directly with
            // the Envio element.
            return doc.OuterXml;
        }

        /// <summary>
        /// Builds the RPS element in four phases: its own leading fields, the optional sections in
        /// a fixed order, a reset of nodeCurrent, then its trailing fields. A section whose
        /// property is null is skipped entirely, so it produces no element rather than an empty
        /// one. The order of the if blocks below is the order of the section elements in the
        /// output.
        /// </summary>
        public XmlElement GerarElementoRps(IRps rps)
        {
            // The element is created from the shared doc, so it can be appended only into the
            // document that is current on this instance.
            XmlElement IRpsIn = doc.CreateElement("RPS");

            // wCampo is given no parent, so the calls that follow target RPS only because
            // nodeCurrent points at it here.
            nodeCurrent = IRpsIn;

            // The type tag and the Obrigatorio or Opcional flag are handed to wCampo unchanged;
            // what each combination produces is decided there, not in this class.
            wCampo(rps.RpsNumero, TpcnTipoCampo.tcStr, "RPSNumero", ObOp.Obrigatorio);
            wCampo(rps.RpsSerie, TpcnTipoCampo.tcStr, "RPSSerie", ObOp.Obrigatorio);
            wCampo(rps.RpsTipo, TpcnTipoCampo.tcStr, "RPSTipo", ObOp.Obrigatorio);
            // dEmis is tagged tcDatahora while dCompetencia uses tcData, so the two dates are
            // passed with different type tags.
            wCampo(rps.DEmis, TpcnTipoCampo.tcDatahora, "dEmis", ObOp.Obrigatorio);
            wCampo(rps.DCompetencia, TpcnTipoCampo.tcData, "dCompetencia", ObOp.Opcional);
            wCampo(rps.LocalPrestServ, TpcnTipoCampo.tcStr, "LocalPrestServ", ObOp.Opcional);
            wCampo(rps.NatOp, TpcnTipoCampo.tcStr, "natOp", ObOp.Obrigatorio);
            wCampo(rps.Operacao, TpcnTipoCampo.tcStr, "Operacao", ObOp.Obrigatorio);
            wCampo(rps.NumProcesso, TpcnTipoCampo.tcStr, "NumProcesso", ObOp.Opcional);
            wCampo(rps.RegEspTrib, TpcnTipoCampo.tcStr, "RegEspTrib", ObOp.Opcional);
            wCampo(rps.OptSn, TpcnTipoCampo.tcStr, "OptSN", ObOp.Obrigatorio);
            wCampo(rps.IncCult, TpcnTipoCampo.tcStr, "IncCult", ObOp.Obrigatorio);
            wCampo(rps.Status, TpcnTipoCampo.tcStr, "Status", ObOp.Obrigatorio);
            wCampo(rps.CVerificaRps, TpcnTipoCampo.tcStr, "cVerificaRPS", ObOp.Opcional);
            wCampo(rps.EmpreitadaGlobal, TpcnTipoCampo.tcStr, "EmpreitadaGlobal", ObOp.Opcional);
            wCampo(rps.TpAmb, TpcnTipoCampo.tcStr, "tpAmb", ObOp.Obrigatorio);

            // Each generator below sets nodeCurrent to its own new element, so after the first
            // non-null section nodeCurrent no longer points at RPS.
            if (rps.RpsSubs != null)
                IRpsIn.AppendChild(GerarElementoRpsSubs(rps.RpsSubs));

            if (rps.Prestador != null)
                IRpsIn.AppendChild(GerarElementoPrestador(rps.Prestador));

            if (rps.ListaItens != null)
                IRpsIn.AppendChild(GerarElementoListaItens(rps.ListaItens));

            if (rps.ListaParcelas != null)
                IRpsIn.AppendChild(GerarElementoListaParcelas(rps.ListaParcelas));

            if (rps.Servico != null)
                IRpsIn.AppendChild(GerarElementoServico(rps.Servico));

            if (rps.Tomador != null)
                IRpsIn.AppendChild(GerarElementoTomador(rps.Tomador));

            if (rps.IntermServico != null)
                IRpsIn.AppendChild(GerarElementoIntermServico(rps.IntermServico));

            if (rps.ConstCivil != null)
                IRpsIn.AppendChild(GerarElementoConstCivil(rps.ConstCivil));

            if (rps.ListaDed != null)
                IRpsIn.AppendChild(GerarElementoListaDed(rps.ListaDed));

            if (rps.Transportadora != null)
                IRpsIn.AppendChild(GerarElementoTransportadora(rps.Transportadora));

            // Restores the write target before the trailing fields. Without it, these four fields
            // would land inside whichever section was generated last, for example inside
            // Transportadora, or inside the last Item if ListaItens was the only section present.
            // When every section is null, this assignment changes nothing.
            nodeCurrent = IRpsIn;
            wCampo(rps.NfsOutrasinformacoes, TpcnTipoCampo.tcStr, "NFSOutrasinformacoes", ObOp.Opcional);
            wCampo(rps.RpsCanhoto, TpcnTipoCampo.tcStr, "RPSCanhoto", ObOp.Opcional);
            wCampo(rps.Arquivo, TpcnTipoCampo.tcStr, "Arquivo", ObOp.Opcional);
            wCampo(rps.ExtensaoArquivo, TpcnTipoCampo.tcStr, "ExtensaoArquivo", ObOp.Opcional);

            // Returned detached; GerarXml appends it under Envio after the header elements.
            return IRpsIn;
        }
        /// <summary>
        /// Called only when Rps.RpsSubs is non-null. It leaves nodeCurrent on RPSSub when it
        /// returns.
        /// </summary>
        public XmlElement GerarElementoRpsSubs(IRpsSubs rpsSubs)
        {
            XmlElement IRpsSubs = doc.CreateElement("RPSSub");
            nodeCurrent = IRpsSubs;

            wCampo(rpsSubs.SubsNumero, TpcnTipoCampo.tcStr, "SubsNumero", ObOp.Obrigatorio);
            wCampo(rpsSubs.SubsSerie, TpcnTipoCampo.tcStr, "SubsSerie", ObOp.Obrigatorio);
            wCampo(rpsSubs.SubsTipo, TpcnTipoCampo.tcStr, "SubsTipo", ObOp.Obrigatorio);
            wCampo(rpsSubs.SubsNfSeNumero, TpcnTipoCampo.tcStr, "SubsNFSeNumero", ObOp.Opcional);

            return IRpsSubs;
        }
        /// <summary>
        /// Writes the provider's own fields first and only then appends enderPrest. The order
        /// matters because GerarElementoEnderPrest moves nodeCurrent, so any wCampo call placed
        /// after that append would write into enderPrest instead of Prestador.
        /// </summary>
        public XmlElement GerarElementoPrestador(IPrestador prestador)
        {
            XmlElement IPrestadorIn = doc.CreateElement("Prestador");
            nodeCurrent = IPrestadorIn;

            // CNPJ_prest and CPF_prest are both passed as Obrigatorio; how an empty value under
            // that flag is handled is left to wCampo.
            wCampo(prestador.CnpjPrest, TpcnTipoCampo.tcStr, "CNPJ_prest", ObOp.Obrigatorio);
            wCampo(prestador.CpfPrest, TpcnTipoCampo.tcStr, "CPF_prest", ObOp.Obrigatorio);
            wCampo(prestador.XNome, TpcnTipoCampo.tcStr, "xNome", ObOp.Obrigatorio);
            wCampo(prestador.XFant, TpcnTipoCampo.tcStr, "xFant", ObOp.Obrigatorio);
            wCampo(prestador.Im, TpcnTipoCampo.tcStr, "IM", ObOp.Opcional);
            wCampo(prestador.Ie, TpcnTipoCampo.tcStr, "IE", ObOp.Opcional);
            wCampo(prestador.Cmc, TpcnTipoCampo.tcStr, "CMC", ObOp.Obrigatorio);

            // EnderPrest is not null-checked the way the sections in GerarElementoRps are. Its
            // generator reads its members directly, so Prestador.EnderPrest must be set whenever
            // Prestador is.
            IPrestadorIn.AppendChild(GerarElementoEnderPrest(prestador.EnderPrest));

            return IPrestadorIn;
        }
        /// <summary>
        /// Fills enderPrest and leaves nodeCurrent pointing at it, which GerarElementoRps later
        /// undoes with its reset.
        /// </summary>
        public XmlElement GerarElementoEnderPrest(IEnderPrest enderPrest)
        {
            XmlElement IEnderPrestIn = doc.CreateElement("enderPrest");
            nodeCurrent = IEnderPrestIn;

            wCampo(enderPrest.TpEnd, TpcnTipoCampo.tcStr, "TPEnd", ObOp.Obrigatorio);
            wCampo(enderPrest.XLgr, TpcnTipoCampo.tcStr, "xLgr", ObOp.Obrigatorio);
            wCampo(enderPrest.Nro, TpcnTipoCampo.tcStr, "nro", ObOp.Opcional);
            wCampo(enderPrest.XCpl, TpcnTipoCampo.tcStr, "xCpl", ObOp.Opcional);
            wCampo(enderPrest.XBairro, TpcnTipoCampo.tcStr, "xBairro", ObOp.Obrigatorio);
            wCampo(enderPrest.CMun, TpcnTipoCampo.tcStr, "cMun", ObOp.Obrigatorio);
            wCampo(enderPrest.Uf, TpcnTipoCampo.tcStr, "UF", ObOp.Obrigatorio);
            wCampo(enderPrest.Cep, TpcnTipoCampo.tcStr, "CEP", ObOp.Obrigatorio);
            wCampo(enderPrest.Fone, TpcnTipoCampo.tcStr, "fone", ObOp.Opcional);
            wCampo(enderPrest.Email, TpcnTipoCampo.tcStr, "Email", ObOp.Opcional);

            return IEnderPrestIn;
        }
        /// <summary>
        /// Wraps one Item element per list entry, in list order, inside ListaItens. An empty list
        /// yields an empty ListaItens element. A null list would make foreach throw
        /// NullReferenceException, but GerarElementoRps calls this only when ListaItens is
        /// non-null. nodeCurrent is left on the last Item.
        /// </summary>
        public XmlElement GerarElementoListaItens(List<IItem> listaItens)
        {
            XmlElement IListaItensIn = doc.CreateElement("ListaItens");

            foreach (var IItemIn in listaItens)
            {
                XmlElement Item = doc.CreateElement("Item");
                // Each entry gets its own element, and nodeCurrent is moved to it before its
                // fields are written, so entries never mix fields. With two entries, the first
                // pass fills one Item and the second pass fills a new Item appended after it.
                nodeCurrent = Item;

                wCampo(IItemIn.ItemSeq, TpcnTipoCampo.tcStr, "ItemSeq", ObOp.Obrigatorio);
                wCampo(IItemIn.ItemCod, TpcnTipoCampo.tcStr, "ItemCod", ObOp.Obrigatorio);
                wCampo(IItemIn.ItemDesc, TpcnTipoCampo.tcStr, "ItemDesc", ObOp.Obrigatorio);
                // ItemQtde, ItemvUnit and most value fields use tcDec2, while ItemAliquota,
                // ItemVlrTotal and the ItemValAliq fields use tcDec4.
                wCampo(IItemIn.ItemQtde, TpcnTipoCampo.tcDec2, "ItemQtde", ObOp.Obrigatorio);
                wCampo(IItemIn.ItemvUnIt, TpcnTipoCampo.tcDec2, "ItemvUnit", ObOp.Obrigatorio);
                wCampo(IItemIn.ItemuMed, TpcnTipoCampo.tcStr, "ItemuMed", ObOp.Opcional);
                wCampo(IItemIn.ItemvlDed, TpcnTipoCampo.tcDec2, "ItemvlDed", ObOp.Opcional);
                wCampo(IItemIn.ItemTrIbutavel, TpcnTipoCampo.tcStr, "ItemTributavel", ObOp.Opcional);
                wCampo(IItemIn.ItemcCnae, TpcnTipoCampo.tcStr, "ItemcCnae", ObOp.Opcional);
                wCampo(IItemIn.ItemTributMunicipio, TpcnTipoCampo.tcStr, "ItemTributMunicipio", ObOp.Opcional);
                wCampo(IItemIn.ItemnAlvara, TpcnTipoCampo.tcStr, "ItemnAlvara", ObOp.Opcional);
                wCampo(IItemIn.ItemvIss, TpcnTipoCampo.tcDec2, "ItemvIss", ObOp.Obrigatorio);
                wCampo(IItemIn.ItemvDesconto, TpcnTipoCampo.tcDec2, "ItemvDesconto", ObOp.Opcional);
                wCampo(IItemIn.ItemAliquota, TpcnTipoCampo.tcDec4, "ItemAliquota", ObOp.Obrigatorio);
                wCampo(IItemIn.ItemVlrTotal, TpcnTipoCampo.tcDec4, "ItemVlrTotal", ObOp.Opcional);
                wCampo(IItemIn.ItemBaseCalculo, TpcnTipoCampo.tcDec2, "ItemBaseCalculo", ObOp.Obrigatorio);
                wCampo(IItemIn.ItemvlrIssRetido, TpcnTipoCampo.tcDec2, "ItemvlrISSRetido", ObOp.Opcional);
                wCampo(IItemIn.ItemRespRetencao, TpcnTipoCampo.tcStr, "ItemRespRetencao", ObOp.Opcional);
                wCampo(IItemIn.ItemIteListServico, TpcnTipoCampo.tcStr, "ItemIteListServico", ObOp.Obrigatorio);
                wCampo(IItemIn.ItemExigibilidadeIss, TpcnTipoCampo.tcStr, "ItemExigibilidadeISS", ObOp.Obrigatorio);
                wCampo(IItemIn.ItemcMunIncidencia, TpcnTipoCampo.tcStr, "ItemcMunIncidencia", ObOp.Opcional);
                wCampo(IItemIn.ItemNumProcesso, TpcnTipoCampo.tcStr, "ItemNumProcesso", ObOp.Opcional);
                wCampo(IItemIn.ItemDedTipo, TpcnTipoCampo.tcStr, "ItemDedTipo", ObOp.Opcional);
                wCampo(IItemIn.ItemDedCpfRef, TpcnTipoCampo.tcStr, "ItemDedCPFRef", ObOp.Opcional);
                wCampo(IItemIn.ItemDedCnpjRef, TpcnTipoCampo.tcStr, "ItemDedCNPJRef", ObOp.Opcional);
                wCampo(IItemIn.ItemDedNfRef, TpcnTipoCampo.tcStr, "ItemDedNFRef", ObOp.Opcional);
                wCampo(IItemIn.ItemDedvlTotRef, TpcnTipoCampo.tcDec2, "ItemDedvlTotRef", ObOp.Opcional);
                wCampo(IItemIn.ItemDedPer, TpcnTipoCampo.tcDec2, "ItemDedPer", ObOp.Opcional);
                wCampo(IItemIn.ItemDedValor, TpcnTipoCampo.tcDec2, "ItemDedValor", ObOp.Opcional);
                wCampo(IItemIn.ItemVlrLiquido, TpcnTipoCampo.tcDec2, "ItemVlrLiquido", ObOp.Opcional);
                wCampo(IItemIn.ItemValAliqInss, TpcnTipoCampo.tcDec4, "ItemValAliqINSS", ObOp.Opcional);
                wCampo(IItemIn.ItemValInss, TpcnTipoCampo.tcDec2, "ItemValINSS", ObOp.Opcional);
                wCampo(IItemIn.ItemValAliqIr, TpcnTipoCampo.tcDec4, "ItemValAliqIR", ObOp.Opcional);
                wCampo(IItemIn.ItemValIr, TpcnTipoCampo.tcDec2, "ItemValIR", ObOp.Opcional);
                wCampo(IItemIn.ItemValAliqCofins, TpcnTipoCampo.tcDec4, "ItemValAliqCOFINS", ObOp.Opcional);
                wCampo(IItemIn.ItemValCofins, TpcnTipoCampo.tcDec2, "ItemValCOFINS", ObOp.Opcional);
                wCampo(IItemIn.ItemValAliqCsll, TpcnTipoCampo.tcDec4, "ItemValAliqCSLL", ObOp.Opcional);
                wCampo(IItemIn.ItemValCsll, TpcnTipoCampo.tcDec2, "ItemValCSLL", ObOp.Opcional);
                wCampo(IItemIn.ItemValAliqPis, TpcnTipoCampo.tcDec4, "ItemValAliqPIS", ObOp.Opcional);
                wCampo(IItemIn.ItemValPis, TpcnTipoCampo.tcDec2, "ItemValPIS", ObOp.Opcional);
                wCampo(IItemIn.ItemRedBcRetido, TpcnTipoCampo.tcDec2, "ItemRedBCRetido", ObOp.Opcional);
                wCampo(IItemIn.ItemBcRetido, TpcnTipoCampo.tcDec2, "ItemBCRetido", ObOp.Opcional);
                wCampo(IItemIn.ItemValAliqIssRetido, TpcnTipoCampo.tcDec4, "ItemValAliqISSRetido", ObOp.Opcional);
                wCampo(IItemIn.ItemPaisImpDevido, TpcnTipoCampo.tcStr, "ItemPaisImpDevido", ObOp.Opcional);
                wCampo(IItemIn.ItemCst, TpcnTipoCampo.tcStr, "ItemCST", ObOp.Opcional);
                wCampo(IItemIn.ItemJustDed, TpcnTipoCampo.tcStr, "ItemJustDed", ObOp.Opcional);
                wCampo(IItemIn.ItemvOutrasRetencoes, TpcnTipoCampo.tcDec2, "ItemvOutrasRetencoes", ObOp.Opcional);
                wCampo(IItemIn.ItemDescIncondicionado, TpcnTipoCampo.tcDec2, "ItemDescIncondicionado", ObOp.Opcional);
                wCampo(IItemIn.ItemDescCondicionado, TpcnTipoCampo.tcDec2, "ItemDescCondicionado", ObOp.Opcional);

                // Appended inside the loop, once per entry, so the child order of ListaItens
                // follows the list order.
                IListaItensIn.AppendChild(Item);
            }

            return IListaItensIn;
        }
        /// <summary>
        /// Uses the same per-entry pattern as ListaItens: one Parcela per entry in list order, and
        /// an empty ListaParcelas for an empty list. Every field here is passed as Opcional.
        /// </summary>
        public XmlElement GerarElementoListaParcelas(List<IParcela> listaParcelas)
        {
            XmlElement IListaParcelasIn = doc.CreateElement("ListaParcelas");

            foreach (var IParcelaIn in listaParcelas)
            {
                XmlElement Parcela = doc.CreateElement("Parcela");
                nodeCurrent = Parcela;

                wCampo(IParcelaIn.PrcSequencial, TpcnTipoCampo.tcStr, "PrcSequencial", ObOp.Opcional);
                wCampo(IParcelaIn.PrcValor, TpcnTipoCampo.tcDec2, "PrcValor", ObOp.Opcional);
                wCampo(IParcelaIn.PrcDtaVencimento, TpcnTipoCampo.tcData, "PrcDtaVencimento", ObOp.Opcional);
                wCampo(IParcelaIn.PrcNroFatura, TpcnTipoCampo.tcStr, "PrcNroFatura", ObOp.Opcional);
                wCampo(IParcelaIn.PrcTipVenc, TpcnTipoCampo.tcStr, "PrcTipVenc", ObOp.Opcional);
                wCampo(IParcelaIn.PrcDscTipVenc, TpcnTipoCampo.tcStr, "PrcDscTipVenc", ObOp.Opcional);
                wCampo(IParcelaIn.PrcValLiquido, TpcnTipoCampo.tcDec2, "PrcValLiquido", ObOp.Opcional);
                wCampo(IParcelaIn.PrcValDesconto, TpcnTipoCampo.tcDec2, "PrcValDesconto", ObOp.Opcional);

                IListaParcelasIn.AppendChild(Parcela);
            }

            return IListaParcelasIn;
        }
        /// <summary>
        /// Builds Servico with its two child elements first and its own fields after them, so
        /// Valores and LocalPrestacao come before IteListServico in the output. Valores and
        /// LocalPrestacao are read without a null check, so both must be set whenever Servico is.
        /// </summary>
        public XmlElement GerarElementoServico(IServico servico)
        {
            XmlElement IServicoIn = doc.CreateElement("Servico");

            // Each of these calls moves nodeCurrent into its own element, first Valores and then
            // LocalPrestacao.
            IServicoIn.AppendChild(GerarElementoValores(servico.Valores));
            IServicoIn.AppendChild(GerarElementoLocalPrestacao(servico.LocalPrestacao));

            // This must come after the two child calls. If it were set earlier, it would be
            // overwritten, and the fields below would be written into LocalPrestacao.
            nodeCurrent = IServicoIn;

            wCampo(servico.IteListServico, TpcnTipoCampo.tcStr, "IteListServico", ObOp.Obrigatorio);
            wCampo(servico.FPagamento, TpcnTipoCampo.tcStr, "fPagamento", ObOp.Opcional);
            wCampo(servico.TributMunicipio, TpcnTipoCampo.tcStr, "TributMunicipio", ObOp.Obrigatorio);
            wCampo(servico.Discriminacao, TpcnTipoCampo.tcStr, "Discriminacao", ObOp.Obrigatorio);
            wCampo(servico.CMun, TpcnTipoCampo.tcStr, "cMun", ObOp.Obrigatorio);
            wCampo(servico.SerQuantidade, TpcnTipoCampo.tcDec2, "SerQuantidade", ObOp.Opcional);
            wCampo(servico.SerUnidade, TpcnTipoCampo.tcStr, "SerUnidade", ObOp.Opcional);
            wCampo(servico.SerNumAlvara, TpcnTipoCampo.tcStr, "SerNumAlvara", ObOp.Opcional);
            wCampo(servico.PaiPreServico, TpcnTipoCampo.tcStr, "PaiPreServico", ObOp.Opcional);
            wCampo(servico.CMunIncidencia, TpcnTipoCampo.tcStr, "cMunIncidencia", ObOp.Opcional);
            wCampo(servico.ObrigoMunic, TpcnTipoCampo.tcStr, "ObrigoMunic", ObOp.Opcional);
            wCampo(servico.CodigoAtividadeEconomica, TpcnTipoCampo.tcStr, "CodigoAtividadeEconomica", ObOp.Opcional);

            return IServicoIn;
        }
        /// <summary>
        /// Amounts use tcDec2, and the ValAliq fields and CargaTribPercentual use tcDec4. This
        /// leaves nodeCurrent on Valores, which GerarElementoLocalPrestacao replaces right after.
        /// </summary>
        public XmlElement GerarElementoValores(IValores valores)
        {
            XmlElement IValoresIn = doc.CreateElement("Valores");
            nodeCurrent = IValoresIn;

            wCampo(valores.ValServicos, TpcnTipoCampo.tcDec2, "ValServicos", ObOp.Obrigatorio);
            wCampo(valores.ValDeducoes, TpcnTipoCampo.tcDec2, "ValDeducoes", ObOp.Opcional);
            wCampo(valores.ValPis, TpcnTipoCampo.tcDec2, "ValPIS", ObOp.Opcional);
            wCampo(valores.ValCofins, TpcnTipoCampo.tcDec2, "ValCOFINS", ObOp.Opcional);
            wCampo(valores.ValInss, TpcnTipoCampo.tcDec2, "ValINSS", ObOp.Opcional);
            wCampo(valores.ValIr, TpcnTipoCampo.tcDec2, "ValIR", ObOp.Opcional);
            wCampo(valores.ValCsll, TpcnTipoCampo.tcDec2, "ValCSLL", ObOp.Opcional);
            wCampo(valores.Tributavel, TpcnTipoCampo.tcStr, "Tributavel", ObOp.Obrigatorio);
            wCampo(valores.ValIss, TpcnTipoCampo.tcDec2, "ValISS", ObOp.Obrigatorio);
            wCampo(valores.ValIssRetido, TpcnTipoCampo.tcDec2, "ValISSRetido", ObOp.Opcional);
            wCampo(valores.ValOutrasRetencoes, TpcnTipoCampo.tcDec2, "ValOutrasRetencoes", ObOp.Opcional);
            wCampo(valores.ValBaseCalculo, TpcnTipoCampo.tcDec2, "ValBaseCalculo", ObOp.Obrigatorio);
            wCampo(valores.ValAliqIss, TpcnTipoCampo.tcDec4, "ValAliqISS", ObOp.Obrigatorio);
            wCampo(valores.ValAliqPis, TpcnTipoCampo.tcDec4, "ValAliqPIS", ObOp.Opcional);
            wCampo(valores.ValAliqCofins, TpcnTipoCampo.tcDec4, "ValAliqCOFINS", ObOp.Opcional);
            wCampo(valores.ValAliqIr, TpcnTipoCampo.tcDec4, "ValAliqIR", ObOp.Opcional);
            wCampo(valores.ValAliqCsll, TpcnTipoCampo.tcDec4, "ValAliqCSLL", ObOp.Opcional);
            wCampo(valores.ValAliqInss, TpcnTipoCampo.tcDec4, "ValAliqINSS", ObOp.Opcional);
            wCampo(valores.ValLiquido, TpcnTipoCampo.tcDec2, "ValLiquido", ObOp.Obrigatorio);
            wCampo(valores.ValDescIncond, TpcnTipoCampo.tcDec2, "ValDescIncond", ObOp.Opcional);
            wCampo(valores.ValDescCond, TpcnTipoCampo.tcDec2, "ValDescCond", ObOp.Obrigatorio);
            wCampo(valores.ValAliqIsSoMunic, TpcnTipoCampo.tcDec4, "ValAliqISSoMunic", ObOp.Opcional);
            wCampo(valores.InfValPis, TpcnTipoCampo.tcDec2, "InfValPIS", ObOp.Opcional);
            wCampo(valores.InfValCofins, TpcnTipoCampo.tcDec2, "InfValCOFINS", ObOp.Opcional);
            wCampo(valores.ValLiqFatura, TpcnTipoCampo.tcDec2, "ValLiqFatura", ObOp.Opcional);
            wCampo(valores.ValBcissRetido, TpcnTipoCampo.tcDec2, "ValBCISSRetido", ObOp.Opcional);
            wCampo(valores.CargaTribValor, TpcnTipoCampo.tcDec2, "CargaTribValor", ObOp.Opcional);
            wCampo(valores.CargaTribPercentual, TpcnTipoCampo.tcDec4, "CargaTribPercentual", ObOp.Opcional);
            wCampo(valores.CargaTribFonte, TpcnTipoCampo.tcStr, "CargaTribFonte", ObOp.Opcional);
            wCampo(valores.JustDed, TpcnTipoCampo.tcStr, "JustDed", ObOp.Opcional);

            return IValoresIn;
        }
        /// <summary>
        /// Every field is passed as Obrigatorio. nodeCurrent is left here, which is why
        /// GerarElementoServico resets it before writing its own fields.
        /// </summary>
        public XmlElement GerarElementoLocalPrestacao(ILocalPrestacao localPrestacao)
        {
            XmlElement ILocalPrestacaoIn = doc.CreateElement("LocalPrestacao");
            nodeCurrent = ILocalPrestacaoIn;

            wCampo(localPrestacao.SerEndTpLgr, TpcnTipoCampo.tcStr, "SerEndTpLgr", ObOp.Obrigatorio);
            wCampo(localPrestacao.SerEndLgr, TpcnTipoCampo.tcStr, "SerEndLgr", ObOp.Obrigatorio);
            wCampo(localPrestacao.SerEndNumero, TpcnTipoCampo.tcStr, "SerEndNumero", ObOp.Obrigatorio);
            wCampo(localPrestacao.SerEndComplemento, TpcnTipoCampo.tcStr, "SerEndComplemento", ObOp.Obrigatorio);
            wCampo(localPrestacao.SerEndBairro, TpcnTipoCampo.tcStr, "SerEndBairro", ObOp.Obrigatorio);
            wCampo(localPrestacao.SerEndxMun, TpcnTipoCampo.tcStr, "SerEndxMun", ObOp.Obrigatorio);
            wCampo(localPrestacao.SerEndcMun, TpcnTipoCampo.tcStr, "SerEndcMun", ObOp.Obrigatorio);
            wCampo(localPrestacao.SerEndCep, TpcnTipoCampo.tcStr, "SerEndCep", ObOp.Obrigatorio);
            wCampo(localPrestacao.SerEndSiglaUf, TpcnTipoCampo.tcStr, "SerEndSiglaUF", ObOp.Obrigatorio);

            return ILocalPrestacaoIn;
        }
        /// <summary>
        /// Every field is passed as Opcional, and all but two are read from tomador.
        /// </summary>
        public XmlElement GerarElementoTomador(ITomador tomador)
        {
            XmlElement ITomadorIn = doc.CreateElement("Tomador");
            nodeCurrent = ITomadorIn;

            wCampo(tomador.TomaCnpj, TpcnTipoCampo.tcStr, "TomaCNPJ", ObOp.Opcional);
            wCampo(tomador.TomaCpf, TpcnTipoCampo.tcStr, "TomaCPF", ObOp.Opcional);
            wCampo(tomador.TomaIm, TpcnTipoCampo.tcStr, "TomaIM", ObOp.Opcional);
            wCampo(tomador.TomaRazaoSocial, TpcnTipoCampo.tcStr, "TomaRazaoSocial", ObOp.Opcional);
            wCampo(tomador.TomatpLgr, TpcnTipoCampo.tcStr, "TomatpLgr", ObOp.Opcional);
            wCampo(tomador.TomaEndereco, TpcnTipoCampo.tcStr, "TomaEndereco", ObOp.Opcional);
            // TomaNumero is written from the literal "0", not from any member of tomador.
            wCampo("0", TpcnTipoCampo.tcStr, "TomaNumero", ObOp.Opcional);
            wCampo(tomador.TomaComplemento, TpcnTipoCampo.tcStr, "TomaComplemento", ObOp.Opcional);
            wCampo(tomador.TomaBairro, TpcnTipoCampo.tcStr, "TomaBairro", ObOp.Opcional);
            wCampo(tomador.TomacMun, TpcnTipoCampo.tcStr, "TomacMun", ObOp.Opcional);
            wCampo(tomador.TomaxMun, TpcnTipoCampo.tcStr, "TomaxMun", ObOp.Opcional);
            wCampo(tomador.TomaUf, TpcnTipoCampo.tcStr, "TomaUF", ObOp.Opcional);
            // TomaPais is likewise the fixed literal "BR", whatever tomador holds.
            wCampo("BR", TpcnTipoCampo.tcStr, "TomaPais", ObOp.Opcional);
            wCampo(tomador.TomaCep, TpcnTipoCampo.tcStr, "TomaCEP", ObOp.Opcional);
            wCampo(tomador.TomaTelefone, TpcnTipoCampo.tcStr, "TomaTelefone", ObOp.Opcional);
            wCampo(tomador.TomaTipoTelefone, TpcnTipoCampo.tcStr, "TomaTipoTelefone", ObOp.Opcional);
            wCampo(tomador.TomaEmail, TpcnTipoCampo.tcStr, "TomaEmail", ObOp.Opcional);
            wCampo(tomador.TomaSite, TpcnTipoCampo.tcStr, "TomaSite", ObOp.Opcional);
            wCampo(tomador.TomaIe, TpcnTipoCampo.tcStr, "TomaIE", ObOp.Opcional);
            wCampo(tomador.TomaIme, TpcnTipoCampo.tcStr, "TomaIME", ObOp.Opcional);
            wCampo(tomador.TomaSituacaoEspecial, TpcnTipoCampo.tcStr, "TomaSituacaoEspecial", ObOp.Opcional);
            wCampo(tomador.DocTomadorEstrangeiro, TpcnTipoCampo.tcStr, "DocTomadorEstrangeiro", ObOp.Opcional);

            return ITomadorIn;
        }
        /// <summary>
        /// Written only when Rps.IntermServico is non-null. The name, CNPJ and CPF fields are
        /// passed as Obrigatorio and the rest as Opcional. nodeCurrent is left on IntermServico
        /// when it returns.
        /// </summary>
        public XmlElement GerarElementoIntermServico(IIntermServico intermServico)
        {
            XmlElement IIntermServicoIn = doc.CreateElement("IntermServico");
            nodeCurrent = IIntermServicoIn;

            wCampo(intermServico.IntermRazaoSocial, TpcnTipoCampo.tcStr, "IntermRazaoSocial", ObOp.Obrigatorio);
            wCampo(intermServico.IntermCnpj, TpcnTipoCampo.tcStr, "IntermCNPJ", ObOp.Obrigatorio);
            wCampo(intermServico.IntermCpf, TpcnTipoCampo.tcStr, "IntermCPF", ObOp.Obrigatorio);
            wCampo(intermServico.IntermIm, TpcnTipoCampo.tcStr, "IntermIM", ObOp.Opcional);
            wCampo(intermServico.IntermEmail, TpcnTipoCampo.tcStr, "IntermEmail", ObOp.Opcional);
            wCampo(intermServico.IntermEndereco, TpcnTipoCampo.tcStr, "IntermEndereco", ObOp.Opcional);
            wCampo(intermServico.IntermNumero, TpcnTipoCampo.tcStr, "IntermNumero", ObOp.Opcional);
            wCampo(intermServico.IntermComplemento, TpcnTipoCampo.tcStr, "IntermComplemento", ObOp.Opcional);
            wCampo(intermServico.IntermBairro, TpcnTipoCampo.tcStr, "IntermBairro", ObOp.Opcional);
            wCampo(intermServico.IntermCep, TpcnTipoCampo.tcStr, "IntermCep", ObOp.Opcional);
            wCampo(intermServico.IntermCmun, TpcnTipoCampo.tcStr, "IntermCmun", ObOp.Opcional);
            wCampo(intermServico.IntermXmun, TpcnTipoCampo.tcStr, "IntermXmun", ObOp.Opcional);
            wCampo(intermServico.IntermFone, TpcnTipoCampo.tcStr, "IntermFone", ObOp.Opcional);
            wCampo(intermServico.ItermIE, TpcnTipoCampo.tcStr, "ItermIE", ObOp.Opcional);

            return IIntermServicoIn;
        }
        /// <summary>
        /// Writes its own fields and then appends ListaMaterial. ListaMaterial is read without a
        /// null check and iterated with foreach, so a null list throws NullReferenceException,
        /// while an empty one gives an empty ListaMaterial element.
        /// </summary>
        public XmlElement GerarElementoConstCivil(IConstCivil constCivil)
        {
            XmlElement IConstCivilIn = doc.CreateElement("ConstCivil");
            nodeCurrent = IConstCivilIn;

            wCampo(constCivil.CodObra, TpcnTipoCampo.tcStr, "CodObra", ObOp.Opcional);
            wCampo(constCivil.Art, TpcnTipoCampo.tcStr, "Art", ObOp.Opcional);
            wCampo(constCivil.ObraLog, TpcnTipoCampo.tcStr, "ObraLog", ObOp.Opcional);
            wCampo(constCivil.ObraCompl, TpcnTipoCampo.tcStr, "ObraCompl", ObOp.Opcional);
            wCampo(constCivil.ObraNumero, TpcnTipoCampo.tcStr, "ObraNumero", ObOp.Opcional);
            wCampo(constCivil.ObraBairro, TpcnTipoCampo.tcStr, "ObraBairro", ObOp.Opcional);
            wCampo(constCivil.ObraCep, TpcnTipoCampo.tcStr, "ObraCEP", ObOp.Opcional);
            wCampo(constCivil.ObraMun, TpcnTipoCampo.tcStr, "ObraMun", ObOp.Opcional);
            wCampo(constCivil.ObraUf, TpcnTipoCampo.tcStr, "ObraUF", ObOp.Opcional);
            wCampo(constCivil.ObraPais, TpcnTipoCampo.tcStr, "ObraPais", ObOp.Opcional);
            wCampo(constCivil.ObraCei, TpcnTipoCampo.tcStr, "ObraCEI", ObOp.Opcional);
            wCampo(constCivil.ObraMatricula, TpcnTipoCampo.tcStr, "ObraMatricula", ObOp.Opcional);
            wCampo(constCivil.ObraValRedBc, TpcnTipoCampo.tcStr, "ObraValRedBC", ObOp.Opcional);
            wCampo(constCivil.ObraTipo, TpcnTipoCampo.tcStr, "ObraTipo", ObOp.Opcional);

            // Appended last, so ListaMaterial follows ObraTipo. After this call nodeCurrent points
            // at the last Material, or still at ConstCivil if the list is empty.
            IConstCivilIn.AppendChild(GerarElementoListaMaterial(constCivil.ListaMaterial));

            return IConstCivilIn;
        }
        /// <summary>
        /// One Material per entry, appended in list order, each filled after nodeCurrent is moved
        /// to it.
        /// </summary>
        public XmlElement GerarElementoListaMaterial(List<IMaterial> listaMaterial)
        {
            XmlElement IListaMaterialIn = doc.CreateElement("ListaMaterial");

            foreach (var IMaterialIn in listaMaterial)
            {
                XmlElement Material = doc.CreateElement("Material");
                nodeCurrent = Material;

                wCampo(IMaterialIn.MatCodigo, TpcnTipoCampo.tcStr, "MatCodigo", ObOp.Obrigatorio);
                wCampo(IMaterialIn.MatDescricao, TpcnTipoCampo.tcStr, "MatDescricao", ObOp.Obrigatorio);
                wCampo(IMaterialIn.MatUndMedCodigo, TpcnTipoCampo.tcStr, "MatUndMedCodigo", ObOp.Obrigatorio);
                wCampo(IMaterialIn.MatUndMedSigla, TpcnTipoCampo.tcStr, "MatUndMedSigla", ObOp.Obrigatorio);
                wCampo(IMaterialIn.MatQuantidade, TpcnTipoCampo.tcStr, "MatQuantidade", ObOp.Obrigatorio);
                wCampo(IMaterialIn.MatVlrTotal, TpcnTipoCampo.tcDec2, "MatVlrTotal", ObOp.Obrigatorio);

                IListaMaterialIn.AppendChild(Material);
            }

            return IListaMaterialIn;
        }
        /// <summary>
        /// Uses the same per-entry pattern: one Ded element per list entry, in order. With an empty
        /// list nodeCurrent is not touched and still points wherever the previous section left it.
        /// That causes no stray writes only because GerarElementoRps resets nodeCurrent before its
        /// next wCampo call.
        /// </summary>
        public XmlElement GerarElementoListaDed(List<IDed> listaDed)
        {
            XmlElement IListaDedIn = doc.CreateElement("ListaDed");

            foreach (var IDedIn in listaDed)
            {
                XmlElement Ded = doc.CreateElement("Ded");
                nodeCurrent = Ded;

                wCampo(IDedIn.DedSeq, TpcnTipoCampo.tcStr, "DedSeq", ObOp.Obrigatorio);
                wCampo(IDedIn.DedValPer, TpcnTipoCampo.tcStr, "DedValPer", ObOp.Obrigatorio);
                wCampo(IDedIn.DedTipo, TpcnTipoCampo.tcStr, "DedTipo", ObOp.Obrigatorio);
                wCampo(IDedIn.DedCnpjRef, TpcnTipoCampo.tcStr, "DedCNPJRef", ObOp.Opcional);
                wCampo(IDedIn.DedCpfRef, TpcnTipoCampo.tcStr, "DedCPFRef", ObOp.Opcional);
                wCampo(IDedIn.DednNfRef, TpcnTipoCampo.tcStr, "DednNFRef", ObOp.Opcional);
                wCampo(IDedIn.DedvlTotRef, TpcnTipoCampo.tcDec2, "DedvlTotRef", ObOp.Opcional);
                wCampo(IDedIn.DedPer, TpcnTipoCampo.tcDec2, "DedPer", ObOp.Opcional);
                wCampo(IDedIn.DedValor, TpcnTipoCampo.tcDec2, "DedValor", ObOp.Opcional);
                wCampo(IDedIn.DedQtde, TpcnTipoCampo.tcDec2, "DedQtde", ObOp.Opcional);
                wCampo(IDedIn.DedValUnit, TpcnTipoCampo.tcDec2, "DedValUnit", ObOp.Opcional);
                wCampo(IDedIn.DedDescricao, TpcnTipoCampo.tcStr, "DedDescricao", ObOp.Opcional);

                IListaDedIn.AppendChild(Ded);
            }

            return IListaDedIn;
        }
        /// <summary>
        /// The last optional section of RPS. It leaves nodeCurrent on Transportadora, which is why
        /// GerarElementoRps resets nodeCurrent right after calling it.
        /// </summary>
        public XmlElement GerarElementoTransportadora(ITransportadora transportadora)
        {
            XmlElement ITransportadoraIn = doc.CreateElement("Transportadora");
            nodeCurrent = ITransportadoraIn;

            wCampo(transportadora.TraNome, TpcnTipoCampo.tcStr, "TraNome", ObOp.Obrigatorio);
            wCampo(transportadora.TraCpfcnpj, TpcnTipoCampo.tcStr, "TraCPFCNPJ", ObOp.Opcional);
            wCampo(transportadora.TraIe, TpcnTipoCampo.tcStr, "TraIE", ObOp.Opcional);
            wCampo(transportadora.TraPlaca, TpcnTipoCampo.tcStr, "TraPlaca", ObOp.Opcional);
            wCampo(transportadora.TraEnd, TpcnTipoCampo.tcStr, "TraEnd", ObOp.Opcional);
            wCampo(transportadora.TraMun, TpcnTipoCampo.tcStr, "TraMun", ObOp.Opcional);
            wCampo(transportadora.TraUf, TpcnTipoCampo.tcStr, "TraUF", ObOp.Opcional);
            wCampo(transportadora.TraPais, TpcnTipoCampo.tcStr, "TraPais", ObOp.Opcional);
            wCampo(transportadora.TraTipoFrete, TpcnTipoCampo.tcStr, "TraTipoFrete", ObOp.Opcional);

            return ITransportadoraIn;
        }

        /// <summary>
        /// Second entry point: builds a standalone Consulta document from query filters and returns
        /// its XML text. It replaces doc just as GerarXml does, so calling it discards any document
        /// under construction on the same instance.
        /// </summary>
        public string ConsultaNFSe(IDadosConsultaDfe dadosConsultaDfe)
        {
            doc = new XmlDocument();

            XmlElement env = doc.CreateElement("Consulta");
            // nodeCurrent is set to the root before the root is attached to the document. The
            // fields are added to the detached element, and the whole tree joins the document at
            // the end.
            nodeCurrent = env;

            // These three calls pass no ObOp argument, unlike every other wCampo call in this
            // class. tpAmb is the constant 1 with tcStrInt rather than a value from
            // dadosConsultaDfe.
            wCampo("NFSe", TpcnTipoCampo.tcStr, "ModeloDocumento");
            wCampo("1.00", TpcnTipoCampo.tcStr, "Versao");
            wCampo(1, TpcnTipoCampo.tcStrInt, "tpAmb");
            // Only CnpjEmissor is passed as Obrigatorio. NumeroInicial, NumeroFinal, Serie,
            // ChaveAcesso and the DataEmissao pair are all passed as Opcional.
            wCampo(dadosConsultaDfe.CnpjEmpresa, TpcnTipoCampo.tcStr, "CnpjEmpresa", ObOp.Opcional);
            wCampo(dadosConsultaDfe.CnpjEmissor, TpcnTipoCampo.tcStr, "CnpjEmissor", ObOp.Obrigatorio);
            wCampo(dadosConsultaDfe.NumeroInicial, TpcnTipoCampo.tcStrInt, "NumeroInicial", ObOp.Opcional);
            wCampo(dadosConsultaDfe.NumeroFinal, TpcnTipoCampo.tcStrInt, "NumeroFinal", ObOp.Opcional);
            wCampo(dadosConsultaDfe.Serie, TpcnTipoCampo.tcStr, "Serie", ObOp.Opcional);
            wCampo(dadosConsultaDfe.ChaveAcesso, TpcnTipoCampo.tcStr, "ChaveAcesso", ObOp.Opcional);
            // The date bounds use tcStrDate, unlike the tcData and tcDatahora tags used for the
            // RPS dates.
            wCampo(dadosConsultaDfe.DataEmissaoInicial, TpcnTipoCampo.tcStrDate, "DataEmissaoInicial", ObOp.Opcional);
            wCampo(dadosConsultaDfe.DataEmissaoFinal, TpcnTipoCampo.tcStrDate, "DataEmissaoFinal", ObOp.Opcional);

            // A document can hold only one root, which is why doc is replaced at the start of the
            // call instead of reused.
            doc.AppendChild(env);

            // As in GerarXml, no declaration node is created, so the text begins with the Consulta
            // element.
            return doc.OuterXml;
        }
    }
}
