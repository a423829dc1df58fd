/*
 * Routes financial title operations to one of two mappers by title type and status: receivable
 * titles already received go to MapeadorTituloFinanceiroRecebido, and every other combination goes
 * to MapeadorTituloFinanceiroReceber. Unlike the other facades this is a plain class, and each
 * method builds new mapper instances per call, so no state is shared. Boleto queries are bound to
 * a single mapper, while ObterTitulosBoletosGerados merges results from both.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Financeiro;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Fachadas.Financeiro
{
    public class FachadaTituloFinanceiro
    {
        /// <summary>
        /// Only Tipo Receber with Status Recebido selects the received mapper; Receber with any
        /// other status, or any other Tipo, falls through to the receivable mapper. Keep this rule
        /// in step with EditarTitulo, DestruirTitulo, ObterTitulo and ObterTitulos, which repeat
        /// it.
        /// </summary>
        public Retorno CriarTitulo(TituloFinanceiro objeto)
        {
            if (objeto.Tipo == ETipoTituloFinanceiro.Receber && objeto.Status == EStatusTituloFinanceiro.Recebido)
                return new MapeadorTituloFinanceiroRecebido().Criar(objeto);

            return new MapeadorTituloFinanceiroReceber().Criar(objeto);
        }

        public Retorno EditarTitulo(TituloFinanceiro objeto)
        {
            if (objeto.Tipo == ETipoTituloFinanceiro.Receber && objeto.Status == EStatusTituloFinanceiro.Recebido)
                return new MapeadorTituloFinanceiroRecebido().Editar(objeto);

            return new MapeadorTituloFinanceiroReceber().Editar(objeto);
        }

        /// <summary>
        /// Type and status are taken as parameters because only the code is known here, so the
        /// caller must pass the title's current status or the wrong mapper is searched.
        /// </summary>
        public Retorno DestruirTitulo(long codigo, ETipoTituloFinanceiro tipoTitulo,
            EStatusTituloFinanceiro statusTitulo)
        {
            if (tipoTitulo == ETipoTituloFinanceiro.Receber && statusTitulo == EStatusTituloFinanceiro.Recebido)
                return new MapeadorTituloFinanceiroRecebido().Destruir(codigo);

            return new MapeadorTituloFinanceiroReceber().Destruir(codigo);
        }

        public TituloFinanceiro ObterTitulo(long codigo, ETipoTituloFinanceiro tipoTitulo,
            EStatusTituloFinanceiro statusTitulo)
        {
            if (tipoTitulo == ETipoTituloFinanceiro.Receber && statusTitulo == EStatusTituloFinanceiro.Recebido)
                return new MapeadorTituloFinanceiroRecebido().ObterRegistro(codigo);

            return new MapeadorTituloFinanceiroReceber().ObterRegistro(codigo);
        }

        /// <summary>
        /// Without a status, a Receber code is looked up in the receivable mapper first and, if
        /// that returns null, in the received mapper through ObterRegistroPeloCodigoPendente with
        /// the same code. Any other type returns null without querying. Both mappers are created
        /// before the first lookup.
        /// </summary>
        public TituloFinanceiro ObterTitulo(long codigo, ETipoTituloFinanceiro tipoTitulo)
        {
            if (tipoTitulo == ETipoTituloFinanceiro.Receber)
            {
                var mapeadorTituloReceber = new MapeadorTituloFinanceiroReceber();
                var mapeadorRecebido = new MapeadorTituloFinanceiroRecebido();
                var titulo = mapeadorTituloReceber.ObterRegistro(codigo);
                return titulo ?? mapeadorRecebido.ObterRegistroPeloCodigoPendente(codigo);
            }

            return null;
        }

        public RetornoConsulta<TituloFinanceiro> ObterTitulos(ConsultaCadastros consulta, ETipoTituloFinanceiro tipoTitulo,
            EStatusTituloFinanceiro statusTitulo)
        {
            if (tipoTitulo == ETipoTituloFinanceiro.Receber && statusTitulo == EStatusTituloFinanceiro.Recebido)
                return new MapeadorTituloFinanceiroRecebido().ObterRegistros(consulta);

            return new MapeadorTituloFinanceiroReceber().ObterRegistros(consulta);
        }

        public RetornoConsulta<TituloFinanceiro> ObterBoletosReceber(ConsultaTituloFinanceiro consulta)
        {
            return new MapeadorTituloFinanceiroReceber().ObterBoletosReceber(consulta);
        }

        public RetornoConsulta<TituloFinanceiro> ObterBoletosRecebidos(ConsultaTituloFinanceiro consulta)
        {
            return new MapeadorTituloFinanceiroRecebido().ObterBoletosRecebidos(consulta);
        }

        public RetornoConsulta<TituloFinanceiro> ObterBoletosReceberVenda(long sequenciaVenda)
        {
            return new MapeadorTituloFinanceiroReceber().ObterBoletosReceberVenda(sequenciaVenda);
        }

        public RetornoConsulta<TituloFinanceiro> ObterBoletosReceberServico(long numeroNota)
        {
            return new MapeadorTituloFinanceiroReceber().ObterBoletosReceberServico(numeroNota);
        }

        /// <summary>
        /// Concatenates generated boletos, receivable ones first and then received ones, with no
        /// deduplication; for 3 and 2 registros the result holds 5 in that order. A null Registros
        /// list is skipped, but both mapper results themselves must be non-null.
        /// </summary>
        public RetornoConsulta<TituloFinanceiro> ObterTitulosBoletosGerados()
        {
            var mapereadorTituloReceber = new MapeadorTituloFinanceiroReceber();
            var mapeadorTituloRecebido = new MapeadorTituloFinanceiroRecebido();
            var retornoTitulosReceber = mapereadorTituloReceber.ObterBoletosReceberGerados();
            var retornoTitulosRecebidos = mapeadorTituloRecebido.ObterBoletosRecebidosGerados();
            var titulos = new List<TituloFinanceiro>();
            if (retornoTitulosReceber.Registros != null)
            {
                foreach (var tituloFinanceiro in retornoTitulosReceber.Registros)
                {
                    titulos.Add(tituloFinanceiro);
                }
            }
            if (retornoTitulosRecebidos.Registros != null)
            {
                foreach (var tituloFinanceiro in retornoTitulosRecebidos.Registros)
                {
                    titulos.Add(tituloFinanceiro);
                }
            }
            return new RetornoConsulta<TituloFinanceiro>(titulos);
        }

        /// <summary>
        /// Settlement always goes through the received mapper, whatever the title's status.
        /// </summary>
        public Retorno BaixarTitulo(TituloFinanceiro titulo)
        {
            return new MapeadorTituloFinanceiroRecebido().BaixarTitulo(titulo);
        }
    }
}
