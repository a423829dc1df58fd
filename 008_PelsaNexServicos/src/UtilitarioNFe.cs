/*
 * Builds flat XML request documents for NF-e work: a full invoice, a query, an event and a
 * number-range request, each returned as an OuterXml string. Every public builder replaces the
 * inherited doc with a new XmlDocument, creates its root element and fills it through the
 * inherited wCampo helper, which writes into whatever node nodeCurrent points to at that moment.
 * The private Gerar* methods therefore set nodeCurrent before each group of wCampo calls and move
 * it back after nested groups. Quantity limits do not stop generation; they only append text to
 * the inherited cMensagemErro for the caller to inspect. Because doc and nodeCurrent are instance
 * state, one instance builds one document at a time.
 */
using System;
using System.Xml;
using BRIREVAN.Utilidades.SEFAZNFSeServices.Informacoes;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;
using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using System.Linq;
using System.Security.Cryptography;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Enumeradores;
namespace PelsaNex.Servicos
{
    /// <summary>
    /// doc, nodeCurrent, wCampo, cMensagemErro, convertToOem and nDecimaisPerc come from the base
    /// class chain; the methods here only decide which elements exist, in what order and under
    /// which parent, and leave value formatting to wCampo.
    /// </summary>
    public class UtilitarioNFe : EscritaXML
    {
        #region Métodos Públicos

        /// <summary>
        /// The document is recreated on every call, so nothing from an earlier build survives.
        /// nodeCurrent is pointed at the detached root before any wCampo call, so all fields land
        /// directly under Consulta.
        /// </summary>
        public string ConsultaNFe(IDadosConsultaNFe dadosConsultaNFe)
        {
            doc = new XmlDocument();
            XmlElement el = doc.CreateElement("Consulta");
            nodeCurrent = el;

            wCampo(ConectorDFe.ModeloDocumento(dadosConsultaNFe.Modelo), TpcnTipoCampo.tcStr, "ModeloDocumento");
            // The version text 3.10 is a literal that also appears in GerarXml, EnvioEvento and
            // InutilizarNFe; changing it in one place leaves the others unchanged.
            wCampo("3.10", TpcnTipoCampo.tcStr, "Versao");
            wCampo(dadosConsultaNFe.Ambiente, TpcnTipoCampo.tcInt, "tpAmb");
            wCampo(dadosConsultaNFe.CnpjEmpresa, TpcnTipoCampo.tcStr, "CnpjEmpresa", ObOp.Opcional);
            wCampo(dadosConsultaNFe.CnpjEmissor, TpcnTipoCampo.tcStr, "CnpjEmissor", ObOp.Opcional);
            // A non-empty access key takes precedence over the number range: with ChaveNFe set,
            // NumeroInicial, NumeroFinal and Serie are not written at all and ChaveAcesso alone
            // identifies the invoice. With ChaveNFe null or empty, the range and series are
            // written instead. The emission date range and dhUF follow in either case.
            if(string.IsNullOrEmpty(dadosConsultaNFe.ChaveNFe))
            {
                wCampo(dadosConsultaNFe.NumeroInicial, TpcnTipoCampo.tcInt, "NumeroInicial", ObOp.Opcional);
                wCampo(dadosConsultaNFe.NumeroFinal, TpcnTipoCampo.tcInt, "NumeroFinal", ObOp.Opcional);
                wCampo(dadosConsultaNFe.Serie, TpcnTipoCampo.tcStr, "Serie", ObOp.Opcional);
            }
            else
            {
                wCampo(dadosConsultaNFe.ChaveNFe, TpcnTipoCampo.tcStr, "ChaveAcesso", ObOp.Opcional);
            }
            wCampo(dadosConsultaNFe.DataEmissaoInicial, TpcnTipoCampo.tcDatHor, "DataEmissaoInicial", ObOp.Opcional);
            wCampo(dadosConsultaNFe.DataEmissaoFinal, TpcnTipoCampo.tcDatHor, "DataEmissaoFinal", ObOp.Opcional);
            wCampo(dadosConsultaNFe.dhUF, TpcnTipoCampo.tcStr, "dhUF", ObOp.Opcional);
            // The root is attached only after all its children are written; OuterXml then
            // serializes the whole tree, and no XML declaration appears because none was added to
            // doc.
            doc.AppendChild(el);
            return doc.OuterXml;

        }
        /// <summary>
        /// The order of the AppendChild calls below fixes the element order of the output:
        /// ModeloDocumento and Versao, ide, emit, optional dest, retirada, entrega, det, total,
        /// transp, cobr, pag, infAdic, exporta and compra. ide and emit are returned detached and
        /// always attached here; the other helpers attach themselves to el when their own content
        /// checks pass.
        /// </summary>
        public string GerarXml(INFe NFe)
        {
            doc = new XmlDocument();
            XmlElement el = doc.CreateElement("Envio");
            XmlElement ambiente = doc.CreateElement("ModeloDocumento");
            ambiente.InnerText = ConectorDFe.ModeloDocumento(NFe.ide.mod);
            el.AppendChild(ambiente);
            XmlElement Versao = doc.CreateElement("Versao");
            Versao.InnerText = "3.10";
            el.AppendChild(Versao);
            // Appending ambiente a second time moves it instead of duplicating it, because
            // AppendChild first removes a node from its current parent; ModeloDocumento therefore
            // ends up after Versao in the output.
            el.AppendChild(ambiente);
            el.AppendChild(GerarIde(NFe));
            el.AppendChild(GerarEmit(NFe));
            // GerarDest always returns an element, but it is attached only when something was
            // written into it; an invoice with no recipient CNPJ, CPF, foreign id, name or street
            // yields no dest element at all.
            var dest = GerarDest(NFe);
            if (dest != null)
            {
                if (dest.HasChildNodes)
                    el.AppendChild(dest);
            }
            GerarRetirada(NFe, el);
            GerarEntrega(NFe, el);
            GerarDet(NFe, el);
            GerarTotal(NFe, el);
            GerarTransp(NFe.Transp, el);
            GerarCobr(NFe.Cobr, el);
            // The pag group is emitted only for model 65; for any other model the payment entries
            // are ignored even when filled.
            if (NFe.ide.mod == 65) GerarPag(NFe.pag, el);
            GerarInfAdic(NFe.InfAdic, el);
            GerarExporta(NFe, NFe.Exporta_Interop, el);
            GerarCompra(NFe.Compra_Interop, el);
            doc.AppendChild(el);
            return doc.OuterXml;  
        }
        /// <summary>
        /// [Y]
        /// </summary>
        /// <param name="Cobr"></param>
        /// <param name="root"></param>
        private void GerarCobr(ICobr Cobr, XmlElement root)
        {
            // The cobr element exists only when there is at least one fat value (nFat text, or
            // vOrig, vDesc or vLiq above zero) or at least one duplicate entry. Once cobr exists,
            // a dup element is always appended to it, so an invoice with fat values and no
            // duplicates still gets an empty dup.
            if (!String.IsNullOrEmpty(Cobr.Fat_Interop.nFat) || Cobr.Fat_Interop.vOrig > 0 || Cobr.Fat_Interop.vDesc > 0 || Cobr.Fat_Interop.vLiq > 0 || Cobr.Dup.Count > 0)
            {
                XmlElement el = doc.CreateElement("cobr");
                nodeCurrent = el;
                root.AppendChild(el);
                XmlElement el_fat;
                // The same four fat tests are repeated so that fat is created only when it has
                // content, independently of the duplicate list that triggered cobr.
                if (!String.IsNullOrEmpty(Cobr.Fat_Interop.nFat) || Cobr.Fat_Interop.vOrig > 0 || Cobr.Fat_Interop.vDesc > 0 || Cobr.Fat_Interop.vLiq > 0)
                {
                    XmlElement Fat = doc.CreateElement("fat");
                    el.AppendChild(Fat);
                    nodeCurrent = Fat;
                    wCampo(Cobr.Fat_Interop.nFat, TpcnTipoCampo.tcStr, TpcnResources.nFat.ToString());
                    wCampo(Cobr.Fat_Interop.vOrig, TpcnTipoCampo.tcDec2, TpcnResources.vOrig.ToString(),ObOp.Opcional);
                    wCampo(Cobr.Fat_Interop.vDesc, TpcnTipoCampo.tcDec2, TpcnResources.vDesc.ToString(),ObOp.Opcional);
                    wCampo(Cobr.Fat_Interop.vLiq, TpcnTipoCampo.tcDec2, TpcnResources.vLiq.ToString(),ObOp.Opcional);
                }
                el_fat = doc.CreateElement("dup");
                // Each kept duplicate becomes a dupItem collected under the single dup element,
                // which is attached to cobr after the loop.
                foreach (IDup iDup in Cobr.Dup)
                {
                    // The cast to the concrete Dup type throws InvalidCastException if the list
                    // holds another IDup implementation.
                    Dup dup = (Dup)iDup;
                    // A duplicate is skipped unless it carries something: a due date past year 1
                    // (so default(DateTime) counts as empty), a positive value, or a number. For
                    // example an entry with only vDup 150.00 is written, while an entry left at
                    // all defaults is dropped.
                    if ((dup.dVenc.Year > 1) || (dup.vDup > 0) || (!String.IsNullOrEmpty(dup.nDup)))
                    {
                        XmlElement dupItem = doc.CreateElement("dupItem");
                        nodeCurrent = dupItem;
                        wCampo(dup.nDup, TpcnTipoCampo.tcStr, TpcnResources.nDup.ToString(), ObOp.Opcional);
                        wCampo(dup.dVenc, TpcnTipoCampo.tcDat, TpcnResources.dVenc.ToString(), ObOp.Opcional);
                        wCampo(dup.vDup, TpcnTipoCampo.tcDec2, TpcnResources.vDup.ToString(), ObOp.Obrigatorio);
                        el_fat.AppendChild(dupItem);
                    }
                }
                el.AppendChild(el_fat);
            }
        }

        /// <summary>
        /// [YA]
        /// </summary>
        /// <param name="pag"></param>
        /// <param name="root"></param>
        private void GerarPag(IPag pag, XmlElement root)
        {
            // Nothing is written when there are no payment entries; otherwise each entry becomes a
            // pagItem under one pag element, with tPag and vPag passed as required.
            if (pag.PagItem.Count > 0)
            {
                XmlElement el = doc.CreateElement("pag");
                nodeCurrent = el;
                root.AppendChild(el);
                foreach (IPagItem iPag in pag.PagItem)
                {
                    // The cast to the concrete PagItem type throws InvalidCastException for any
                    // other IPagItem implementation.
                    var _pag = (PagItem)iPag;

                    XmlElement pagX = doc.CreateElement("pagItem");
                    nodeCurrent = pagX;
                    wCampo(_pag.TPag, TpcnTipoCampo.tcInt, TpcnResources.tPag.ToString(), ObOp.Obrigatorio, 2);
                    wCampo(_pag.VPag, TpcnTipoCampo.tcDec2, TpcnResources.vPag.ToString(), ObOp.Obrigatorio);
                    // The card subgroup depends on the card CNPJ alone: without it,
                    // tipoIntegracao, tBand and cAut are not written even when set. When present,
                    // card is nested inside the current pagItem, not under pag.
                    if (!String.IsNullOrEmpty(_pag.Card.Cnpj))
                    {
                        XmlElement card = doc.CreateElement("card");
                        nodeCurrent = card;
                        wCampo(_pag.Card.TipoIntegracao, TpcnTipoCampo.tcInt, "tipoIntegracao", ObOp.Opcional, 1);
                        wCampo(_pag.Card.Cnpj, TpcnTipoCampo.tcStr, "CNPJ_card");
                        wCampo(_pag.Card.TBand, TpcnTipoCampo.tcInt, TpcnResources.tBand.ToString(), ObOp.Opcional, 2);
                        wCampo(_pag.Card.CAut, TpcnTipoCampo.tcStr, TpcnResources.cAut.ToString(), ObOp.Opcional);
                        pagX.AppendChild(card);
                    }
                    el.AppendChild(pagX);
                }
            }

        }

        /// <summary>
        /// Draws four bytes from the cryptographic generator, reads them as an unsigned 32-bit
        /// value and maps it into the range 1 to 99999998.
        /// </summary>
        public int GerarCodigoNumerico(int numeroNF)
        {
            int iRetorno = 0;
            byte[] buffer = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                // The mapped value is always at least 1, so the loop condition fails after the
                // first pass.
                while (iRetorno == 0)
                {
                    rng.GetBytes(buffer);
                    uint valor = BitConverter.ToUInt32(buffer, 0);
                    // The remainder modulo 99999998 lies in 0..99999997, so it fits an int before
                    // the cast, and adding 1 shifts the range up. For example valor 100000000
                    // gives remainder 2 and result 3. Formatting with eight zero-padded digits and
                    // parsing back returns the same integer, so the leading zeros are not kept; a
                    // caller needing eight characters must pad again.
                    iRetorno = Convert.ToInt32(((int)(valor % 99999998u) + 1).ToString("00000000"));
                }
            }
            return iRetorno;
        }

