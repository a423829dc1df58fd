/*
 * Declares a report controller contract that supplies an IEmpresa and builds grades for one
 * IGrupoItensPedidoRelatorioPedido group within a given IRelatorioPedidos report. The grades come
 * back as the concrete List type rather than IList.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao.Relatorios
{
    public interface IControladorRelatorioPedidos
    {
        List<IGradeRelatorio> RetornaGradesDoPedido(IGrupoItensPedidoRelatorioPedido grupoItensPedido, IRelatorioPedidos relatorio);
        IEmpresa ObtemEmpresa();
    }
}
