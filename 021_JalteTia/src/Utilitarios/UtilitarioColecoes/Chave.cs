/*
 * Key made of an index and an optional sub-index whose equality, hash and text form all depend on
 * one static switch shared by every instance, so changing it changes how all keys compare at once.
 */
using System;
using JalteTia.Utilitarios.UtilitarioColecoes.Interfaces;

namespace JalteTia.Utilitarios.UtilitarioColecoes
{
    public class Chave : IChave
    {
        private string _indice;
        private string _subindice;

        private static bool _considerarSubindice = true;

        public string Indice
        {
            get { return _indice; }
            set { _indice = value; }
        }

        public string Subindice
        {
            get { return _subindice; }
            set { _subindice = value; }
        }

        public static bool ConsiderarSubindice
        {
            get { return _considerarSubindice; }
            set { _considerarSubindice = value; }
        }

        public override int GetHashCode()
        {
            // A null sub-index hashes like an empty one, and with the switch off only the index
            // counts.
            return Indice.GetHashCode() +
                   (ConsiderarSubindice ? (Subindice ?? "").GetHashCode() : 0);
        }

        public override bool Equals(Object obj)
        {
            return obj is Chave &&
                   (obj as Chave)._indice == Indice &&
                   (!ConsiderarSubindice ||
                    ((obj as Chave)._subindice ?? "").Equals(_subindice ?? ""));
        }

        public override String ToString()
        {
            // Index "A" with sub-index "B" gives "A_B"; a null sub-index or the switch off gives
            // "A".
            return _indice + (ConsiderarSubindice ? (_subindice == null ? "" : "_" + _subindice) : "");
        }
    }
}
