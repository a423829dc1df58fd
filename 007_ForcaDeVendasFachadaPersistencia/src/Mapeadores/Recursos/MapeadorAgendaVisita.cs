/*
 * Maps visit-schedule records between the AgendaVisita entity and the tb_agenda_visita_mbl table
 * by building SQL text on top of the MapeadorCRUD base. The constructor sets the table, alias and
 * client/salesperson joins that the base select uses, and PreencherDominioProblema reads the
 * joined columns back into entities. Criar and Editar build value strings for the base's insert
 * and update helpers. Insira saves a batch, trying an insert before an update, and records a
 * synchronization entry per item.
 */
using ForcaDeVendas.DominioProblema;
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Dados;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Recursos
{
    public class MapeadorAgendaVisita : MapeadorCRUD<AgendaVisita>
    {
        public MapeadorAgendaVisita()
        {
            // The alias TBA set here must match the literal "TBA." prefix hard-coded in
            // ObtenhaAgendaVisitasPorVendedor, so renaming one means renaming the other.
            Tabela = "tb_agenda_visita_mbl";
            Apelido = "TBA";
            CampoIdentificador = "pk_agenda_visita_mbl";

            // Because these are INNER JOINs, a schedule whose fk_cliente or fk_vendedor has no
            // matching cliente or funcionario row is left out of every query built from the base
            // select.
            TabelaAdicional = new StringBuilder();
            TabelaAdicional.Append(" INNER JOIN cliente CL ON CL.codigo = " + Apelido + ".fk_cliente ");
            TabelaAdicional.Append(" INNER JOIN funcionario FU ON FU.codigo = " + Apelido + ".fk_vendedor ");

            // The aliases RazaoSocial and NomeVendedor are the column names
            // PreencherDominioProblema reads, so they must stay in step.
            CampoAdicional = new StringBuilder();
            CampoAdicional.Append(" ,(CL.razao_social) as RazaoSocial,(FU.nome) as NomeVendedor ");
        }

        /// <summary>
        /// Describes the fields a generic search can filter on. The CL. and FU. entries only
        /// resolve because of the joins added in the constructor.
        /// </summary>
        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            List<DicionarioConsulta> dicionario = new List<DicionarioConsulta>();
            dicionario.Add(new DicionarioConsulta() { Rotulo = "Código", CampoDB = CampoIdentificador, TipoDado = ETipoDado.Numerico });
            dicionario.Add(new DicionarioConsulta() { Rotulo = "Descrição", CampoDB = "descricao", TipoDado = ETipoDado.Alfa, });
            // The ::date cast makes the filter compare only the calendar day, so a search for a
            // date matches any time on that day.
            dicionario.Add(new DicionarioConsulta() { Rotulo = "Data Agendamento", CampoDB = "data_hora_agendada::date", TipoDado = ETipoDado.DataHora });
            dicionario.Add(new DicionarioConsulta() { Rotulo = "Data Visita", CampoDB = "data_hora_visita::date", TipoDado = ETipoDado.DataHora });
            dicionario.Add(new DicionarioConsulta() { Rotulo = "Código vendedor", CampoDB = "fk_vendedor", TipoDado = ETipoDado.Numerico });
            dicionario.Add(new DicionarioConsulta() { Rotulo = "Nome vendedor", CampoDB = "FU.nome", TipoDado = ETipoDado.Alfa });
            dicionario.Add(new DicionarioConsulta() { Rotulo = "Código cliente", CampoDB = "fk_cliente", TipoDado = ETipoDado.Numerico });
            dicionario.Add(new DicionarioConsulta() { Rotulo = "Razão social", CampoDB = "CL.razao_social", TipoDado = ETipoDado.Alfa });
            dicionario.Add(new DicionarioConsulta() { Rotulo = "Nome fantasia", CampoDB = "CL.nome_fantasia", TipoDado = ETipoDado.Alfa });
            return dicionario;
        }

        public List<AgendaVisita> EfetuaConsultaGenerica(ConsultaGenerica parametros)
        {
            return ObterRegistros(parametros);
        }

        /// <summary>
        /// Returns one salesperson's schedules whose scheduled time falls within the last 60 days
        /// up to now or later, newest key first.
        /// </summary>
        public List<AgendaVisita> ObtenhaAgendaVisitasPorVendedor(long codigoVendedor)
        {
            List<AgendaVisita> _listaAV = new List<AgendaVisita>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(ObtenhaSelectGenerico());
                sql.Append(" WHERE TBA.fk_vendedor = " + codigoVendedor.ToString());
                // current_date - 60 is date arithmetic in the database, so the window moves each
                // day and is not fixed in code.
                sql.Append(" AND TBA.data_hora_agendada >= (current_date - 60) ORDER BY TBA.pk_agenda_visita_mbl DESC ");


                ICursor _dados = ObtenhaComando(sql.ToString()).ObtenhaCursor();

                while (_dados.Proximo())
                {
                    _listaAV.Add(PreencherDominioProblema(_dados));
                }
                _dados.Dispose();
            }
            catch (Exception e)
            {
                // Only the inner message is carried into the new exception, so the original stack
                // trace and type are lost to callers.
                throw new Exception("Falha ao obter lista de agendamentos! Erro:" + e.Message);
            }

            return _listaAV;
        }

        /// <summary>
        /// Values are appended in the same order as colunas, so adding a column means adding it at
        /// the matching position in both.
        /// </summary>
        public override Retorno Criar(AgendaVisita objeto)
        {
            // colunas
            const string colunas = "fk_vendedor,fk_empresa,fk_cliente,observacao,tipo_integracao,descricao,data_hora_agendada,data_hora_visita,id_mobilidade";

            // valores
            StringBuilder valores = new StringBuilder();
            valores.Append(objeto.Vendedor.Codigo.ToString() + ",");
            valores.Append(objeto.Empresa.Codigo.ToString() + ",");
            valores.Append(objeto.Cliente.Codigo.ToString() + ",");
            valores.Append("'" + EscapeTexto(objeto.Observacoes) + "',");
            valores.Append(objeto.SituacaoIntegracao.Identificador.ToString() + ",");
            valores.Append("'" + EscapeTexto(objeto.Descricao) + "',");
            valores.Append("'" + objeto._dataHoraAgendada.ToString() + "',");
            valores.Append("'" + objeto._dataHoraVisita.ToString() + "',");

            // An IdMobilidade of 0 is stored as SQL null rather than the number zero.
            if (objeto.IdMobilidade == 0)
            {
                valores.Append("null");
            }
            else
            {
                valores.Append(objeto.IdMobilidade);
            }

            return CriarRegistro(colunas, valores.ToString());
        }

        /// <summary>
        /// Builds a SET list for the row whose key is objeto.Codigo, with the same zero-to-null
        /// rule for id_mobilidade as Criar.
        /// </summary>
        public override Retorno Editar(AgendaVisita objeto)
        {
            StringBuilder valores = new StringBuilder();
            valores.Append("fk_vendedor = " + objeto.Vendedor.Codigo.ToString() + ",");
            valores.Append("fk_empresa = " + objeto.Empresa.Codigo.ToString() + ",");
            valores.Append("fk_cliente = " + objeto.Cliente.Codigo.ToString() + ",");
            valores.Append("observacao = '" + EscapeTexto(objeto.Observacoes) + "',");
            valores.Append("tipo_integracao = " + objeto.SituacaoIntegracao.Identificador.ToString() + ",");
            valores.Append("descricao = '" + EscapeTexto(objeto.Descricao) + "',");
            valores.Append("data_hora_agendada = '" + objeto._dataHoraAgendada.ToString() + "',");
            valores.Append("data_hora_visita = '" + objeto._dataHoraVisita.ToString() + "',");
            if (objeto.IdMobilidade == 0)
            {
                valores.Append("id_mobilidade = null");
            }
            else
            {
                valores.Append("id_mobilidade = " + objeto.IdMobilidade.ToString());
            }

            return EditarRegistro(valores.ToString(), objeto.Codigo);
        }

        /// <summary>
        /// Returns true for an empty list. Any exception thrown by Criar is taken as a sign to
        /// update instead, and an exception from Editar propagates out.
        /// </summary>
        public bool Insira(IList<AgendaVisita> objeto)
        {
            bool retorno = true;
            foreach (AgendaVisita item in objeto)
            {
                try
                {
                    // Once retorno is false, the && short-circuits, so Criar and Editar are not
                    // called for any remaining items.
                    retorno = retorno && this.Criar(item).Status;
                }
                catch (Exception)
                {
                    retorno = retorno && this.Editar(item).Status;
                }

                MapeadorDadosSincronizacao _mapeador = new MapeadorDadosSincronizacao();

                bool incluiu = false;
                if (retorno)
                {

                    incluiu = _mapeador.Criar(new DadosSincronizacao() { DataHora = DateTime.Now, Empresa = new Empresa() { Codigo = item.Empresa.Codigo }, TipoSincronizacaoEnum = ETipoSincronizacao.SincronizacaoMBLMDW, SituacaoImportacaoEnum = ESituacaoImportacao.Concluido }).Status;
                }

                // The result of each item replaces the running result. An item counts as
                // successful only when both the save and its synchronization record succeed.
                retorno = incluiu;
            }

            return (retorno);
        }

        /// <summary>
        /// Empresa, Vendedor and Cliente are assigned through without null checks, so this relies
        /// on AgendaVisita creating those objects and Cliente.Pessoa itself.
        /// </summary>
        protected override AgendaVisita PreencherDominioProblema(ICursor cursor)
        {
            AgendaVisita av = new AgendaVisita();

            av.Empresa.Codigo = cursor.ObtenhaLongo("fk_empresa");
            av.Codigo = cursor.ObtenhaLongo("pk_agenda_visita_mbl");
            av.Descricao = cursor.ObtenhaString("descricao");
            av.Observacoes = cursor.ObtenhaString("observacao");
            av.Vendedor.Codigo = cursor.ObtenhaLongo("fk_vendedor");
            av.Vendedor.Nome = cursor.ObtenhaString("NomeVendedor");
            av.Cliente.Codigo = cursor.ObtenhaLongo("fk_cliente");
            av.Cliente.Pessoa.RazaoSocial = cursor.ObtenhaString("RazaoSocial");
            av._dataHoraAgendada = cursor.ObtenhaData("data_hora_agendada");
            av._dataHoraVisita = cursor.ObtenhaData("data_hora_visita");
            av.SituacaoIntegracao = ESituacaoIntegracao.ObtenhaItem(cursor.ObtenhaShort("tipo_integracao"));
            av.IdMobilidade = cursor.ObtenhaLongo("id_mobilidade");

            return av;
        }

        private static string EscapeTexto(string valor)
        {
            // Doubling single quotes keeps text inside the SQL literal. For example, O'Neil
            // becomes O''Neil. A null value yields null, which the callers concatenate as an empty
            // literal ''.
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
