/*
 * Remote service with one data method per SPED register code. Every ObtenhaRegistro method shares
 * one signature: it receives the document, the block and register being produced, and the parent
 * register's data, and it returns a list of ArrayList values. The methods are declared out of code
 * order, for example 0002 after 0600 and C400 after the D block. Their position in this interface
 * therefore says nothing about the order of registers in the output.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using BRIREVAN.InterfacesNegocio;
using System.Collections;
using System.Collections.Generic;

namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IServicoDeObtencaoDadosSPED: IObjetoRemoto
    {
        /// <summary>
        /// PrepareContexto takes no arguments and returns nothing, so any context it sets up can
        /// only live in the implementing service's own state or in outside resources.
        /// </summary>
        void PrepareContexto();

        /// <summary>
        /// dadoPai passes the enclosing register's data, so an implementation can narrow a child
        /// register's rows to the parent entry being written.
        /// </summary>
        IList<ArrayList> ObtenhaRegistro0000(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0015(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0206(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0450(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro0002(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// In the SPED layout, a code ending in 001 opens a block and one ending in 990 closes it,
        /// as 0001 and 0990 do for block 0.
        /// </summary>
        IList<ArrayList> ObtenhaRegistro0990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroC001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroC110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroC120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroC170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroC175(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroC990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroD001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroD100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroD101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroD990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroC400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistroC405(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Block 9 holds the closing registers: 9900 lists counts per register type, 9990 closes
        /// the block and 9999 closes the file.
        /// </summary>
        IList<ArrayList> ObtenhaRegistro9001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro9900(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro9990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<ArrayList> ObtenhaRegistro9999(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        
    }
}
