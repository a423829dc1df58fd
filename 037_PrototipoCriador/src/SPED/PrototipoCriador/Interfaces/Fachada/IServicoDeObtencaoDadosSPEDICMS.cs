/*
 * Declares the contract for fetching SPED ICMS registers, with one method per register code. Each
 * method takes the same four arguments: the document, the block, the register and the dadoPai
 * value of type IDadosInformacaoDigital. Each returns the register's content as untyped ArrayList
 * values. The interface adds these methods on top of IServicoDeObtencaoDadosSPED and
 * JalteTia.Distribuicao.Interfaces.IObjetoRemoto, and holds no state of its own. Callers pick a
 * method by register code, and nothing here fixes the order in which the methods must be called.
 */
using System.Collections.Generic;
using BRIREVAN.InterfacesNegocio;

namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    /// <summary>
    /// A class implementing this interface must implement every method below, plus all members of
    /// IServicoDeObtencaoDadosSPED and JalteTia.Distribuicao.Interfaces.IObjetoRemoto. Adding a
    /// method here without a default body stops every existing implementer from compiling. Removing
    /// or renaming one breaks every caller. So register methods should be changed together with
    /// their implementations and callers.
    /// </summary>
    public interface IServicoDeObtencaoDadosSPEDICMS : IServicoDeObtencaoDadosSPED, JalteTia.Distribuicao.Interfaces.IObjetoRemoto
    {
        /// <summary>
        /// Results are IList of System.Collections.ArrayList, and an ArrayList holds plain object
        /// items, so this contract does not fix how many items a row has, their order or their
        /// types. Consumers must read fields by position and cast them. If an implementation
        /// reorders or inserts a field, callers still compile but read the wrong value, so both
        /// sides must keep field positions in step.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistro0005(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// The contract does not say whether a register with no content comes back as an empty list
        /// or as null. A caller that must tell these apart depends on the implementation, so a new
        /// implementation should return whatever existing callers already handle.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistro0175(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// All four arguments appear in every signature, whatever the register. Because the
        /// signatures are identical, a caller can hold the same four objects and invoke any
        /// register method with them.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistro0220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro0300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro0305(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Block B methods start here. In the SPED layout, a register code ending in 001 opens a
        /// block and one ending in 990 closes it. The B opener is declared here and its closer,
        /// ObtenhaRegistroB990, further down.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroB001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Registros que a estratégia do SPED ICMS/IPI também pede ao serviço.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistro0221(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        /// <summary>
        /// The summary above documents only ObtenhaRegistro0221, because an XML doc comment
        /// attaches to the single member that follows it. B020 and the other methods in this
        /// unbroken run carry no documentation of their own.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroB020(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        IList<System.Collections.ArrayList> ObtenhaRegistroB025(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        IList<System.Collections.ArrayList> ObtenhaRegistroB420(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        IList<System.Collections.ArrayList> ObtenhaRegistroB440(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        IList<System.Collections.ArrayList> ObtenhaRegistroB460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        IList<System.Collections.ArrayList> ObtenhaRegistroB470(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        /// <summary>
        /// K010 sits among the block B methods, while the rest of block K is declared further down.
        /// The order of members in an interface has no effect on calls or on implementations, so
        /// methods can be regrouped without changing behaviour.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroK010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Closer for block B, declared after K010 rather than straight after B470. As with every
        /// other method here, its position is immaterial.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroB990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// C105 is declared ahead of C100, but declaration order carries no meaning. A caller that
        /// needs C100's rows before C105's must make the calls in that order itself.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroC105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// The block C methods run from here down to C590 with the same signature, so each is
        /// called exactly like the others.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroC100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC113(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC114(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai); 

        IList<System.Collections.ArrayList> ObtenhaRegistroC141(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC160(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);  

        IList<System.Collections.ArrayList> ObtenhaRegistroC190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai); 

        IList<System.Collections.ArrayList> ObtenhaRegistroC191(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC195(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC197(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// The C300 to C390 methods are declared in ascending code order, as are the C410 to C490
        /// methods after them.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroC300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC310(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);  

        IList<System.Collections.ArrayList> ObtenhaRegistroC320(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC321(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC370(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC390(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC410(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC420(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC425(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC470(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai); 

        IList<System.Collections.ArrayList> ObtenhaRegistroC490(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroC590(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);          

        /// <summary>
        /// Block D is represented here by three methods only: D190, D500 and D590.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroD190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai); 

        IList<System.Collections.ArrayList> ObtenhaRegistroD500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroD590(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Opener for block E. The E methods follow in ascending code order down to
        /// ObtenhaRegistroE990.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroE001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE115(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai); 

        IList<System.Collections.ArrayList> ObtenhaRegistroE116(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
 
        /// <summary>
        /// E200 and E210 come before E250, keeping the ascending order that the rest of block E
        /// follows.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroE200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);     
  
        IList<System.Collections.ArrayList> ObtenhaRegistroE210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE250(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE310(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE311(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE312(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE313(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE316(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);          

        /// <summary>
        /// E500 through E520 follow E316 directly and precede the block's closer.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroE500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
  
        IList<System.Collections.ArrayList> ObtenhaRegistroE510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroE520(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Closer for block E.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroE990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Opener for block G. G110 through G140 follow in ascending order before the G990 closer.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroG001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroG110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroG125(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroG126(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroG130(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroG140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroG990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Block H consists here of its opener, H005, H010 and its closer H990, declared in that
        /// order.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroH001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroH005(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroH010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroH990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Opener for block K. K010 is declared among the block B methods instead of here.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroK001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// After the opener, block K runs in ascending code order from K100 to K990.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistroK100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroK200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroK220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroK230(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroK235(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroK250(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroK255(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistroK990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Opener for block 1. Block 1 methods run down to 1990, and 1600 is the only one among
        /// them whose return type differs.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistro1001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1310(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1320(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1360(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1370(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Unlike the others, this returns one ArrayList rather than a list of them. Code that
        /// iterates over the rows of each register must therefore treat 1600 separately. Changing
        /// it to match the others would break every implementer and caller.
        /// </summary>
        System.Collections.ArrayList ObtenhaRegistro1600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1710(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// The 1900 to 1926 methods are declared in ascending code order, so a related group can be
        /// located by its code prefix.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistro1900(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1910(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1920(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1921(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1922(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1923(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1925(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        IList<System.Collections.ArrayList> ObtenhaRegistro1926(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Closer for block 1, and the last register method before ObtenhaRegistro0210.
        /// </summary>
        IList<System.Collections.ArrayList> ObtenhaRegistro1990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);

        /// <summary>
        /// Returns the concrete List rather than IList, unlike the rest. A List of ArrayList
        /// converts implicitly to IList of ArrayList, so callers can still store this result
        /// alongside the others. An implementation, however, must return exactly a List and cannot
        /// hand back another IList type. The method belongs to block 0 yet is declared last, which
        /// changes nothing.
        /// </summary>
        List<System.Collections.ArrayList> ObtenhaRegistro0210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
    }
}