        /// <summary>
        /// [YB02, YB02a, YB03, YB04]
        /// </summary>
        /// <param name="cana"></param>
        /// <param name="root"></param>
        private void GerarCana(Cana cana, XmlElement root)
        {
            if (!String.IsNullOrEmpty(cana.safra) || !String.IsNullOrEmpty(cana.Ref) || cana.fordia.Count > 0 || cana.deduc.Count > 0)
            {
                XmlElement el = doc.CreateElement("cana");
                root.AppendChild(el);
                nodeCurrent = el;
                wCampo(cana.safra, TpcnTipoCampo.tcStr, TpcnResources.safra.ToString(), ObOp.Opcional);
                wCampo(cana.Ref, TpcnTipoCampo.tcStr, TpcnResources.Ref.ToString(), ObOp.Opcional);
                // More than 31 daily entries only add a message to cMensagemErro; every entry is
                // still written.
                if (cana.fordia.Count > 31) cMensagemErro += "Número máximo de elementos no segmento 'ZC04' excedeu" + Environment.NewLine;
                foreach (fordia _fordia in cana.fordia)
                {
                    XmlElement forDia = doc.CreateElement("forDia");
                    // The day goes out as a dia attribute on forDia rather than as a child, while
                    // the quantity is a child whose field type comes from qtde_Tipo, so each entry
                    // carries its own numeric format.
                    XmlAttribute _dia = doc.CreateAttribute(TpcnResources.dia.ToString());
                    _dia.Value = _fordia.dia.ToString();
                    forDia.Attributes.Append(_dia);
                    el.AppendChild(forDia);
                    nodeCurrent = forDia;
                    wCampo(_fordia.qtde, _fordia.qtde_Tipo, TpcnResources.qtde.ToString());
                }
                nodeCurrent = el;
                // The three monthly totals also take their field types from the cana object
                // instead of a fixed type.
                wCampo(cana.qTotMes, cana.qTotMes_Tipo, TpcnResources.qTotMes.ToString());
                wCampo(cana.qTotAnt, cana.qTotAnt_Tipo, TpcnResources.qTotAnt.ToString());
                wCampo(cana.qTotGer, cana.qTotGer_Tipo, TpcnResources.qTotGer.ToString());
                // More than 10 deductions only add a message; all are still written.
                if (cana.deduc.Count > 10) cMensagemErro += "Número máximo de elementos no segmento 'ZC10' excedeu" + Environment.NewLine;
                foreach (deduc _deduc in cana.deduc)
                {
                    XmlElement deduc = doc.CreateElement("deduc");
                    el.AppendChild(deduc);
                    nodeCurrent = deduc;
                    wCampo(_deduc.xDed, TpcnTipoCampo.tcStr, TpcnResources.xDed.ToString());
                    wCampo(_deduc.vDed, TpcnTipoCampo.tcDec2, TpcnResources.vDed.ToString());
                }
                nodeCurrent = el;
                wCampo(cana.vFor, TpcnTipoCampo.tcDec2, TpcnResources.vFor.ToString());
                wCampo(cana.vTotDed, TpcnTipoCampo.tcDec2, TpcnResources.vTotDed.ToString());
                wCampo(cana.vLiqFor, TpcnTipoCampo.tcDec2, TpcnResources.vLiqFor.ToString());
            }
        }

        private void GerarCompra(ICompra compra, XmlElement root)
        {
            // The compra group is written only when at least one of xNEmp, xPed or xCont is
            // non-empty; the new element itself becomes nodeCurrent, so the three fields go
            // straight under it.
            if (!String.IsNullOrEmpty(compra.xNEmp) || !String.IsNullOrEmpty(compra.xPed) || !String.IsNullOrEmpty(compra.xCont))
            {
                nodeCurrent = doc.CreateElement("compra");
                root.AppendChild(nodeCurrent);
                wCampo(compra.xNEmp, TpcnTipoCampo.tcStr, TpcnResources.xNEmp.ToString(), ObOp.Opcional);
                wCampo(compra.xPed, TpcnTipoCampo.tcStr, TpcnResources.xPed.ToString(), ObOp.Opcional);
                wCampo(compra.xCont, TpcnTipoCampo.tcStr, TpcnResources.xCont.ToString(), ObOp.Opcional);
            }
        }

        /// <summary>
        /// Builds dest detached and returns it so the caller can decide whether to attach it.
        /// Identification is chosen in priority order: foreign id, then CNPJ, then CPF, so a
        /// recipient with both CNPJ and CPF gets only CNPJ_dest.
        /// </summary>
        private XmlElement GerarDest(INFe NFe)
        {
            XmlElement dest = doc.CreateElement("dest");
            nodeCurrent = dest;
            if (!String.IsNullOrEmpty(NFe.dest.idEstrangeiro))
            {
                // The literal NAO GERAR TAG in idEstrangeiro switches the call to an empty value
                // passed as required, instead of writing the literal text as an optional value.
                if (NFe.dest.idEstrangeiro.Equals("NAO GERAR TAG"))
                    wCampo("", TpcnTipoCampo.tcStr, TpcnResources.idEstrangeiro.ToString(), ObOp.Obrigatorio);
                else
                    wCampo(NFe.dest.idEstrangeiro, TpcnTipoCampo.tcStr, TpcnResources.idEstrangeiro.ToString(), ObOp.Opcional);
            }
            else
                if (!String.IsNullOrEmpty(NFe.dest.CNPJ))
                wCampo(NFe.dest.CNPJ, TpcnTipoCampo.tcStr, "CNPJ_dest");
            else
                    if (!String.IsNullOrEmpty(NFe.dest.CPF))
                wCampo(NFe.dest.CPF, TpcnTipoCampo.tcStr, "CPF_dest");


            if (!String.IsNullOrEmpty(NFe.dest.xNome))
            {
                // Outside production the real name is replaced by a fixed homologation notice; the
                // replacement happens only when xNome is non-empty, so an empty name still writes
                // nothing.
                wCampo((NFe.ide.tpAmb == TpcnTipoAmbiente.taProducao ? NFe.dest.xNome : "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL"), TpcnTipoCampo.tcStr, "xNome_dest");
            }

            // The address subgroup hinges on xLgr alone: without a street, nro, city, UF and the
            // remaining address fields are not written even when set.
            if (!String.IsNullOrEmpty(NFe.dest.enderDest_Interop.xLgr))
            {
                XmlElement enderDest = doc.CreateElement("enderDest");
                dest.AppendChild(enderDest);
                nodeCurrent = enderDest;
                wCampo(NFe.dest.enderDest_Interop.xLgr, TpcnTipoCampo.tcStr, "xLgr_dest");
                wCampo(NFe.dest.enderDest_Interop.nro, TpcnTipoCampo.tcStr, "nro_dest");
                wCampo(NFe.dest.enderDest_Interop.xCpl, TpcnTipoCampo.tcStr, "xCpl_dest", ObOp.Opcional);
                wCampo(NFe.dest.enderDest_Interop.xBairro, TpcnTipoCampo.tcStr, "xBairro_dest");
                wCampo(NFe.dest.enderDest_Interop.cMun, TpcnTipoCampo.tcInt, "cMun_dest", ObOp.Obrigatorio, 7);
                wCampo(NFe.dest.enderDest_Interop.xMun, TpcnTipoCampo.tcStr, "xMun_dest");
                wCampo(NFe.dest.enderDest_Interop.UF, TpcnTipoCampo.tcStr, "UF_dest");
                wCampo(NFe.dest.enderDest_Interop.CEP, TpcnTipoCampo.tcStr, "CEP_dest", ObOp.Opcional, 8);
                wCampo(NFe.dest.enderDest_Interop.cPais, TpcnTipoCampo.tcInt, "cPais_dest", ObOp.Opcional, 4);
                wCampo(NFe.dest.enderDest_Interop.xPais, TpcnTipoCampo.tcStr, "xPais_dest", ObOp.Opcional);
                wCampo(NFe.dest.enderDest_Interop.fone, TpcnTipoCampo.tcStr, "fone_dest", ObOp.Opcional);

            }
            // nodeCurrent must return to dest here because the address block left it on enderDest.
            nodeCurrent = dest;
            // indIEDest, IE, ISUF, IM and e-mail are written only if dest already has content from
            // the blocks above; an otherwise empty dest stays empty and the caller drops it.
            if (dest.HasChildNodes)
            {
                wCampo((int)NFe.dest.indIEDest, TpcnTipoCampo.tcInt, TpcnResources.indIEDest.ToString(), ObOp.Obrigatorio);


                // IE_dest is considered only for the inContribuinte and inNaoContribuinte
                // indicators and only when IE is non-empty. For a UF other than EX, or UF EX with
                // cPais 1058, the given IE is written; for UF EX with any other country code the
                // text ISENTO replaces it, so UF EX with cPais 1600 writes ISENTO. Any other
                // indicator writes no IE_dest.
                switch (NFe.dest.indIEDest)
                {
                    case TpcnindIEDest.inContribuinte:
                    case TpcnindIEDest.inNaoContribuinte:
                        {
                            if (!String.IsNullOrEmpty(NFe.dest.IE))
                            {
                                if (NFe.dest.enderDest_Interop.UF != "EX" || (NFe.dest.enderDest_Interop.UF == "EX" && NFe.dest.enderDest_Interop.cPais == 1058))
                                {
                                    if (String.IsNullOrEmpty(NFe.dest.IE))
                                    {
                                        wCampo("", TpcnTipoCampo.tcStr, "IE_dest");
                                    }
                                    else if (!String.IsNullOrEmpty(NFe.dest.IE))
                                    {
                                        wCampo(NFe.dest.IE, TpcnTipoCampo.tcStr, "IE_dest");
                                    }
                                }
                                else
                                {
                                    wCampo("ISENTO", TpcnTipoCampo.tcStr, "IE_dest");
                                }
                            }
                            break;
                        }
                }


                // These three optional fields are written only inside the non-empty dest branch,
                // after the IE decision.
                wCampo(NFe.dest.ISUF, TpcnTipoCampo.tcStr, TpcnResources.ISUF.ToString(), ObOp.Opcional);
                wCampo(NFe.dest.IM, TpcnTipoCampo.tcStr, "IM_dest", ObOp.Opcional);
                wCampo(NFe.dest.email, TpcnTipoCampo.tcStr, "xEmail_dest", ObOp.Opcional);
            }


            return dest;

        }

