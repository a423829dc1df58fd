/*
 * Four taxation factories: tax property, rate, billing form and taxation record. Each method
 * simply passes its interface type to the inherited CriadorAbstrato.Crie and returns the result.
 * None of them holds or shares state, so callers can use them in any order.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tributacao
{
    public class CriadorMapeadorConceitosTributacao : CriadorAbstrato
    {
        public static IMapeadorPropriedadeTributacao CrieMapeadorPropriedadeTributacao()
        {
            return Crie<IMapeadorPropriedadeTributacao>();
        }

        public static IMapeadorAliquota CrieMapeadorAliquota()
        {
            return Crie<IMapeadorAliquota>();
        }

        public static IMapeadorFormaFaturamento CrieMapeadorFormaFaturamento()
        {
            return Crie<IMapeadorFormaFaturamento>();
        }

        public static IMapeadorCadastroTributacao CrieMapeadorCadastroTributacao()
        {
            return Crie<IMapeadorCadastroTributacao>();
        }
    }
}
