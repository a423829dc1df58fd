using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalteTia.Persistencia.Entidades;

namespace JalteTia.Integracao.Contexto
{
    public class ContextoModulo
    {


        private bool _ativo;

        private string _identificador;

        private IList<AssemblyModulo> _listaAssemblies =
            new List<AssemblyModulo>();

        public ContextoModulo(string identificadorModulo)
        {
            _identificador = identificadorModulo;
            PrepareContexto(identificadorModulo);
        }

        /// <summary>
        /// A null or empty identifier, or one absent from the configuration, keeps the empty
        /// assembly list.
        /// </summary>
        private void PrepareContexto(string identificadorModulo)
        {
            // Assumes application properties were loaded; a null PropriedadesAplicacao throws
            // here.
            if (string.IsNullOrEmpty(identificadorModulo)
             || !ContextoAplicacao.Instancia.PropriedadesAplicacao.Configuracoes.DicionarioAssmblies.ContainsKey(
                 identificadorModulo)) return;


            // The configured list itself is stored, so changes through ListaAssemblies reach the
            // shared configuration.
            ListaAssemblies = ContextoAplicacao.Instancia.PropriedadesAplicacao.Configuracoes.DicionarioAssmblies[
                identificadorModulo];

          
        }

        /// <summary>
        /// Obtém as assemblies a partir do módulo informado.
        /// </summary>
        public IList<AssemblyModulo> ListaAssemblies
        {
            get { return _listaAssemblies; }
            set { _listaAssemblies = value; }
        }

        /// <summary>
        /// Define o identificador do módulo.
        /// </summary>
        public string Identificador
        {
            get { return _identificador; }
            set { _identificador = value; }
        }

      


        /// <summary>
        /// Define se o módulo informado está ativo, ou seja se foi carregado está em uso.
        /// </summary>
        /// <returns></returns>
        public bool Ativo
        {
            get { return _ativo; }
            set { _ativo = value; }
        }


    }
}
