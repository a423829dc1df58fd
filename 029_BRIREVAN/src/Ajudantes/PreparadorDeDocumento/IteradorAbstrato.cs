/*
 * A forward-only cursor over an AgregadoConcreto, with one implementation. The cursor starts
 * before the first item (_current is -1 and _isFrist is true). First must be the first move and is
 * allowed once per pass, Next advances one position, and Restart returns to the start so First can
 * be called again.
 */
using BRIREVAN.Excecoes;
using BRIREVAN.Fabricas;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Ajudantes.PreparadorDeDocumento
{
    public abstract class IteradorAbstrato<T>
    {
        public abstract T First();
        public abstract T Next();
        public abstract bool IsDone();
        public abstract bool IsLast();
        public abstract bool IsStarted();
        public abstract T CurrentItem();
        public abstract bool HasNext();
        public abstract void Restart();
    }

    public class IteradorDeElemento<T> : IteradorAbstrato<T>
    {
        private AgregadoConcreto<T> _agregado;
        private int _current = -1;
        private bool _isFrist = true;

        public IteradorDeElemento(AgregadoConcreto<T> agregado)
        {
            _agregado = agregado;
        }
        /// <summary>
        /// A second call without Restart throws IteradorPrimeiroElementoException. On an empty
        /// collection it returns default(T) and _current stays -1.
        /// </summary>
        public override T First()
        {
            if (_isFrist)
            {
                _isFrist = false;
                return _agregado.Count > 0 ? _agregado[++_current] : default(T);
            }
            throw new IteradorPrimeiroElementoException();
        }

        /// <summary>
        /// Before any move, Next behaves exactly like First.
        /// </summary>
        public override T Next()
        {
            if (_isFrist) return First();
            T obj = default(T);
            _current++;
            // Past the end, Next keeps advancing _current and returns default(T). Example: with 2
            // items, First gives index 0, Next gives 1, and the next Next moves to 2, returns
            // default and makes IsDone true.
            if (_current <= _agregado.Count - 1) obj = _agregado[_current];
            return obj;
        }
        public override void Restart()
        {
            _current = -1;
            _isFrist = true;
        }

        public override T CurrentItem()
        {
            // Before the first move this call makes that move itself, so a later First throws.
            return _isFrist ? First() : _agregado[_current];
        }

        public override bool HasNext()
        {
            // Because && binds tighter than ||, this is true before the first move on a non-empty
            // collection, or whenever an item remains after _current.
            return _isFrist && _agregado != null && _agregado.Count > 0 || _current < _agregado.Count-1;
        }

        public override bool IsStarted()
        {
            return _current > -1;
        }

        public override bool IsDone()
        {
            return _current > _agregado.Count - 1;
        }
        public override bool IsLast()
        {
            return _current == _agregado.Count - 1;
        }
    }
}
