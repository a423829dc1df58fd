/*
 * Serves supplier searches and the upkeep of supplier email addresses through IFachadaFornecedor,
 * using two mappers: IMapeadorFornecedor for supplier records and IMapeadorEmailFornecedor for
 * their addresses. Each public method asks the matching private getter for its mapper on every
 * call, so the class has no fields and its calls can come in any order. Arguments and results pass
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using JalteTia.Distribuicao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Fachadas.Papel
{
    [InterfaceReferencia(typeof(IFachadaFornecedor))]
    public class FachadaFornecedor : ObjetoRemotoAbstrato, IFachadaFornecedor
    {
        private IMapeadorFornecedor GetMapeadorFornecedor()
        {
            return CriadorMapeadorFornecedor.Crie();
        }

        private IMapeadorEmailFornecedor GetMapeadorEmailFornecedor()
        {
            return CriadorMapeadorEmail.CrieMapeadorEmailFornecedor();
        }

        public IList<IFornecedor> ObtenhaFornecedores(string valor, EFiltrosPesquisa filtro)
        {
            // This overload matches by both the value and the filter kind, while the one-argument
            // ObtenhaFornecedores below searches by value alone.
            return GetMapeadorFornecedor().ObtenhaFornecedores(valor, filtro);
        }

        public IFornecedor ObtenhaFornecedor(Int64 codigo)
        {
            return GetMapeadorFornecedor().ObtenhaFornecedor(codigo);
        }

        public IEmail InsiraEmail(IEmail email, Int64 codigoFornecedor)
        {
            // The address is inserted for codigoFornecedor, and the IEmail the mapper returns is
            // passed back.
            return GetMapeadorEmailFornecedor().Insira(email, codigoFornecedor);
        }

        public void AtualizeEmail(IEmail email)
        {
            GetMapeadorEmailFornecedor().Atualize(email);
        }

        public void ElimineEmail(Int64 codigo)
        {
            GetMapeadorEmailFornecedor().Elimine(codigo);
        }

        public IList<IEmail> ObtenhaTodosEmails(Int64 codigoFornecedor, ETipoEmail tipoEmail)
        {
            // Lists one supplier's addresses of the given ETipoEmail through the mapper's
            // ObtenhaTodosPorFornecedor.
            return GetMapeadorEmailFornecedor().ObtenhaTodosPorFornecedor(codigoFornecedor, tipoEmail);
        }

        public IList<IFornecedor> ObtenhaFornecedores(string valor)
        {
            // Uses the mapper's one-argument search, so no EFiltrosPesquisa narrows the match.
            return GetMapeadorFornecedor().ObtenhaFornecedores(valor);
        }
    }
}