        /// <summary>
        /// [I]
        /// </summary>
        /// <param name="NFe"></param>
        /// <param name="root"></param>
        private void GerarDet(INFe NFe, XmlElement root)
        {
            // More than 990 items only records a message; every item is still written. All detItem
            // elements are gathered under one det element attached after the loop, so det is
            // present even when the item list is empty.
            if (NFe.det.Count > 990) cMensagemErro += "Número máximo de itens excedeu o máximo permitido" + Environment.NewLine;
            XmlElement det = doc.CreateElement("det");

            foreach (IDet iDet in NFe.det)
            {
                // The cast to the concrete Det type throws InvalidCastException for any other IDet
                // implementation. detItem starts with prod; the tax, devolution and infAdProd
                // parts are added after the product fields.
                Det _det = (Det)iDet;
                XmlElement detItem = doc.CreateElement("detItem");
                XmlElement prod = doc.CreateElement("prod");
                detItem.AppendChild(prod);
                nodeCurrent = prod;
                // convertToOem is set per item from cProdANP for cProd, cEAN and xProd only: it is
                // false when the item has a fuel code above zero and true otherwise, and it is
                // forced back to true for every later field of every item.
                convertToOem = _det.Prod.comb.cProdANP <= 0;
                wCampo(_det.Prod.cProd, TpcnTipoCampo.tcStr, TpcnResources.cProd.ToString());
                wCampo(_det.Prod.cEAN, TpcnTipoCampo.tcStr, TpcnResources.cEAN.ToString(), ObOp.Opcional);
                wCampo(_det.Prod.xProd, TpcnTipoCampo.tcStr, TpcnResources.xProd.ToString());
                convertToOem = true;
                wCampo(_det.Prod.NCM, TpcnTipoCampo.tcStr, TpcnResources.NCM.ToString());
                wCampo(_det.Prod.NVE, TpcnTipoCampo.tcStr, TpcnResources.NVE.ToString(), ObOp.Opcional);
                wCampo(_det.Prod.EXTIPI, TpcnTipoCampo.tcStr, TpcnResources.EXTIPI.ToString(), ObOp.Opcional);
                wCampo(_det.Prod.CFOP, TpcnTipoCampo.tcStr, TpcnResources.CFOP.ToString());
                wCampo(_det.Prod.uCom, TpcnTipoCampo.tcStr, "uCOM");
                wCampo(_det.Prod.qCom, TpcnTipoCampo.tcDec4, "qCOM");
                // vUnCom and vUnTrib carry their own field types from the item, so the decimal
                // format of unit values is chosen per item rather than fixed here.
                wCampo(_det.Prod.vUnCom, _det.Prod.vUnCom_Tipo, TpcnResources.vUnCom.ToString());
                wCampo(_det.Prod.vProd, TpcnTipoCampo.tcDec2, TpcnResources.vProd.ToString());
                wCampo(_det.Prod.cEANTrib, TpcnTipoCampo.tcStr, TpcnResources.cEANTrib.ToString(), ObOp.Opcional);
                wCampo(_det.Prod.uTrib, TpcnTipoCampo.tcStr, TpcnResources.uTrib.ToString());
                wCampo(_det.Prod.qTrib, TpcnTipoCampo.tcDec4, TpcnResources.qTrib.ToString());
                wCampo(_det.Prod.vUnTrib, _det.Prod.vUnTrib_Tipo, TpcnResources.vUnTrib.ToString());

                wCampo(_det.Prod.vFrete, TpcnTipoCampo.tcDec2, TpcnResources.vFrete.ToString(), ObOp.Opcional);
                wCampo(_det.Prod.vSeg, TpcnTipoCampo.tcDec2, TpcnResources.vSeg.ToString(), ObOp.Opcional);
                wCampo(_det.Prod.vDesc, TpcnTipoCampo.tcDec2, TpcnResources.vDesc.ToString(), ObOp.Opcional);
                wCampo(_det.Prod.vOutro, TpcnTipoCampo.tcDec2, "vOutro_item", ObOp.Opcional);
                wCampo(_det.Prod.indTot, TpcnTipoCampo.tcInt, TpcnResources.indTot.ToString());
                wCampo(_det.Prod.nTipoItem, TpcnTipoCampo.tcInt, TpcnResources.xNone.ToString());

                //DI
                if (_det.Prod.DI.Count > 100) cMensagemErro += "Número máximo de itens DI excedeu o máximo permitido" + Environment.NewLine;
                // temp keeps the prod node so nodeCurrent can be restored after the DI and
                // detExport groups move it into child elements; xPed_item, nItemPed and nFCI must
                // land under prod.
                XmlNode temp = nodeCurrent;
                foreach (IDI iDI in _det.Prod.DI)
                {
                    DI _DI = (DI)iDI;
                    // A DI without nDI is skipped entirely, additions included.
                    if (!String.IsNullOrEmpty(_DI.nDI))
                    {
                        XmlElement DI = doc.CreateElement("DI");
                        prod.AppendChild(DI);
                        nodeCurrent = DI;

                        wCampo(_DI.nDI, TpcnTipoCampo.tcStr, TpcnResources.nDI.ToString());
                        wCampo(_DI.dDI, TpcnTipoCampo.tcDat, TpcnResources.dDI.ToString());
                        wCampo(_DI.xLocDesemb, TpcnTipoCampo.tcStr, TpcnResources.xLocDesemb.ToString());
                        wCampo(_DI.UFDesemb, TpcnTipoCampo.tcStr, TpcnResources.UFDesemb.ToString());
                        wCampo(_DI.dDesemb, TpcnTipoCampo.tcDat, TpcnResources.dDesemb.ToString());
                        wCampo((int)_DI.tpViaTransp, TpcnTipoCampo.tcInt, TpcnResources.tpViaTransp.ToString(), ObOp.Opcional);
                        // vAFRMM is passed as required only when the transport way is maritime;
                        // for every other way it is passed as optional.
                        wCampo(_DI.vAFRMM, TpcnTipoCampo.tcDec2, TpcnResources.vAFRMM.ToString(), (_DI.tpViaTransp == TpcnTipoViaTransp.tvtMaritima ? ObOp.Obrigatorio : ObOp.Opcional));
                        wCampo((int)_DI.tpIntermedio, TpcnTipoCampo.tcInt, TpcnResources.tpIntermedio.ToString(), ObOp.Opcional);

                        wCampo(_DI.CNPJ, TpcnTipoCampo.tcStr, TpcnResources.CNPJ.ToString(), ObOp.Opcional);
                        wCampo(_DI.UFTerceiro, TpcnTipoCampo.tcStr, TpcnResources.UFTerceiro.ToString(), ObOp.Opcional);

                        wCampo(_DI.cExportador, TpcnTipoCampo.tcStr, TpcnResources.cExportador.ToString());

                        // Both addition checks only add messages; a DI with zero additions is
                        // still written, just without detAdicoes children.
                        if (_DI.adi.Count > 100) cMensagemErro += "Número máximo de itens DI->ADI excedeu o máximo permitido" + Environment.NewLine;

                        if (_DI.adi.Count == 0) cMensagemErro += "Número minimo de itens DI->ADI não permitido" + Environment.NewLine;


                        foreach (IAdi iADI in _DI.adi)
                        {
                            // Each addition becomes its own detAdicoes element under the current
                            // DI, and nodeCurrent is moved into it before its fields are written.
                            Adi _ADI = (Adi)iADI;
                            XmlElement detAdicoes = doc.CreateElement("detAdicoes");
                            DI.AppendChild(detAdicoes);
                            nodeCurrent = detAdicoes;
                            wCampo(_ADI.nAdicao, TpcnTipoCampo.tcInt, TpcnResources.nAdicao.ToString());
                            wCampo(_ADI.nSeqAdi, TpcnTipoCampo.tcInt, TpcnResources.nSeqAdic.ToString());
                            wCampo(_ADI.cFabricante, TpcnTipoCampo.tcStr, TpcnResources.cFabricante.ToString());
                            wCampo(_ADI.vDescDI, TpcnTipoCampo.tcDec2, TpcnResources.vDescDI.ToString(), ObOp.Opcional);
                            wCampo(_ADI.nDraw, TpcnTipoCampo.tcStr, "nDrawAdicoes", ObOp.Opcional);
                        }
                    }
                }
                nodeCurrent = temp;

                wCampo(_det.Prod.xPed, TpcnTipoCampo.tcStr, "xPed_item", ObOp.Opcional);
                wCampo(_det.Prod.nItemPed, TpcnTipoCampo.tcInt, TpcnResources.nItemPed.ToString(), ObOp.Opcional);

                if (_det.Prod.detExport.Count > 500) cMensagemErro += "Número máximo de itens em 'prod->detExport' excedeu o máximo permitido" + Environment.NewLine;
                // Each export entry goes directly under prod; exportInd is nested only when nRE is
                // present, and nRE and chNFe are then both passed as required.
                foreach (detExport _DetExport in _det.Prod.detExport)
                {
                    XmlElement detExport = doc.CreateElement("detExport");
                    prod.AppendChild(detExport);
                    nodeCurrent = detExport;
                    wCampo(_DetExport.nDraw, TpcnTipoCampo.tcStr, TpcnResources.nDraw.ToString());
                    if (!String.IsNullOrEmpty(_DetExport.exportInd.nRE))
                    {
                        XmlElement exportInd = doc.CreateElement("exportInd");
                        detExport.AppendChild(exportInd);
                        nodeCurrent = exportInd;
                        wCampo(_DetExport.exportInd.nRE, TpcnTipoCampo.tcStr, TpcnResources.nRE.ToString(), ObOp.Obrigatorio);
                        wCampo(_DetExport.exportInd.chNFe, TpcnTipoCampo.tcStr, TpcnResources.chNFe.ToString(), ObOp.Obrigatorio);
                        wCampo(_DetExport.exportInd.qExport, TpcnTipoCampo.tcDec4, TpcnResources.qExport.ToString(), ObOp.Opcional);
                    }
                }
                nodeCurrent = temp;
                wCampo(_det.Prod.nFCI, TpcnTipoCampo.tcStr, TpcnResources.nFCI.ToString(), ObOp.Opcional);

                //Inicio veicProd [JA]
                if (!String.IsNullOrEmpty(_det.Prod.veicProd.chassi))
                {
                    // veicProd is written only when a chassis is present; temp is saved again here
                    // and restored at the end so nodeCurrent returns to prod after the vehicle
                    // fields.
                    temp = nodeCurrent;
                    XmlElement veicProd = doc.CreateElement("veicProd");
                    prod.AppendChild(veicProd);
                    nodeCurrent = veicProd;
                    wCampo(_det.Prod.veicProd.tpOp, TpcnTipoCampo.tcStr, TpcnResources.tpOp.ToString());
                    wCampo(_det.Prod.veicProd.chassi, TpcnTipoCampo.tcStr, TpcnResources.chassi.ToString());
                    wCampo(_det.Prod.veicProd.cCor, TpcnTipoCampo.tcStr, TpcnResources.cCor.ToString());
                    wCampo(_det.Prod.veicProd.xCor, TpcnTipoCampo.tcStr, TpcnResources.xCor.ToString());
                    wCampo(_det.Prod.veicProd.pot, TpcnTipoCampo.tcStr, TpcnResources.pot.ToString());
                    wCampo(_det.Prod.veicProd.cilin, TpcnTipoCampo.tcStr, TpcnResources.cilin.ToString());
                    wCampo(_det.Prod.veicProd.pesoL, TpcnTipoCampo.tcStr, TpcnResources.pesoL.ToString());
                    wCampo(_det.Prod.veicProd.pesoB, TpcnTipoCampo.tcStr, TpcnResources.pesoB.ToString());
                    wCampo(_det.Prod.veicProd.nSerie, TpcnTipoCampo.tcStr, TpcnResources.nSerie.ToString());
                    wCampo(_det.Prod.veicProd.tpComb, TpcnTipoCampo.tcStr, TpcnResources.tpComb.ToString());
                    wCampo(_det.Prod.veicProd.nMotor, TpcnTipoCampo.tcStr, TpcnResources.nMotor.ToString());
                    wCampo(_det.Prod.veicProd.CMT, TpcnTipoCampo.tcStr, TpcnResources.CMT.ToString());
                    wCampo(_det.Prod.veicProd.dist, TpcnTipoCampo.tcStr, TpcnResources.dist.ToString());
                    wCampo(_det.Prod.veicProd.anoMod, TpcnTipoCampo.tcInt, TpcnResources.anoMod.ToString(), ObOp.Obrigatorio, 4);
                    wCampo(_det.Prod.veicProd.anoFab, TpcnTipoCampo.tcInt, TpcnResources.anoFab.ToString(), ObOp.Obrigatorio, 4);
                    wCampo(_det.Prod.veicProd.tpPint, TpcnTipoCampo.tcStr, TpcnResources.tpPint.ToString());
                    wCampo(_det.Prod.veicProd.tpVeic, TpcnTipoCampo.tcInt, TpcnResources.tpVeic.ToString());
                    wCampo(_det.Prod.veicProd.espVeic, TpcnTipoCampo.tcInt, TpcnResources.espVeic.ToString());
                    wCampo(_det.Prod.veicProd.VIN, TpcnTipoCampo.tcStr, TpcnResources.VIN.ToString());
                    wCampo(_det.Prod.veicProd.condVeic, TpcnTipoCampo.tcStr, TpcnResources.condVeic.ToString());
                    wCampo(_det.Prod.veicProd.cMod, TpcnTipoCampo.tcStr, TpcnResources.cMod.ToString());
                    wCampo(_det.Prod.veicProd.cCorDENATRAN, TpcnTipoCampo.tcInt, TpcnResources.cCorDENATRAN.ToString(), ObOp.Obrigatorio, 2);
                    wCampo(_det.Prod.veicProd.lota, TpcnTipoCampo.tcInt, TpcnResources.lota.ToString());
                    wCampo(_det.Prod.veicProd.tpRest, TpcnTipoCampo.tcInt, TpcnResources.tpRest.ToString());
                    nodeCurrent = temp;
                }
                //Final [JA]

                //Inicio Med [K]
                if (_det.Prod.med.Count > 500) cMensagemErro += "Número máximo de itens em 'med' excedeu o máximo permitido" + Environment.NewLine;
                // All batch entries share a single med element holding one medItem each, whereas
                // each arma entry below becomes its own arma element directly under prod. More
                // than 500 entries in either list only adds a message.
                if (_det.Prod.med.Count > 0)
                {
                    XmlElement med = doc.CreateElement("med");
                    foreach (IMed _med in _det.Prod.med)
                    {
                        Med med_item = (Med)_med;
                        XmlElement medItem = doc.CreateElement("medItem");
                        nodeCurrent = medItem;
                        wCampo(med_item.nLote, TpcnTipoCampo.tcStr, TpcnResources.nLote.ToString());
                        wCampo(med_item.qLote, TpcnTipoCampo.tcDec3, TpcnResources.qLote.ToString());
                        wCampo(med_item.dFab, TpcnTipoCampo.tcDat, TpcnResources.dFab.ToString());
                        wCampo(med_item.dVal, TpcnTipoCampo.tcDat, TpcnResources.dVal.ToString());
                        wCampo(med_item.vPMC, TpcnTipoCampo.tcDec2, TpcnResources.vPMC.ToString());
                        med.AppendChild(medItem);
                    }
                    prod.AppendChild(med);
                }
                //Final Med[K]

                //Arma [L]
                if (_det.Prod.arma.Count > 500) cMensagemErro += "Número máximo de itens em 'arma' excedeu o máximo permitido" + Environment.NewLine;
                foreach (Arma _arma in _det.Prod.arma)
                {
                    XmlElement armaItem = doc.CreateElement("arma");
                    prod.AppendChild(armaItem);
                    nodeCurrent = armaItem;
                    wCampo(_arma.tpArma, TpcnTipoCampo.tcInt, TpcnResources.tpArma.ToString());
                    // nSerie and nCano are passed with the integer field type here, while veicProd
                    // passes its nSerie with the string type.
                    wCampo(_arma.nSerie, TpcnTipoCampo.tcInt, TpcnResources.nSerie.ToString());
                    wCampo(_arma.nCano, TpcnTipoCampo.tcInt, TpcnResources.nCano.ToString());
                    wCampo(_arma.descr, TpcnTipoCampo.tcStr, TpcnResources.descr.ToString());
                }
                //Arma [L]

                //Inicio comb [LA]
                if (_det.Prod.comb.cProdANP > 0)
                {
                    // The comb group exists only for a positive cProdANP, the same condition that
                    // turned convertToOem off for the item's first three fields. CODIF and qTemp
                    // are skipped when empty or zero rather than passed as optional.
                    XmlElement comb = doc.CreateElement("comb");
                    prod.AppendChild(comb);
                    nodeCurrent = comb;
                    wCampo(_det.Prod.comb.cProdANP, TpcnTipoCampo.tcInt, TpcnResources.cProdANP.ToString());
                    wCampo(_det.Prod.comb.pMixGN, TpcnTipoCampo.tcDec4, TpcnResources.pMixGN.ToString(), ObOp.Opcional);
                    if (!String.IsNullOrEmpty(_det.Prod.comb.CODIF)) wCampo(_det.Prod.comb.CODIF, TpcnTipoCampo.tcStr, TpcnResources.CODIF.ToString());
                    if (_det.Prod.comb.qTemp > 0) wCampo(_det.Prod.comb.qTemp, TpcnTipoCampo.tcDec4, TpcnResources.qTemp.ToString());
                    wCampo(_det.Prod.comb.UFCons, TpcnTipoCampo.tcStr, TpcnResources.UFCons.ToString());

                    // CIDE is nested only when one of its three values is positive; nodeCurrent
                    // goes back to comb afterwards so later comb-level writes stay there.
                    if (_det.Prod.comb.CIDE.qBCprod > 0 || _det.Prod.comb.CIDE.vAliqProd > 0 || _det.Prod.comb.CIDE.vCIDE > 0)
                    {
                        XmlElement CIDE = doc.CreateElement("CIDE");
                        comb.AppendChild(CIDE);
                        nodeCurrent = CIDE;
                        wCampo(_det.Prod.comb.CIDE.qBCprod, TpcnTipoCampo.tcDec4, TpcnResources.qBCProd.ToString());
                        wCampo(_det.Prod.comb.CIDE.vAliqProd, TpcnTipoCampo.tcDec4, TpcnResources.vAliqProd.ToString());
                        wCampo(_det.Prod.comb.CIDE.vCIDE, TpcnTipoCampo.tcDec2, TpcnResources.vCIDE.ToString());
                        nodeCurrent = comb;
                    }
                }
                // nRECOPI lands in whatever nodeCurrent holds at this point: prod when none of the
                // med, arma or comb groups ran, otherwise the last element those groups set as
                // nodeCurrent.
                wCampo(_det.Prod.nRECOPI, TpcnTipoCampo.tcStr, TpcnResources.nRECOPI.ToString(), ObOp.Opcional);
                //comb [LA]

                GerarDetImposto(NFe, _det.Imposto, detItem);
                // GerarDetImposto and GerarDetDevol append to detItem and move nodeCurrent into
                // their own elements, so it is reset to detItem before infAdProd is written.
                GerarDetDevol(_det.impostoDevol, detItem);
                nodeCurrent = detItem;
                wCampo(_det.infAdProd, TpcnTipoCampo.tcStr, TpcnResources.infAdProd.ToString(), ObOp.Opcional);
                det.AppendChild(detItem);
            }
            root.AppendChild(det);
        }
        /// <summary>
        /// [M, M02 a M10, N, N01 a N09]
        /// </summary>
        /// <param name="nfe"></param>
        /// <param name="imposto"></param>
        /// <param name="root"></param>
        private void GerarDetImposto(INFe nfe, Imposto imposto, XmlElement root)
        {
            // The imposto element is attached to detItem before its children are built. Groups
            // follow a fixed order: vTotTrib, ICMS, IPI, II, ISSQN, PIS, PISST, COFINS, COFINSST
            // and ICMSUFDest, and each helper creates its element only when its data passes that
            // helper's own test.
            XmlElement impost = doc.CreateElement("imposto");
            root.AppendChild(impost);

            nodeCurrent = impost;
            wCampo(imposto.vTotTrib, TpcnTipoCampo.tcDec2, TpcnResources.vTotTrib.ToString(), ObOp.Opcional);
            GerarDetImpostoICMS(nfe, imposto, impost);
            GerarDetImpostoIPI(nfe, imposto.IPI, impost);
            // The import tax group depends on whether the item being written has DI entries, and
            // it still requires vII above 0.
            if (nfe.det.Any(d => object.ReferenceEquals(((Det)d).Imposto, imposto) && d.Prod_Interop.DI.Count > 0)) GerarDetImpostoII(imposto.II, impost);
            GerarDetImpostoISSQN(nfe, imposto, impost);
            GerarDetImpostoPIS(nfe, imposto.PIS, impost);
            GerarDetImpostoPISST(nfe, imposto.PISST, impost);
            GerarDetImpostoCOFINS(nfe, imposto.COFINS, impost);
            GerarDetImpostoCOFINSST(nfe, imposto.COFINSST, impost);
            GerarDetImpostoICMSUFDest(nfe, imposto.ICMSufDest, impost);
        }

