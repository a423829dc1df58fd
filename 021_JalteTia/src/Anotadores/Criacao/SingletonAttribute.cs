using System;

namespace JalteTia.Anotadores.Criacao
{
    /// <summary>
    /// Informa caso uma classe seja Singleton
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class SingletonAttribute : Attribute
    {
        /// <summary>
        /// Marker only: the attribute holds no data and checks nothing by itself.
        /// </summary>
        public SingletonAttribute()
        {
        }
    }
}
