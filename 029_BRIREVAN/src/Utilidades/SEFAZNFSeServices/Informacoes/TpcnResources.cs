/*
 * Lists the tag names of the invoice message as enum members, so a writer takes the tag text from
 * a member's name instead of from string literals.
 */
namespace BRIREVAN.Utilidades.SEFAZNFSeServices.Informacoes
{
    /// <summary>
    /// Tag names of the invoice message; each name is written as it stands (ToString()).
    /// </summary>
    public enum TpcnResources
    {
        /// <summary>
        /// Members get implicit values 0, 1, 2 and so on in declaration order, so inserting a name
        /// in the middle renumbers every later member. ToString returns the name with its exact
        /// casing, so renaming a member such as Balsa or Vagao changes the tag text produced.
        /// </summary>
        Balsa, CEP, CFOP, CMT, CNAE, CNPJ, CNPJProd, CODIF, CRT, CST_CSOSN, EXTIPI, IE, IEST, IM, ISUF, NCM,
        NVE, RNTC, Ref, UF, UFCons, UFDesemb, UFSaidaPais, UFTerceiro, VIN, Vagao, anoFab, anoMod, cAut,
        cCor, cCorDENATRAN, cEAN, cEANTrib, cEnq, cExportador, cFabricante, cListServ, cMod, cMun, cNF,
        cPais, cProd, cProdANP, cRegTrib, cSelo, cServico, cUF, chNFe, chassi, cilin, clEnq, condVeic, dDI,
        dDesemb, dFab, dVal, dVenc, descr, dhCont, dhEmi, dhSaiEnt, dia, dist, esp, espVeic, finNFe, fone,
        idDest, idEstrangeiro, indFinal, indIEDest, indISS, indIncentivo, indPag, indPres, indProc,
        indTot, infAdFisco, infAdProd, infCpl, lota, marca, mod, modBC, modBCST, modFrete, motDesICMS,
        nAdicao, nCano, nDI, nDraw, nDup, nFCI, nFat, nItemPed, nLacre, nLote, nMotor, nNF, nProc, nProcesso,
        nRE, nRECOPI, nSeqAdic, nSerie, nVol, natOp, nro, orig, pCOFINS, pCredSN, pDevol, pICMS, pICMSRet,
        pICMSST, pIPI, pMVAST, pMixGN, pPIS, pRedBC, pRedBCST, pesoB, pesoL, placa, pot, qBCProd, qExport,
        /// <summary>
        /// safra, Ref, qTotMes, qTotAnt and qTotGer have the same names and casing as the Cana
        /// properties.
        /// </summary>
        qLote, qSelo, qTemp, qTotAnt, qTotGer, qTotMes, qTrib, qVol, qtde, safra, serie, tBand, tPag,
        tpAmb, tpArma, tpComb, tpEmis, tpImp, tpIntermedio, tpOp, tpPint, tpRest, tpVeic, tpViaTransp,
        uTrib, vAFRMM, vAliq, vAliqProd, vBC, vBCIRRF, vBCRet, vBCRetPrev, vBCST, vBCSTRet, vCIDE, vCOFINS,
        vCredICMSSN, vDed, vDeducao, vDesc, vDescCond, vDescDI, vDescIncond, vDespAdu, vDup, vFor, vFrete,
        vICMSDeson, vICMSRet, vICMSSTRet, vII, vIOF, vIPI, vIRRF, vISS, vISSQN, vISSRet, vLiq, vLiqFor,
        vNF, vOrig, vOutro, vPIS, vPMC, vPag, vProd, vRetCSLL, vRetPIS, vRetPrev, vSeg, vServ, vTotDed,
        vTotTrib, vUnCom, vUnTrib, xBairro, xCampo, xCont, xCor, xCpl, xDed, xEnder, xFant, xJust, xLgr,
        xLocDesemb, xLocDespacho, xLocExporta, xMun, xNEmp, xNome, xNone, xPais, xPed, xProd, xTexto
    }
}