        private void GerarDetImpostoISSQN(INFe nfe, Imposto imposto, XmlElement nodeImposto)
        {
            // ISSQN is written when any of base, rate, tax, municipality code or service list item
            // is set. vAliq uses nDecimaisPerc, the shared percentage field type, like the other
            // rates in this file.
            if (imposto.ISSQN.vBC > 0 || imposto.ISSQN.vAliq > 0 || imposto.ISSQN.vISSQN > 0 || imposto.ISSQN.cMunFG > 0 || !String.IsNullOrEmpty(imposto.ISSQN.cListServ))
            {
                nodeCurrent = doc.CreateElement("ISSQN");
                nodeImposto.AppendChild(nodeCurrent);
                wCampo(imposto.ISSQN.vBC, TpcnTipoCampo.tcDec2, "vBC_issqn");
                wCampo(imposto.ISSQN.vAliq, nDecimaisPerc, TpcnResources.vAliq.ToString());
                wCampo(imposto.ISSQN.vISSQN, TpcnTipoCampo.tcDec2, TpcnResources.vISSQN.ToString());
                wCampo(imposto.ISSQN.cMunFG, TpcnTipoCampo.tcInt, "cMunFg_issqn", ObOp.Obrigatorio, 7);
                wCampo(imposto.ISSQN.cListServ, TpcnTipoCampo.tcStr, TpcnResources.cListServ.ToString());
                wCampo(imposto.ISSQN.vDeducao, TpcnTipoCampo.tcDec2, TpcnResources.vDeducao.ToString(), ObOp.Opcional);
                wCampo(imposto.ISSQN.vOutro, TpcnTipoCampo.tcDec2, "vOutro_issqn", ObOp.Opcional);
                wCampo(imposto.ISSQN.vDescIncond, TpcnTipoCampo.tcDec2, TpcnResources.vDescIncond.ToString(), ObOp.Opcional);
                wCampo(imposto.ISSQN.vDescCond, TpcnTipoCampo.tcDec2, TpcnResources.vDescCond.ToString(), ObOp.Opcional);
                wCampo(imposto.ISSQN.vISSRet, TpcnTipoCampo.tcDec2, TpcnResources.vISSRet.ToString(), ObOp.Opcional);
                // indISS is an enum written as its integer value.
                wCampo((int)imposto.ISSQN.indISS, TpcnTipoCampo.tcInt, TpcnResources.indISS.ToString());
                wCampo(imposto.ISSQN.cServico, TpcnTipoCampo.tcStr, TpcnResources.cServico.ToString(), ObOp.Opcional);
                wCampo(imposto.ISSQN.cMun, TpcnTipoCampo.tcInt, "cMun_issqn", ObOp.Opcional);
                wCampo(imposto.ISSQN.cPais, TpcnTipoCampo.tcInt, "cPais_issqn", ObOp.Opcional);
                wCampo(imposto.ISSQN.nProcesso, TpcnTipoCampo.tcStr, TpcnResources.nProcesso.ToString(), ObOp.Opcional);
                // The boolean indIncentivo is mapped to 1 for true and 2 for false.
                wCampo((imposto.ISSQN.indIncentivo ? 1 : 2), TpcnTipoCampo.tcInt, TpcnResources.indIncentivo.ToString(), ObOp.Opcional);
            }

        }



        /// <summary>
        /// [50-56, 60-75, 98,99]
        /// </summary>
        /// <param name="nfe"></param>
        /// <param name="COFINS"></param>
        /// <param name="nodeImposto"></param>
        private void GerarDetImpostoCOFINS(INFe nfe, COFINS COFINS, XmlElement nodeImposto)
        {
            // No COFINS element is written without a CST; with one, CST_cofins is always the first
            // child.
            if (!String.IsNullOrEmpty(COFINS.CST))
            {

                XmlElement cofins = doc.CreateElement("COFINS");
                nodeImposto.AppendChild(cofins);
                nodeCurrent = cofins;
                wCampo(COFINS.CST, TpcnTipoCampo.tcStr, "CST_cofins");
                // CST 01 and 02 use the rate form (base, percentage, value); 03 writes the value
                // before quantity and unit rate. In the long list a positive qBCProd + vAliqProd
                // selects the quantity form, otherwise the rate form, and vCOFINS follows either
                // way; CST 49 with both zero writes vBC_cofins, pCOFINS and vCOFINS. A CST not
                // listed, such as 04 to 09, leaves CST_cofins alone in the element.
                switch (COFINS.CST)
                {
                    case "01":
                    case "02":
                        wCampo(COFINS.vBC, TpcnTipoCampo.tcDec2, "vBC_cofins");
                        wCampo(COFINS.pCOFINS, nDecimaisPerc, TpcnResources.pCOFINS.ToString());
                        wCampo(COFINS.vCOFINS, TpcnTipoCampo.tcDec2, TpcnResources.vCOFINS.ToString());
                        break;
                    case "03":
                        wCampo(COFINS.vCOFINS, TpcnTipoCampo.tcDec2, TpcnResources.vCOFINS.ToString());
                        wCampo(COFINS.qBCProd, TpcnTipoCampo.tcDec4, "qBCProd_cofins");
                        wCampo(COFINS.vAliqProd, TpcnTipoCampo.tcDec4, "vAliqProd_cofins");
                        break;
                    case "49":
                    case "50":
                    case "51":
                    case "52":
                    case "53":
                    case "54":
                    case "55":
                    case "56":
                    case "60":
                    case "61":
                    case "62":
                    case "63":
                    case "64":
                    case "65":
                    case "66":
                    case "67":
                    case "70":
                    case "71":
                    case "72":
                    case "73":
                    case "74":
                    case "75":
                    case "98":
                    case "99":
                        if (COFINS.qBCProd + COFINS.vAliqProd > 0)
                        {
                            wCampo(COFINS.qBCProd, TpcnTipoCampo.tcDec4, "qBCProd_cofins");
                            wCampo(COFINS.vAliqProd, TpcnTipoCampo.tcDec4, "vAliqProd_cofins");
                        }
                        else
                        {
                            wCampo(COFINS.vBC, TpcnTipoCampo.tcDec2, "vBC_cofins");
                            wCampo(COFINS.pCOFINS, nDecimaisPerc, TpcnResources.pCOFINS.ToString());
                        }
                        wCampo(COFINS.vCOFINS, TpcnTipoCampo.tcDec2, TpcnResources.vCOFINS.ToString());
                        break;
                }
            }
        }
        private void GerarDetImpostoCOFINSST(INFe nfe, COFINSST COFINSST, XmlElement nodeImposto)
        {
            // COFINSST is written when any of its five values is positive. The rate form is chosen
            // by vBC + pCOFINS above zero and the quantity form by qBCProd + vAliqProd above zero;
            // the tests are independent, so with both sums positive both blocks run and
            // vCOFINS_cofins_ST appears twice, and with only vCOFINS positive the element has no
            // children.
            if (COFINSST.vBC > 0 || COFINSST.pCOFINS > 0 || COFINSST.qBCProd > 0 || COFINSST.vAliqProd > 0 || COFINSST.vCOFINS > 0)
            {
                XmlElement el = doc.CreateElement("COFINSST");
                nodeCurrent = el;
                nodeImposto.AppendChild(el);
                if (COFINSST.vBC + COFINSST.pCOFINS > 0)
                {
                    wCampo(COFINSST.vBC, TpcnTipoCampo.tcDec2, "vBC_cofins_ST");
                    wCampo(COFINSST.pCOFINS, nDecimaisPerc, "pCOFINS_cofins_ST");
                    wCampo(COFINSST.vCOFINS, TpcnTipoCampo.tcDec2, "vCOFINS_cofins_ST");
                }
                if (COFINSST.qBCProd + COFINSST.vAliqProd > 0)
                {
                    // el is already the last child of nodeImposto, and AppendChild on a node
                    // already in place moves it rather than copying it, so its position stays the
                    // same.
                    nodeImposto.AppendChild(el);
                    wCampo(COFINSST.qBCProd, TpcnTipoCampo.tcDec4, "qBCProd_cofins_ST");
                    wCampo(COFINSST.vAliqProd, TpcnTipoCampo.tcDec4, "vAliqProd_cofins_ST");
                    wCampo(COFINSST.vCOFINS, TpcnTipoCampo.tcDec2, "vCOFINS_cofins_ST");
                }
            }
        }
        /// <summary>
        /// [02,10, 20, 30, 40, 41, 50, 51, 60, 70, 90]
        /// </summary>
        /// <param name="nfe"></param>
        /// <param name="imposto"></param>
        /// <param name="nodeImposto"></param>
        private void GerarDetImpostoICMS(INFe nfe, Imposto imposto, XmlElement nodeImposto)
        {
            // Every ICMS field from orig to vBCSTRet is passed for any CST; only the two pairs
            // below depend on the code. The code goes out under the CST_CSOSN name, so three-digit
            // and two-digit codes travel in the same field.
            if (!String.IsNullOrEmpty(imposto.ICMS.CST))
            {
                XmlElement icms = doc.CreateElement("ICMS");
                nodeImposto.AppendChild(icms);
                nodeCurrent = icms;
                wCampo(imposto.ICMS.orig, TpcnTipoCampo.tcInt, TpcnResources.orig.ToString());
                wCampo(imposto.ICMS.CST, TpcnTipoCampo.tcStr, TpcnResources.CST_CSOSN.ToString());
                wCampo(imposto.ICMS.modBC, TpcnTipoCampo.tcInt, TpcnResources.modBC.ToString());
                wCampo(imposto.ICMS.vBC, TpcnTipoCampo.tcDec2, TpcnResources.vBC.ToString());
                wCampo(imposto.ICMS.pICMS, nDecimaisPerc, TpcnResources.pICMS.ToString());
                wCampo(imposto.ICMS.vICMS, TpcnTipoCampo.tcDec2, "vICMS_icms");
                wCampo(imposto.ICMS.pRedBC, nDecimaisPerc, TpcnResources.pRedBC.ToString(), ObOp.Opcional);
                wCampo(imposto.ICMS.modBCST, TpcnTipoCampo.tcInt, TpcnResources.modBCST.ToString());
                wCampo(imposto.ICMS.pMVAST, nDecimaisPerc, TpcnResources.pMVAST.ToString(), ObOp.Opcional);
                wCampo(imposto.ICMS.pRedBCST, nDecimaisPerc, TpcnResources.pRedBCST.ToString(), ObOp.Opcional);
                wCampo(imposto.ICMS.vBCST, TpcnTipoCampo.tcDec2, TpcnResources.vBCST.ToString(), ObOp.Opcional);
                wCampo(imposto.ICMS.pICMSST, nDecimaisPerc, TpcnResources.pICMSST.ToString(), ObOp.Opcional);
                wCampo(imposto.ICMS.vICMSST, TpcnTipoCampo.tcDec2, "vICMSST_icms", ObOp.Opcional);
                wCampo(imposto.ICMS.vICMSSTRet, TpcnTipoCampo.tcDec2, TpcnResources.vICMSSTRet.ToString(), ObOp.Opcional);
                wCampo(imposto.ICMS.vBCSTRet, TpcnTipoCampo.tcDec2, TpcnResources.vBCSTRet.ToString(), ObOp.Opcional);
                // pCredSN and vCredICMSSN are written for the listed three-digit codes only; 102,
                // for example, writes neither.
                if (imposto.ICMS.CST == "101" || imposto.ICMS.CST == "103" || imposto.ICMS.CST == "300" || imposto.ICMS.CST == "400" || imposto.ICMS.CST == "201" || imposto.ICMS.CST == "202" || imposto.ICMS.CST == "203" || imposto.ICMS.CST == "500")
                {
                    wCampo(imposto.ICMS.pCredSN, nDecimaisPerc, TpcnResources.pCredSN.ToString());
                    wCampo(imposto.ICMS.vCredICMSSN, TpcnTipoCampo.tcDec2, TpcnResources.vCredICMSSN.ToString());
                }
                // motDesICMS and vICMSDeson are written for 20, 30, 40, 70 and 90; codes such as
                // 00 and 10 write neither.
                if (imposto.ICMS.CST == "20" || imposto.ICMS.CST == "30" || imposto.ICMS.CST == "40" || imposto.ICMS.CST == "70" || imposto.ICMS.CST == "90")
                {

                    wCampo(imposto.ICMS.motDesICMS, TpcnTipoCampo.tcInt, TpcnResources.motDesICMS.ToString());
                    wCampo(imposto.ICMS.vICMSDeson, TpcnTipoCampo.tcDec2, TpcnResources.vICMSDeson.ToString());

                }
                nodeImposto.AppendChild(nodeCurrent);
            }
        }

