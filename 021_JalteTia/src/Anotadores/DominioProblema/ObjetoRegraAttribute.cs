/*
 * Declares two attributes. One links a class to a target type and may be applied several times per
 * class. The other marks methods and is inherited by overrides.
 */
using System;

namespace JalteTia.Anotadores.DominioProblema
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class ObjetoRegraAttribute : Attribute
    {
        /// <summary>
        /// Held as object, although the constructor only accepts a Type.
        /// </summary>
        private readonly object _alvo;
        public ObjetoRegraAttribute(Type alvo)
        {
            _alvo = alvo;
        }
        public object Alvo
        {
            get { return _alvo; }
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class ValidarAttribute : Attribute
    {
        public ValidarAttribute()
        {

        }
    }
}
