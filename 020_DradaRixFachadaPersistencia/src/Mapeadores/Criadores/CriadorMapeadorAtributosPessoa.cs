/*
 * Hands out the person, telephone, address, city and state mappers through static methods. Each
 * one is a thin typed wrapper over the inherited generic Crie<T>, which returns the object behind
 * the requested interface.
 */
using JalteTia.Utilitarios.Criadores;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;

namespace DradaRix.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorAtributosPessoa: CriadorAbstrato
    {
        public static IMapeadorPessoa CrieMapeadorPessoa()
        {
            return Crie<IMapeadorPessoa>();
        }

        public static IMapeadorTelefone CrieMapeadorTelefone()
        {
            return Crie<IMapeadorTelefone>();
        }

        public static IMapeadorEndereco CrieMapeadorEndereco()
        {
            return Crie<IMapeadorEndereco>();
        }

        public static IMapeadorCidade CrieMapeadorCidade()
        {
            return Crie<IMapeadorCidade>();
        }

        public static IMapeadorEstado CrieMapeadorEstado()
        {
            return Crie<IMapeadorEstado>();
        }
    }
}