        private void GerarDetImpostoICMSUFDest(INFe nfe, ICMSUFDest ICMSUFDest, XmlElement nodeImposto)
        {
            // The group is written when vICMSUFDest or pICMSUFDest is positive, and all eight
            // fields then follow. Only pFCPUFDest uses the shared percentage type; the other
            // percentages are passed with tcDec2.
            if (ICMSUFDest.vICMSUFDest > 0 || ICMSUFDest.pICMSUFDest > 0)
            {
                XmlElement el = doc.CreateElement("ICMSUFDest");
                nodeCurrent = el;
                nodeImposto.AppendChild(el);
                wCampo(ICMSUFDest.vBCUFDest, TpcnTipoCampo.tcDec2, "vBCUFDest");
                wCampo(ICMSUFDest.pFCPUFDest, nDecimaisPerc, "pFCPUFDest");
                wCampo(ICMSUFDest.pICMSUFDest, TpcnTipoCampo.tcDec2, "pICMSUFDest");
                wCampo(ICMSUFDest.pICMSInter, TpcnTipoCampo.tcDec2, "pICMSInter");
                wCampo(ICMSUFDest.pICMSInterPart, TpcnTipoCampo.tcDec2, "pICMSInterPart");
                wCampo(ICMSUFDest.vFCPUFDest, TpcnTipoCampo.tcDec2, "vFCPUFDest");
                wCampo(ICMSUFDest.vICMSUFDest, TpcnTipoCampo.tcDec2, "vICMSUFDest");
                wCampo(ICMSUFDest.vICMSUFRemet, TpcnTipoCampo.tcDec2, "vICMSUFRemet");
            }
        }

        private void GerarDetImpostoII(II II, XmlElement nodeImposto)
        {
            // The II group requires vII above zero; a base, customs expense or IOF value alone
            // does not produce it.
            if (II.vII > 0)
            {
                nodeCurrent = doc.CreateElement("II");
                nodeImposto.AppendChild(nodeCurrent);
                wCampo(II.vBC, TpcnTipoCampo.tcDec2, "vBC_imp");
                wCampo(II.vDespAdu, TpcnTipoCampo.tcDec2, TpcnResources.vDespAdu.ToString());
                wCampo(II.vII, TpcnTipoCampo.tcDec2, TpcnResources.vII.ToString());
                wCampo(II.vIOF, TpcnTipoCampo.tcDec2, TpcnResources.vIOF.ToString());
            }

        }

        /// <summary>
        /// [O,50-55; 99]
        /// </summary>
        /// <param name="nfe"></param>
        /// <param name="IPI"></param>
        /// <param name="nodeImposto"></param>

