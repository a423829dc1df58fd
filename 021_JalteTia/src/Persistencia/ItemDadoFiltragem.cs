namespace JalteTia.Persistencia
{

    /// <summary>
    /// Descreve um item para o DadoDeFiltragem
    /// </summary>
    public class ItemDadoFiltragem
    {
        /// <summary>
        /// Items are equal when their Descricao matches; Valor is ignored.
        /// </summary>
        private string _descricao;
        private object _valor;

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        public object Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        /// <summary>
        /// Serve como uma função reconhecedora de chave.
        /// </summary>
        public override int GetHashCode()
        {
            // Throws when Descricao is null.
            return _descricao.GetHashCode();
        }

        /// <summary>
        /// Determina se dois objetos ItemDadoFiltragem são iguais
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ItemDadoFiltragem))
                return false;
            var item = obj as ItemDadoFiltragem;
            // Throws when this item's Descricao is null.
            return Descricao.Equals(item.Descricao);
        }

        /// <summary>
        /// Método para auxiliar na fabricação do formulário.
        /// </summary>
        public override string ToString()
        {
            return Descricao+" - "+ Valor;
        }
    }
}
