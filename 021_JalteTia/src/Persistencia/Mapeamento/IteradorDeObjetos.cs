/*
 * Adapts an object generator to the SBIterador contract, forwarding MoveNext, Current, Reset,
 * Dispose and enumeration to the wrapped generator, so all iteration state lives there.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using JalteTia.Utilitarios.Iteradores;

namespace JalteTia.Persistencia.Mapeamento
{
    public class IteradorDeObjetos<T> : SBIterador<T>
    {
        private GeradorDeObjetosConcreto<T> _geradorObjetos;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public IteradorDeObjetos(GeradorDeObjetosAbstrato<T> geradorObjetos)
        {
            _geradorObjetos = geradorObjetos as GeradorDeObjetosConcreto<T>;
        }

        public override T Current
        {
            get
            {
                // Locks the generator itself rather than this iterator, so reading the current
                // object excludes any other code that locks the same generator; the other members
                // are Synchronized and lock this iterator instead.
                lock (_geradorObjetos)
                {
                    return _geradorObjetos.ObtenhaObjetoAtual();
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void Dispose()
        {
            _geradorObjetos.Dispose();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool MoveNext()
        {
            return _geradorObjetos.Proximo();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void Reset()
        {
            _geradorObjetos.Reinicie();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override IEnumerator<T> GetEnumerator()
        {
            return _geradorObjetos.GetEnumerator();
        }
    }
}
