using System;
using System.Data.Entity.Core.Objects.DataClasses;

namespace TELROBEX.ALLEVIO.DB_Access
{
    /// <summary>
    /// Thin entry points over EntityCloner so cloning reads as a method call on any EntityObject
    /// with a parameterless constructor.
    /// </summary>
    public static class EntityObjectExtension
    {

        /// <summary>
        /// Erstellt ein Klon des gewünschten Objekts 
        /// Es wird auch ein Klon der Relations-Objekten, aber nicht die Relations-Objekten von den Relations-Objekten erstellt.
        /// In anderen Worten, es wird sowohl alle Informationen von diesem als alle Informationen von den Objekten, mit denen diese in Verbindung steht, wieder gegeben.
        /// </summary>
        /// <typeparam name="T">Type des Objekts</typeparam>
        /// <param name="entityObject">EntityObject, das geklont werden soll.</param>
        /// <returns>Der Klon des Objekts</returns>
        public static T Clone<T>(this T entityObject)
            where T : EntityObject, new()
        {
            // Per the summary, copies the object and its direct relations, but not the relations
            // of those related objects.
            return EntityCloner<T>.Clone(entityObject);
        }

        /// <summary>
        /// Erstellt ein Klon des gewünschten Objekts, einschließlich von relevanten Relationen-Objekten.
        /// </summary>
        /// <typeparam name="T">Type des Objekts</typeparam>
        /// <param name="entityObject">EntityObject, das geklont werden soll.</param>
        /// <returns>Der Klon des Objekts</returns>
        public static T CloneWithGraph<T>(this T entityObject)
            where T : EntityObject, new()
        {
            // Delegates to EntityCloner's graph variant, which includes the relevant related
            // objects.
            return EntityCloner<T>.CloneWithGraph(entityObject);
        }        
    }
}