        private bool GerarDetImpostoIPI(INFe nfe, IPI IPI, XmlElement nodeImposto)
        {
            // Returns true when an IPI element was written and false when CST is empty. The header
            // fields go directly under IPI, and the CST-dependent fields go into a CSTIPI child
            // that becomes nodeCurrent.
            if (!String.IsNullOrEmpty(IPI.CST))
            {

                XmlElement el = doc.CreateElement("IPI");
                nodeImposto.AppendChild(el);
                nodeCurrent = el;
                wCampo(IPI.clEnq, TpcnTipoCampo.tcStr, TpcnResources.clEnq.ToString(), ObOp.Opcional);
                wCampo(IPI.CNPJProd, TpcnTipoCampo.tcStr, TpcnResources.CNPJProd.ToString(), ObOp.Opcional);
                wCampo(IPI.cSelo, TpcnTipoCampo.tcStr, TpcnResources.cSelo.ToString(), ObOp.Opcional);
                wCampo(IPI.qSelo, TpcnTipoCampo.tcInt, TpcnResources.qSelo.ToString(), ObOp.Opcional);

                // A blank cEnq is replaced with 999 on the IPI object itself, so the caller's data
                // is changed. cEnq must not be null, since Trim is called on it.
                if (IPI.cEnq.Trim() == "")
                    IPI.cEnq = "999";
                wCampo(IPI.cEnq, TpcnTipoCampo.tcStr, TpcnResources.cEnq.ToString());

                nodeCurrent = doc.CreateElement("CSTIPI");
                el.AppendChild(nodeCurrent);
                // For 00, 49, 50 and 99 the percentage form needs pIPI above zero and the unit
                // form needs qUnid above zero; both may apply, each writing vBC_IPI and vIPI
                // again. The second group (01 to 04, 51 to 55) writes only CST_IPI, and any other
                // CST leaves CSTIPI empty.
                switch (IPI.CST)
                {
                    case "00":
                    case "49":
                    case "50":
                    case "99":
                        wCampo(IPI.CST, TpcnTipoCampo.tcStr, "CST_IPI");
                        if (IPI.pIPI > 0)
                        {
                            wCampo(IPI.vBC, TpcnTipoCampo.tcDec2, "vBC_IPI");
                            wCampo(IPI.pIPI, nDecimaisPerc, TpcnResources.pIPI.ToString());
                            wCampo(IPI.vIPI, TpcnTipoCampo.tcDec2, TpcnResources.vIPI.ToString());
                        }
                        if (IPI.qUnid > 0)
                        {
                            wCampo(IPI.vBC, TpcnTipoCampo.tcDec2, "vBC_IPI");
                            wCampo(IPI.qUnid, TpcnTipoCampo.tcDec4, "qUnid_IPI");
                            wCampo(IPI.vIPI, TpcnTipoCampo.tcDec2, TpcnResources.vIPI.ToString());
                        }
                        break;
                    case "01":
                    case "02":
                    case "03":
                    case "04":
                    case "51":
                    case "52":
                    case "53":
                    case "54":
                    case "55":
                        wCampo(IPI.CST, TpcnTipoCampo.tcStr, "CST_IPI");
                        break;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// [Q, Q02, Q03, Q04]
        /// </summary>
        /// <param name="nfe"></param>
        /// <param name="PIS"></param>
        /// <param name="nodeImposto"></param>
        private void GerarDetImpostoPIS(INFe nfe, PIS PIS, XmlElement nodeImposto)
        {
            // No PIS element is written without a CST; with one, CST_pis is always the first
            // child.
            if (!String.IsNullOrEmpty(PIS.CST))
            {
                XmlElement pis = doc.CreateElement("PIS");
                nodeImposto.AppendChild(pis);
                nodeCurrent = pis;
                wCampo(PIS.CST, TpcnTipoCampo.tcStr, "CST_pis");
                // Same layout as COFINS, except that the long list's quantity form writes vPIS
                // first rather than last. A CST outside the lists leaves only CST_pis. The
                // quantity tag is qBCprod_pis with a lower-case p, unlike qBCProd_cofins.
                switch (PIS.CST)
                {
                    case "01":
                    case "02":
                        wCampo(PIS.vBC, TpcnTipoCampo.tcDec2, "vBC_pis");
                        wCampo(PIS.pPIS, nDecimaisPerc, TpcnResources.pPIS.ToString());
                        wCampo(PIS.vPIS, TpcnTipoCampo.tcDec2, TpcnResources.vPIS.ToString());
                        break;
                    case "03":
                        wCampo(PIS.vPIS, TpcnTipoCampo.tcDec2, TpcnResources.vPIS.ToString());
                        wCampo(PIS.qBCProd, TpcnTipoCampo.tcDec4, "qBCprod_pis");
                        wCampo(PIS.vAliqProd, TpcnTipoCampo.tcDec4, "vAliqProd_pis");
                        break;
                    case "49":
                    case "50":
                    case "51":
                    case "52":
                    case "53":
                    case "54":
                    case "55":
                    case "56":
                    case "60":
                    case "61":
                    case "62":
                    case "63":
                    case "64":
                    case "65":
                    case "66":
                    case "67":
                    case "70":
                    case "71":
                    case "72":
                    case "73":
                    case "74":
                    case "75":
                    case "98":
                    case "99":
                        if (PIS.qBCProd + PIS.vAliqProd > 0)
                        {
                            wCampo(PIS.vPIS, TpcnTipoCampo.tcDec2, TpcnResources.vPIS.ToString());
                            wCampo(PIS.qBCProd, TpcnTipoCampo.tcDec4, "qBCprod_pis");
                            wCampo(PIS.vAliqProd, TpcnTipoCampo.tcDec4, "vAliqProd_pis");
                        }
                        else
                        {
                            wCampo(PIS.vBC, TpcnTipoCampo.tcDec2, "vBC_pis");
                            wCampo(PIS.pPIS, nDecimaisPerc, TpcnResources.pPIS.ToString());
                            wCampo(PIS.vPIS, TpcnTipoCampo.tcDec2, TpcnResources.vPIS.ToString());
                        }
                        break;
                }
            }
        }

        private void GerarDetImpostoPISST(INFe nfe, PISST PISST, XmlElement nodeImposto)
        {
            if (PISST.vBC > 0 || PISST.pPis > 0 || PISST.qBCProd > 0 || PISST.vAliqProd > 0 || PISST.vPIS > 0)
            {
                // The PISST element is created for both the rate form and the quantity form.
                nodeCurrent = doc.CreateElement("PISST");
                nodeImposto.AppendChild(nodeCurrent);
                // As in COFINSST, the two forms are tested independently: both sums positive
                // writes vPIS_ST twice, and only vPIS positive leaves PISST with no children.
                if (PISST.vBC + PISST.pPis > 0)
                {
                    wCampo(PISST.vBC, TpcnTipoCampo.tcDec2, "vBC_PIS_ST");
                    wCampo(PISST.pPis, nDecimaisPerc, "pPIS_ST");
                    wCampo(PISST.vPIS, TpcnTipoCampo.tcDec2, "vPIS_ST");
                }
                if (PISST.qBCProd + PISST.vAliqProd > 0)
                {
                    wCampo(PISST.qBCProd, TpcnTipoCampo.tcDec4, "qBCprod_pis_ST");
                    wCampo(PISST.vAliqProd, TpcnTipoCampo.tcDec4, "vAliqProd_pis_ST");
                    wCampo(PISST.vPIS, TpcnTipoCampo.tcDec2, "vPIS_ST");
                }
            }
        }
        /// <summary>
        /// [C]
        /// </summary>
        /// <param name="chave"></param>
        /// <returns></returns>
        public int GerarDigito(string chave)
        {
            // Computes the check digit of a 43-digit access key with a weighted modulo-11 sum. Any
            // NFe text is removed first; a wrong length records a message and returns 0, which is
            // also a valid digit, so callers must check cMensagemErro to tell them apart. A null
            // key throws from Replace, which runs before the try block.
            int dig = -1;
            // The weights pair with key positions from the left; read from the right they run 2 to
            // 9 and repeat, ending with 4 at the first position.
            string b = "4329876543298765432987654329876543298765432";
            chave = chave.Replace("NFe", "");
            if(chave.Length!=43)
            {
                cMensagemErro += String.Format("Erro na composição da chave [{0}] para obter o DV", chave) + Environment.NewLine;
                return 0;
            }
            int s = 0;
            try
            {
                for (int i = 0; i < 43; i++)
                    s += Convert.ToInt32(chave.Substring(i, 1)) * Convert.ToInt32(b.Substring(i, 1));
                // With r the remainder of s divided by 11, the digit is 11 - r, replaced by 0 when
                // r is 0 or 1, which would otherwise give 11 or 10. For example s = 105 gives r =
                // 6 and digit 5; s = 100 gives r = 1 and digit 0.
                dig = 11 - (int)(s - (Math.Floor(s / 11.0) * 11.0));
                if ((s - (Math.Floor(s / 11.0) * 11.0)) < 2) dig = 0;
            }
            catch
            {
                // A non-digit character makes Convert.ToInt32 throw; the digit becomes -1 and a
                // message is recorded below.
                dig = -1;
            }
            if (dig == -1) cMensagemErro +=
                String.Format("Erro no cálculo do DV da chave [{0}]", chave) + Environment.NewLine;
            return dig;
        }

        /// <summary>
        /// Throws when neither CNPJ nor CPF is set, before any field is written; CNPJ wins when
        /// both are set. The address goes into enderEmit, appended through nodeCurrent while it
        /// still points to emit, and nodeCurrent is then reset to emit for IE, IEST, IM, CNAE and
        /// CRT.
        /// </summary>
        private XmlElement GerarEmit(INFe NFe)
        {
            XmlElement emit = doc.CreateElement("emit");
            nodeCurrent = emit;
            if (String.IsNullOrEmpty(NFe.emit.CNPJ) && String.IsNullOrEmpty(NFe.emit.CPF))
                throw new System.Exception("CNPJ/CPF inválido no segmento [C]");

            if (!String.IsNullOrEmpty(NFe.emit.CNPJ))
                wCampo(NFe.emit.CNPJ, TpcnTipoCampo.tcStr, "CNPJ_emit");
            else
                  wCampo(NFe.emit.CPF, TpcnTipoCampo.tcStr, "CPF_emit");

            wCampo(NFe.emit.xNome, TpcnTipoCampo.tcStr, TpcnResources.xNome.ToString());
            wCampo(NFe.emit.xFant, TpcnTipoCampo.tcStr, TpcnResources.xFant.ToString(), ObOp.Opcional);


            XmlElement enderEmit = doc.CreateElement("enderEmit");
            nodeCurrent.AppendChild(enderEmit);
            nodeCurrent = enderEmit;
            wCampo(NFe.emit.EnderEmit_Interop.xLgr, TpcnTipoCampo.tcStr, TpcnResources.xLgr.ToString());
            wCampo(NFe.emit.EnderEmit_Interop.nro, TpcnTipoCampo.tcStr, TpcnResources.nro.ToString());
            wCampo(NFe.emit.EnderEmit_Interop.xCpl, TpcnTipoCampo.tcStr, TpcnResources.xCpl.ToString(), ObOp.Opcional);
            wCampo(NFe.emit.EnderEmit_Interop.xBairro, TpcnTipoCampo.tcStr, TpcnResources.xBairro.ToString());
            wCampo(NFe.emit.EnderEmit_Interop.cMun, TpcnTipoCampo.tcInt, TpcnResources.cMun.ToString(), ObOp.Obrigatorio, 7);
            wCampo(NFe.emit.EnderEmit_Interop.xMun, TpcnTipoCampo.tcStr, TpcnResources.xMun.ToString());
            wCampo(NFe.emit.EnderEmit_Interop.UF, TpcnTipoCampo.tcStr, TpcnResources.UF.ToString());
            wCampo(NFe.emit.EnderEmit_Interop.CEP, TpcnTipoCampo.tcInt, TpcnResources.CEP.ToString(), ObOp.Opcional, 8);
            wCampo(NFe.emit.EnderEmit_Interop.cPais, TpcnTipoCampo.tcInt, TpcnResources.cPais.ToString(), ObOp.Opcional);
            wCampo(NFe.emit.EnderEmit_Interop.xPais, TpcnTipoCampo.tcStr, TpcnResources.xPais.ToString(), ObOp.Opcional);
            wCampo(NFe.emit.EnderEmit_Interop.fone, TpcnTipoCampo.tcStr, TpcnResources.fone.ToString(), ObOp.Opcional);

            nodeCurrent = emit;
            wCampo(NFe.emit.IE, TpcnTipoCampo.tcStr, TpcnResources.IE.ToString());
            wCampo(NFe.emit.IEST, TpcnTipoCampo.tcStr, TpcnResources.IEST.ToString(), ObOp.Opcional);
            wCampo(NFe.emit.IM, TpcnTipoCampo.tcStr, TpcnResources.IM.ToString(), ObOp.Opcional);
            // CNAE is considered only when IM is non-empty; IM must not be null because its Length
            // is read.
            if (NFe.emit.IM.Length > 0)
                wCampo(NFe.emit.CNAE, TpcnTipoCampo.tcStr, TpcnResources.CNAE.ToString(), ObOp.Opcional);

            wCampo(NFe.emit.CRT, TpcnTipoCampo.tcInt, TpcnResources.CRT.ToString());

            return emit;
        }

        private void GerarEntrega(INFe NFe, XmlElement root)
        {
            // The entrega group depends on xLgr. The element is attached to root before the
            // CNPJ/CPF check, so when that check throws, the partial entrega stays in doc, though
            // GerarXml never returns it.
            if (!String.IsNullOrEmpty(NFe.entrega.xLgr))
            {
                XmlElement el = doc.CreateElement("entrega");
                root.AppendChild(el);
                nodeCurrent = el;

                if (String.IsNullOrEmpty(NFe.entrega.CNPJ) && String.IsNullOrEmpty(NFe.entrega.CPF))
                    throw new System.Exception("CNPJ/CPF inválido no segmento [F]");

                if (!String.IsNullOrEmpty(NFe.entrega.CNPJ))
                    wCampo(NFe.entrega.CNPJ, TpcnTipoCampo.tcStr, "CNPJ_entr");
                else
                    wCampo(NFe.entrega.CPF, TpcnTipoCampo.tcStr, "CPF_entr");
                wCampo(NFe.entrega.xLgr, TpcnTipoCampo.tcStr, "xLgr_entr");
                wCampo(NFe.entrega.nro, TpcnTipoCampo.tcStr, "nro_entr");
                wCampo(NFe.entrega.xCpl, TpcnTipoCampo.tcStr, "xCpl_entr", ObOp.Opcional);
                wCampo(NFe.entrega.xBairro, TpcnTipoCampo.tcStr, "xBairro_entr");
                wCampo(NFe.entrega.cMun, TpcnTipoCampo.tcInt, "cMun_entr", ObOp.Obrigatorio, 7);
                wCampo(NFe.entrega.xMun, TpcnTipoCampo.tcStr, "xMun_entr");
                wCampo(NFe.entrega.UF, TpcnTipoCampo.tcStr, "UF_entr");
            }
        }

        private void GerarautXML(INFe NFe, XmlElement root)
        {
            // Each entry gets its own autXML element appended directly to root; CNPJ is used when
            // present, otherwise CPF is written as it is, even if empty.
            for (int i = 0; i < NFe.autXML.Count; i++)
            {
                nodeCurrent = doc.CreateElement("autXML");
                root.AppendChild(nodeCurrent);
                if (!String.IsNullOrEmpty(NFe.autXML[i].CNPJ))
                    wCampo(NFe.autXML[i].CNPJ, TpcnTipoCampo.tcStr, "CNPJ_aut");
                else
                    wCampo(NFe.autXML[i].CPF, TpcnTipoCampo.tcStr, "CPF_aut");
            }
        }

        private void GerarDetDevol(impostoDevol impostoDevol, XmlElement root)
        {
            // impostoDevol is written when pDevol or vIPIDevol is positive; pDevol goes under
            // impostoDevol and vIPIDevol under a nested IPIDevol element, which is left as
            // nodeCurrent.
            if (impostoDevol.pDevol > 0 || impostoDevol.vIPIDevol > 0)
            {
                XmlElement _impostoDevol = doc.CreateElement("impostoDevol");
                root.AppendChild(_impostoDevol);
                nodeCurrent = _impostoDevol;
                wCampo(impostoDevol.pDevol, TpcnTipoCampo.tcDec2, TpcnResources.pDevol.ToString());
                XmlElement IPIDevol = doc.CreateElement("IPIDevol");
                _impostoDevol.AppendChild(IPIDevol);
                nodeCurrent = IPIDevol;
                wCampo(impostoDevol.vIPIDevol, TpcnTipoCampo.tcDec2, "vIPIDevol");
            }
        }

        private void GerarExporta(INFe nfe, IExporta exporta, XmlElement root)
        {
            // exporta is written when UFSaidaPais or xLocExporta is set; both are then passed
            // without an optional marker and xLocDespacho as optional.
            if (!String.IsNullOrEmpty(exporta.UFSaidaPais) || !String.IsNullOrEmpty(exporta.xLocExporta))
            {
                nodeCurrent = doc.CreateElement("exporta");
                root.AppendChild(nodeCurrent);
                wCampo(exporta.UFSaidaPais, TpcnTipoCampo.tcStr, TpcnResources.UFSaidaPais.ToString());
                wCampo(exporta.xLocExporta, TpcnTipoCampo.tcStr, TpcnResources.xLocExporta.ToString());
                wCampo(exporta.xLocDespacho, TpcnTipoCampo.tcStr, TpcnResources.xLocDespacho.ToString(), ObOp.Opcional);
            }
        }

        private void GerarInfAdic(IInfAdic InfAdic, XmlElement root)
        {

            // infAdic appears when infAdFisco or infCpl is non-empty or any of the three lists has
            // entries. Each obsCont and obsFisco entry carries its field name as an xCampo
            // attribute and its text as an xTexto child; procRef entries become procRef elements
            // with nProc and indProc.
            if (!(String.IsNullOrEmpty(InfAdic.infAdFisco) && String.IsNullOrEmpty(InfAdic.infCpl)) ||
                     InfAdic.obsCont.Count > 0 || InfAdic.obsFisco.Count > 0 || InfAdic.procRef.Count > 0)
            {
                XmlElement el = doc.CreateElement("infAdic");
                root.AppendChild(el);
                nodeCurrent = el;
                wCampo(InfAdic.infAdFisco, TpcnTipoCampo.tcStr, TpcnResources.infAdFisco.ToString(), ObOp.Opcional);
                wCampo(InfAdic.infCpl, TpcnTipoCampo.tcStr, TpcnResources.infCpl.ToString(), ObOp.Opcional);

                // More than 10 entries in either observation list only adds a message; all entries
                // are still written.
                if (InfAdic.obsCont.Count > 10) cMensagemErro += "obsCont: Excedeu o máximo permitido de 10" + Environment.NewLine;
                foreach (obsCont _obsCont in InfAdic.obsCont)
                {
                    XmlElement obsCont = doc.CreateElement("obsCont");
                    XmlAttribute xCampo = doc.CreateAttribute(TpcnResources.xCampo.ToString());
                    xCampo.Value = _obsCont.xCampo;
                    obsCont.Attributes.Append(xCampo);
                    el.AppendChild(obsCont);
                    nodeCurrent = obsCont;
                    wCampo(_obsCont.xTexto, TpcnTipoCampo.tcStr, TpcnResources.xTexto.ToString());
                }
                if (InfAdic.obsFisco.Count > 10) cMensagemErro += "obsFisco: Excedeu o máximo permitido de 10" + Environment.NewLine;
                foreach (obsFisco _obsFisco in InfAdic.obsFisco)
                {
                    XmlElement obsFisco = doc.CreateElement("obsFisco");
                    XmlAttribute xCampo = doc.CreateAttribute(TpcnResources.xCampo.ToString());
                    xCampo.Value = _obsFisco.xCampo;
                    obsFisco.Attributes.Append(xCampo);
                    el.AppendChild(obsFisco);
                    nodeCurrent = obsFisco;
                    wCampo(_obsFisco.xTexto, TpcnTipoCampo.tcStr, TpcnResources.xTexto.ToString());
                }
                foreach (procRef _procRef in InfAdic.procRef)
                {
                    XmlElement procRef = doc.CreateElement("procRef");
                    el.AppendChild(procRef);
                    nodeCurrent = procRef;
                    wCampo(_procRef.nProc, TpcnTipoCampo.tcStr, TpcnResources.nProc.ToString());
                    wCampo(_procRef.indProc, TpcnTipoCampo.tcStr, TpcnResources.indProc.ToString());
                }
            }
        }
        /// <summary>
        ///[B]
        /// </summary>
        /// <param name="Nfe"></param>
        /// <returns></returns>
        private XmlElement GerarIde(INFe Nfe)
        {
            // Builds ide detached and returns it for GerarXml to append right after Versao. The
            // identification fields are written in a fixed order, then referenced documents are
            // nested by GerarIdeNFref, after which nodeCurrent is reset to ide.
            XmlElement ide = doc.CreateElement("ide");
            nodeCurrent = ide;

            wCampo(Nfe.ide.cUF, TpcnTipoCampo.tcInt, TpcnResources.cUF.ToString(), ObOp.Obrigatorio, 0);
            wCampo(Nfe.ide.cNF, TpcnTipoCampo.tcInt, TpcnResources.cNF.ToString(), ObOp.Obrigatorio, 8);
            wCampo(Nfe.ide.natOp, TpcnTipoCampo.tcStr, TpcnResources.natOp.ToString(), ObOp.Obrigatorio, 0);
            wCampo(Nfe.ide.indPag, TpcnTipoCampo.tcInt, TpcnResources.indPag.ToString(), ObOp.Obrigatorio, 0);
            wCampo(Nfe.ide.mod, TpcnTipoCampo.tcInt, TpcnResources.mod.ToString(), ObOp.Obrigatorio, 0);
            wCampo(Nfe.ide.serie, TpcnTipoCampo.tcInt, TpcnResources.serie.ToString(), ObOp.Obrigatorio, 0);
            wCampo(Nfe.ide.nNF, TpcnTipoCampo.tcInt, TpcnResources.nNF.ToString(), ObOp.Obrigatorio, 0);
            // dhEmi must hold at least 25 characters: the first 19 become dhEmi and the next 6
            // fusoHorario, so a value shaped yyyy-MM-ddTHH:mm:ss-03:00 splits into its date-time
            // part and -03:00. A shorter string makes Substring throw ArgumentOutOfRangeException.
            wCampo(Nfe.ide.dhEmi.Substring(0, 19), TpcnTipoCampo.tcStr, TpcnResources.dhEmi.ToString(), ObOp.Obrigatorio);
            wCampo(Nfe.ide.dhEmi.Substring(19, 6), TpcnTipoCampo.tcStr, "fusoHorario");
            wCampo(Nfe.ide.dhSaiEnt, TpcnTipoCampo.tcStr, TpcnResources.dhSaiEnt.ToString(), ObOp.Opcional);
            wCampo(Nfe.ide.tpNF, TpcnTipoCampo.tcInt, "tpNf", ObOp.Obrigatorio, 0);
            wCampo(Nfe.ide.idDest, TpcnTipoCampo.tcInt, TpcnResources.idDest.ToString(), ObOp.Obrigatorio);
            wCampo(Nfe.ide.cMunFG, TpcnTipoCampo.tcInt, "cMunFg", ObOp.Obrigatorio, 0);
            wCampo(Nfe.ide.tpImp, TpcnTipoCampo.tcInt, TpcnResources.tpImp.ToString(), ObOp.Obrigatorio);
            wCampo(Nfe.ide.tpEmis, TpcnTipoCampo.tcInt, TpcnResources.tpEmis.ToString(), ObOp.Obrigatorio);

            wCampo(Nfe.ide.finNFe, TpcnTipoCampo.tcInt, TpcnResources.finNFe.ToString(), ObOp.Obrigatorio);
            wCampo(Nfe.ide.indFinal, TpcnTipoCampo.tcInt, TpcnResources.indFinal.ToString(), ObOp.Obrigatorio);
            wCampo(Nfe.ide.indPres, TpcnTipoCampo.tcInt, TpcnResources.indPres.ToString(), ObOp.Obrigatorio);
            wCampo(Nfe.ide.dhCont, TpcnTipoCampo.tcStr, TpcnResources.dhCont.ToString(), ObOp.Opcional);
            wCampo(Nfe.ide.xJust, TpcnTipoCampo.tcStr, TpcnResources.xJust.ToString(), ObOp.Opcional);
            // tpAmb is an enum written as its integer value, last in ide before the referenced
            // documents.
            wCampo((int)Nfe.ide.tpAmb, TpcnTipoCampo.tcInt, TpcnResources.tpAmb.ToString(), ObOp.Obrigatorio);
            GerarIdeNFref(Nfe, ide);
            nodeCurrent = ide;

            return ide;

        }
        private void GerarIdeNFref(INFe Nfe, XmlElement ELide)
        {
            // Only the first NFref entry is read, and its refNFe holds comma-separated references.
            // Nothing is written when the list is empty or that first refNFe is empty.
            if (Nfe.ide.NFref.Count > 0)
            {
                if (!String.IsNullOrEmpty(Nfe.ide.NFref.FirstOrDefault().refNFe))
                {
                    XmlElement _NFref = doc.CreateElement("NFRef"); nodeCurrent = _NFref;
                    ELide.AppendChild(_NFref);
                    string[] refNFe = Nfe.ide.NFref.FirstOrDefault().refNFe.Split(',');

                    foreach (string _ref in refNFe)
                    {
                        XmlElement refNFeItem = doc.CreateElement("NFRefItem"); nodeCurrent = refNFeItem;
                        // A 44-character token becomes refNFe. Any other token is taken as a COO
                        // number for an ECF reference when refECF_Interop is set, reusing that
                        // entry's mod and nECF; otherwise the NFRefItem is appended empty. A
                        // 44-character key followed by ,123 yields one refNFe item and one item
                        // with nCOO_refECF 123. int.Parse throws on a token that is not a number.
                        if (_ref.Length == 44)
                        {
                            wCampo(_ref, TpcnTipoCampo.tcStr, "refNFe", ObOp.Opcional, 1);
                        }
                        else if (Nfe.ide.NFref.FirstOrDefault().refECF_Interop != null)
                        {
                            wCampo(Nfe.ide.NFref.FirstOrDefault().refECF_Interop.mod, TpcnTipoCampo.tcStr, "mod_refECF", ObOp.Opcional, 1);
                            wCampo(Nfe.ide.NFref.FirstOrDefault().refECF_Interop.nECF, TpcnTipoCampo.tcInt, "nECF_refECF", ObOp.Opcional, 1);
                            wCampo(int.Parse(_ref), TpcnTipoCampo.tcInt, "nCOO_refECF", ObOp.Opcional, 1);
                        }
                        _NFref.AppendChild(refNFeItem);
                    }
                }

            }
        }

        private void GerarRetirada(INFe NFe, XmlElement root)
        {
            // retirada depends on xLgr; unlike entrega there is no CNPJ/CPF check, so with neither
            // set CPF_ret is written from the empty or null CPF.
            if (!String.IsNullOrEmpty(NFe.retirada.xLgr))
            {
                XmlElement el = doc.CreateElement("retirada");
                root.AppendChild(el);
                nodeCurrent = el;
                if (!String.IsNullOrEmpty(NFe.retirada.CNPJ))
                    wCampo(NFe.retirada.CNPJ, TpcnTipoCampo.tcStr, "CNPJ_ret");
                else
                    wCampo(NFe.retirada.CPF, TpcnTipoCampo.tcStr, "CPF_ret");
                wCampo(NFe.retirada.xLgr, TpcnTipoCampo.tcStr, "xLgr_ret");
                wCampo(NFe.retirada.nro, TpcnTipoCampo.tcStr, "nro_ret");
                wCampo(NFe.retirada.xCpl, TpcnTipoCampo.tcStr, "xCpl_ret", ObOp.Opcional);
                wCampo(NFe.retirada.xBairro, TpcnTipoCampo.tcStr, "xBairro_ret");
                wCampo(NFe.retirada.cMun, TpcnTipoCampo.tcInt, "cMun_ret", ObOp.Obrigatorio, 7);
                wCampo(NFe.retirada.xMun, TpcnTipoCampo.tcStr, "xMun_ret");
                wCampo(NFe.retirada.UF, TpcnTipoCampo.tcStr, "UF_ret");
            }
        }

        private void GerarTransp(ITransp Transp, XmlElement root)
        {
            // transp and modFrete are always written. transporta, retTransp and veicTransp each
            // appear only when one of their fields is set; vagao and balsa are passed as optional
            // under transp, and a vol element is always added, even with no volumes.
            XmlElement el = doc.CreateElement("transp");
            root.AppendChild(el);
            nodeCurrent = el;

            wCampo(Transp.ModFrete, TpcnTipoCampo.tcInt, TpcnResources.modFrete.ToString());

            // The test covers all seven transporter fields, so a transporter with only a UF still
            // gets the subgroup.
            if (!String.IsNullOrEmpty(Transp.transporta.CNPJ) || !String.IsNullOrEmpty(Transp.transporta.CPF) ||
                !String.IsNullOrEmpty(Transp.transporta.xNome) || !String.IsNullOrEmpty(Transp.transporta.IE) ||
                !String.IsNullOrEmpty(Transp.transporta.xEnder) || !String.IsNullOrEmpty(Transp.transporta.xMun) ||
                !String.IsNullOrEmpty(Transp.transporta.UF))
            {
                XmlElement transporta = doc.CreateElement("transporta");
                el.AppendChild(transporta);
                nodeCurrent = transporta;
                // CNPJ takes precedence over CPF; with neither, the transporter has no id field
                // but may still carry name and address.
                if (!String.IsNullOrEmpty(Transp.transporta.CNPJ)) wCampo(Transp.transporta.CNPJ, TpcnTipoCampo.tcStr, "CNPJ_transp");
                else if (!String.IsNullOrEmpty(Transp.transporta.CPF)) wCampo(Transp.transporta.CPF, TpcnTipoCampo.tcStr, "CPF_transp");
                wCampo(Transp.transporta.xNome, TpcnTipoCampo.tcStr, "xNome_transp", ObOp.Opcional, 0);
                wCampo(Transp.transporta.IE, TpcnTipoCampo.tcStr, "IE_transp", ObOp.Opcional, 0);
                wCampo(Transp.transporta.xEnder, TpcnTipoCampo.tcStr, TpcnResources.xEnder.ToString(), ObOp.Opcional);
                wCampo(Transp.transporta.xMun, TpcnTipoCampo.tcStr, "xMun_transp", ObOp.Opcional, 0);
                wCampo(Transp.transporta.UF, TpcnTipoCampo.tcStr, "UF_transp", ObOp.Opcional, 0);
            }
            // Any positive amount, a CFOP or a positive municipality code triggers retTransp; all
            // six fields are then passed with no optional marker.
            if (Transp.retTransp.vServ > 0 || Transp.retTransp.vBCRet > 0 || Transp.retTransp.pICMSRet > 0 ||
                Transp.retTransp.vICMSRet > 0 || !String.IsNullOrEmpty(Transp.retTransp.CFOP) || Transp.retTransp.cMunFG > 0)
            {
                XmlElement retTransp = doc.CreateElement("retTransp");
                el.AppendChild(retTransp);
                nodeCurrent = retTransp;
                wCampo(Transp.retTransp.vServ, TpcnTipoCampo.tcDec2, "vServ_transp");
                wCampo(Transp.retTransp.vBCRet, TpcnTipoCampo.tcDec2, TpcnResources.vBCRet.ToString());
                wCampo(Transp.retTransp.pICMSRet, TpcnTipoCampo.tcDec2, TpcnResources.pICMSRet.ToString());
                wCampo(Transp.retTransp.vICMSRet, TpcnTipoCampo.tcDec2, TpcnResources.vICMSRet.ToString());
                wCampo(Transp.retTransp.CFOP, TpcnTipoCampo.tcStr, "CFOP_transp");
                // cMunFG is tested as a number above but passed with the string field type here.
                wCampo(Transp.retTransp.cMunFG, TpcnTipoCampo.tcStr, "cMunFG_transp");

            }

            if (!String.IsNullOrEmpty(Transp.veicTransp.placa) || !String.IsNullOrEmpty(Transp.veicTransp.UF) || !String.IsNullOrEmpty(Transp.veicTransp.RNTC))
            {
                XmlElement veicTransp = doc.CreateElement("veicTransp");
                el.AppendChild(veicTransp);
                nodeCurrent = veicTransp;
                wCampo(Transp.veicTransp.placa, TpcnTipoCampo.tcStr, TpcnResources.placa.ToString());
                wCampo(Transp.veicTransp.UF, TpcnTipoCampo.tcStr, "UF_veictransp");
                wCampo(Transp.veicTransp.RNTC, TpcnTipoCampo.tcStr, TpcnResources.RNTC.ToString(),ObOp.Opcional);
            }
            wCampo(Transp.vagao, TpcnTipoCampo.tcStr, TpcnResources.Vagao.ToString(), ObOp.Opcional);
            wCampo(Transp.balsa, TpcnTipoCampo.tcStr, TpcnResources.Balsa.ToString(), ObOp.Opcional);
            XmlElement vol = doc.CreateElement("vol");
            el.AppendChild(vol);
            nodeCurrent = vol;
            foreach (IVol iVol in Transp.Vol)
            {
                Vol _vol = (Vol)iVol;
                XmlElement volItem = doc.CreateElement("volItem");
                nodeCurrent = volItem;
                wCampo(_vol.qVol, TpcnTipoCampo.tcInt, TpcnResources.qVol.ToString(), ObOp.Opcional);
                wCampo(_vol.esp, TpcnTipoCampo.tcStr, TpcnResources.esp.ToString(), ObOp.Opcional);
                wCampo(_vol.marca, TpcnTipoCampo.tcStr, TpcnResources.marca.ToString(), ObOp.Opcional);
                wCampo(_vol.nVol, TpcnTipoCampo.tcStr, TpcnResources.nVol.ToString(), ObOp.Opcional);
                wCampo(_vol.pesoL, TpcnTipoCampo.tcDec3, "pesoL_transp", ObOp.Opcional);
                wCampo(_vol.pesoB, TpcnTipoCampo.tcDec3, "pesoB_transp", ObOp.Opcional);
                // lacres elements are appended to vol, not to volItem, and volItem is appended
                // only after its seals, so each volume's seals precede its volItem inside vol.
                foreach (Lacres _lacres in _vol.Lacres)
                {
                    XmlElement lacres = doc.CreateElement("lacres");
                    vol.AppendChild(lacres);
                    nodeCurrent = lacres;
                    wCampo(_lacres.nLacre, TpcnTipoCampo.tcStr, TpcnResources.nLacre.ToString());
                }
                vol.AppendChild(volItem);
            }
        }

        private void GerarTotal(INFe NFe, XmlElement root)
        {
            // ICMStot is always written with every total, zero or not; the last four are passed as
            // optional. ISSQNtot and retTrib are added only when one of their amounts is positive.
            XmlElement el = doc.CreateElement("total");
            root.AppendChild(el);
            nodeCurrent = doc.CreateElement("ICMStot");
            el.AppendChild(nodeCurrent);

            wCampo(NFe.Total_Interop.ICMSTot.vBC, TpcnTipoCampo.tcDec2, "vBC_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vICMS, TpcnTipoCampo.tcDec2, "vICMS_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vICMSDeson, TpcnTipoCampo.tcDec2, "vICMSDeson_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vBCST, TpcnTipoCampo.tcDec2, "vBCST_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vST, TpcnTipoCampo.tcDec2, "vST_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vProd, TpcnTipoCampo.tcDec2, "vProd_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vFrete, TpcnTipoCampo.tcDec2, "vFrete_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vSeg, TpcnTipoCampo.tcDec2, "vSeg_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vDesc, TpcnTipoCampo.tcDec2, "vDesc_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vII, TpcnTipoCampo.tcDec2, "vII_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vIPI, TpcnTipoCampo.tcDec2, "vIPI_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vPIS, TpcnTipoCampo.tcDec2, "vPIS_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vCOFINS, TpcnTipoCampo.tcDec2, "vCOFINS_ttlnfe");
            wCampo(NFe.Total_Interop.ICMSTot.vOutro, TpcnTipoCampo.tcDec2, TpcnResources.vOutro.ToString());

            wCampo(NFe.Total_Interop.ICMSTot.vNF, TpcnTipoCampo.tcDec2, TpcnResources.vNF.ToString());
            wCampo(NFe.Total_Interop.ICMSTot.vTotTrib, TpcnTipoCampo.tcDec2, "vTotTrib_ttlnfe", ObOp.Opcional);

            wCampo(NFe.Total_Interop.ICMSTot.vFCPUFDest, TpcnTipoCampo.tcDec2, "vFCPUFDest_ttlnfe", ObOp.Opcional);
            wCampo(NFe.Total_Interop.ICMSTot.vICMSUFDest, TpcnTipoCampo.tcDec2, "vICMSUFDest_ttlnfe", ObOp.Opcional);
            wCampo(NFe.Total_Interop.ICMSTot.vICMSUFRemet, TpcnTipoCampo.tcDec2, "vICMSUFRemet_ttlnfe", ObOp.Opcional);
            // Only the five values in this test trigger ISSQNtot; dCompet, vDeducao and the other
            // service fields alone do not.
            if (NFe.Total_Interop.ISSQNtot.vServ > 0 || NFe.Total_Interop.ISSQNtot.vBC > 0 || NFe.Total_Interop.ISSQNtot.vISS > 0 ||
                NFe.Total_Interop.ISSQNtot.vPIS > 0 || NFe.Total_Interop.ISSQNtot.vCOFINS > 0)
            {
                nodeCurrent = doc.CreateElement("ISSQNtot");
                el.AppendChild(nodeCurrent);
                wCampo(NFe.Total_Interop.ISSQNtot.vServ, TpcnTipoCampo.tcDec2, TpcnResources.vServ.ToString(), ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.vBC, TpcnTipoCampo.tcDec2, "vBC_ttlnfe_iss", ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.vISS, TpcnTipoCampo.tcDec2, TpcnResources.vISS.ToString(), ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.vPIS, TpcnTipoCampo.tcDec2, "vPIS_servttlnfe", ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.vCOFINS, TpcnTipoCampo.tcDec2, "vCOFINS_servttlnfe", ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.dCompet, TpcnTipoCampo.tcDat, "dCompet", ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.vDeducao, TpcnTipoCampo.tcDec2, "vDeducao_servttlnfe", ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.vOutro, TpcnTipoCampo.tcDec2, "vOutro_servttlnfe", ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.vDescIncond, TpcnTipoCampo.tcDec2, "vDescIncond_servttlnfe", ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.vDescCond, TpcnTipoCampo.tcDec2, "vDescCond_servttlnfe", ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.vISSRet, TpcnTipoCampo.tcDec2, "vISSRet_servttlnfe", ObOp.Opcional);
                wCampo(NFe.Total_Interop.ISSQNtot.cRegTrib, TpcnTipoCampo.tcInt, TpcnResources.cRegTrib.ToString(), ObOp.Opcional);
            }

            if (NFe.Total_Interop.retTrib.vRetPIS > 0 || NFe.Total_Interop.retTrib.vRetCOFINS > 0 || NFe.Total_Interop.retTrib.vRetCSLL > 0 ||
                NFe.Total_Interop.retTrib.vBCIRRF > 0 || NFe.Total_Interop.retTrib.vIRRF > 0 || NFe.Total_Interop.retTrib.vBCRetPrev > 0 ||
                NFe.Total_Interop.retTrib.vRetPrev > 0)
            {

                nodeCurrent = doc.CreateElement("retTrib");
                el.AppendChild(nodeCurrent);
                wCampo(NFe.Total_Interop.retTrib.vRetPIS, TpcnTipoCampo.tcDec2, TpcnResources.vRetPIS.ToString(), ObOp.Opcional);
                wCampo(NFe.Total_Interop.retTrib.vRetCOFINS, TpcnTipoCampo.tcDec2, "vRetCOFINS_servttlnfe", ObOp.Opcional);
                wCampo(NFe.Total_Interop.retTrib.vRetCSLL, TpcnTipoCampo.tcDec2, TpcnResources.vRetCSLL.ToString(), ObOp.Opcional);
                wCampo(NFe.Total_Interop.retTrib.vBCIRRF, TpcnTipoCampo.tcDec2, TpcnResources.vBCIRRF.ToString(), ObOp.Opcional);
                wCampo(NFe.Total_Interop.retTrib.vIRRF, TpcnTipoCampo.tcDec2, TpcnResources.vIRRF.ToString(), ObOp.Opcional);
                wCampo(NFe.Total_Interop.retTrib.vBCRetPrev, TpcnTipoCampo.tcDec2, TpcnResources.vBCRetPrev.ToString(), ObOp.Opcional);
                wCampo(NFe.Total_Interop.retTrib.vRetPrev, TpcnTipoCampo.tcDec2, TpcnResources.vRetPrev.ToString(), ObOp.Opcional);
            }
        }

        public string EnvioEvento(IDadosEnvioEventoNFe dadosEnvioEventoNFe)
        {
            // The nested elements are filled while detached and attached bottom-up at the end:
            // Evedet into EveInf, EveInf into Evento, Evento into the root, then the root into
            // doc. The event type is written twice, as its integer value in EveTp and as
            // descriptive text in EveDesc.
            doc = new XmlDocument();
            XmlElement el = doc.CreateElement("EnvioEvento");
            nodeCurrent = el;
            wCampo(ConectorDFe.ModeloDocumento(dadosEnvioEventoNFe.Modelo), TpcnTipoCampo.tcStr, "ModeloDocumento");
            wCampo("3.10", TpcnTipoCampo.tcStr, "Versao");
            XmlElement evento = doc.CreateElement("Evento");
            nodeCurrent = evento;
            wCampo(dadosEnvioEventoNFe.NtfCnpjEmissor, TpcnTipoCampo.tcStr, "NtfCnpjEmissor");
            wCampo(dadosEnvioEventoNFe.NtfNumero, TpcnTipoCampo.tcStr, "NtfNumero", ObOp.Opcional);
            wCampo(dadosEnvioEventoNFe.NtfSerie, TpcnTipoCampo.tcStr, "NtfSerie", ObOp.Opcional);
            wCampo(dadosEnvioEventoNFe.ChaAcesso, TpcnTipoCampo.tcStr, "ChaAcesso", ObOp.Opcional);
            wCampo(dadosEnvioEventoNFe.tpAmb, TpcnTipoCampo.tcInt, "tpAmb");
            XmlElement eveInf = doc.CreateElement("EveInf");
            nodeCurrent = eveInf;
            wCampo(dadosEnvioEventoNFe.EveDh, TpcnTipoCampo.tcStr, "EveDh");
            wCampo(dadosEnvioEventoNFe.EveFusoHorario, TpcnTipoCampo.tcStr, "EveFusoHorario");
            // EveTp is cast to int but passed with the string field type.
            wCampo((int)dadosEnvioEventoNFe.EveTp, TpcnTipoCampo.tcStr, "EveTp");
            wCampo(dadosEnvioEventoNFe.EvenSeq, TpcnTipoCampo.tcInt, "EvenSeq");
            XmlElement eveDet = doc.CreateElement("Evedet");
            nodeCurrent = eveDet;
            // An event type with no description yields an empty EveDesc value.
            wCampo(ObtenhaDescricaoEventoNFe(dadosEnvioEventoNFe.EveTp), TpcnTipoCampo.tcStr, "EveDesc");
            wCampo(dadosEnvioEventoNFe.EveCorrecao, TpcnTipoCampo.tcStr, "EveCorrecao", ObOp.Opcional);
            wCampo(dadosEnvioEventoNFe.EveCondUso, TpcnTipoCampo.tcStr, "EveCondUso", ObOp.Opcional);
            wCampo(dadosEnvioEventoNFe.EvexJust, TpcnTipoCampo.tcStr, "EvexJust", ObOp.Opcional);
            wCampo(dadosEnvioEventoNFe.EvenProt, TpcnTipoCampo.tcStr, "EvenProt", ObOp.Opcional);
            eveInf.AppendChild(eveDet);
            evento.AppendChild(eveInf);
            el.AppendChild(evento);
            doc.AppendChild(el);
            return doc.OuterXml;
        }
        public string InutilizarNFe(IDadosInutilizacaoNFe dadosInutilizacaoNFe)
        {
            // ModeloDocumento is fixed to NFe instead of being taken from the input, and the
            // number range is passed with the string field type.
            doc = new XmlDocument();
            XmlElement el = doc.CreateElement("Inutilizacao");
            nodeCurrent = el;
            wCampo("NFe", TpcnTipoCampo.tcStr, "ModeloDocumento");
            wCampo("3.10", TpcnTipoCampo.tcStr, "Versao");
            wCampo(dadosInutilizacaoNFe.NtfCnpjEmissor, TpcnTipoCampo.tcStr, "CnpjEmissor");
            wCampo(dadosInutilizacaoNFe.tpAmb, TpcnTipoCampo.tcInt, "tpAmb");
            wCampo(dadosInutilizacaoNFe.NumeroInicial, TpcnTipoCampo.tcStr, "NumeroInicial");
            wCampo(dadosInutilizacaoNFe.NumeroFinal, TpcnTipoCampo.tcStr, "NumeroFinal");
            wCampo(dadosInutilizacaoNFe.NtfSerie, TpcnTipoCampo.tcStr, "Serie");
            wCampo(dadosInutilizacaoNFe.Justificativa, TpcnTipoCampo.tcStr, "Justificativa");
            doc.AppendChild(el);
            return doc.OuterXml;
        }

        private string ObtenhaDescricaoEventoNFe(TipoEventoNFe tipoEventoNfe)
        {
            // Maps six event types to fixed descriptions without accents; any other value returns
            // the empty string the method starts with.
            string sRetorno = "";
            switch (tipoEventoNfe)
            {
                case (TipoEventoNFe.CartaCorrecao):
                    {
                        sRetorno = "Carta de Correcao";
                        break;
                    }
                case (TipoEventoNFe.Cancelamento):
                    {
                        sRetorno = "Cancelamento";
                        break;
                    }
                case (TipoEventoNFe.ConfirmacaoOperacao):
                    {
                        sRetorno = "Confirmacao da Operacao";
                        break;
                    }
                case (TipoEventoNFe.CienciaOperacao):
                    {
                        sRetorno = "Ciencia da Operacao";
                        break;
                    }
                case (TipoEventoNFe.DesconhecimentoOperacao):
                    {
                        sRetorno = "Desconhecimento da Operacao";
                        break;
                    }
                case (TipoEventoNFe.OperacaoNaoRealizada):
                    {
                        sRetorno = "Operacao nao Realizada";
                        break;
                    }
            }
            return sRetorno;
        }
        #endregion

    }
}
