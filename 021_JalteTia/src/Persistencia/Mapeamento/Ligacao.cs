/*
 * Pairs two column maps as a fixed join between tables; ToString renders the condition, e.g.
 * columns pessoa.id and endereco.pessoa_id give "pessoa.id=endereco.pessoa_id", which
 * MetadadoAbstrato adds to the query's joins.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
namespace JalteTia.Persistencia.Mapeamento
{
    [Serializable()]
    public class Ligacao
    {
        private MapaDeColuna _mapaColuna1;
        private MapaDeColuna _mapaColuna2;        

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Ligacao(MapaDeColuna mapaColuna1, MapaDeColuna mapaColuna2)
        {
            this._mapaColuna1 = mapaColuna1;
            this._mapaColuna2 = mapaColuna2;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string ToString()
        {
            return _mapaColuna1.Tabela + "." + _mapaColuna1.Metadado + "=" + _mapaColuna2.Tabela + "." + _mapaColuna2.Metadado;
        }
    }
}
