/*
 * Turns the current cursor row into an ocular definition through the static ObtemObjetoNegocio. It
 * creates the object with the prescription creator, copies codigo as a long and the eight measure
 * columns as strings, and never advances the cursor. The caller must therefore call Proximo first
 * and select every column read here.
 */
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    public class MapeadorDefinicaoOcular : MapeadorAbstrato
    {
        protected override void iniciar()
        {
        }

        public static IDefinicaoOcular ObtemObjetoNegocio(ICursor cursor)
        {
            IDefinicaoOcular definicaoOcular = CriadorPrescricao.CrieDefinicaoOcular();
            definicaoOcular.Codigo = cursor.ObtenhaLongo("codigo");
            // Measures are kept as raw strings, with no parsing or validation.
            definicaoOcular.Adicao = cursor.ObtenhaString("adicao");
            definicaoOcular.ALT = cursor.ObtenhaString("alt");
            definicaoOcular.CIL = cursor.ObtenhaString("cil");
            definicaoOcular.Curva = cursor.ObtenhaString("curva");
            definicaoOcular.Diametro = cursor.ObtenhaString("diametro");
            definicaoOcular.DNP = cursor.ObtenhaString("dnp");
            definicaoOcular.Eixo = cursor.ObtenhaString("eixo");
            definicaoOcular.ESF = cursor.ObtenhaString("esf");
            return definicaoOcular;
        }
    }
}
