/*
 * Clones an entity through EntityCloner<T>.CloneWithGraph for the entity's runtime type, passing
 * the list of already cloned entities through unchanged. The typed call is built as an expression
 * tree, compiled once per type and kept in a static cache shared by all calls.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Data.Entity.Core.Objects.DataClasses;

namespace TELROBEX.ALLEVIO.DB_Access {
	internal class Cloner {
		private static Dictionary<Type, Delegate> _cached = new Dictionary<Type, Delegate>();

		internal static EntityObject CloneEntity(EntityObject entity, List<EntityObject> entitiesAlreadyCloned) {
			var entityType = entity.GetType();
			if (!_cached.ContainsKey(entityType)) {
				var entityParameter = Expression.Parameter(typeof(EntityObject), "e");
				var entitiesAlreadyClonedParameter = Expression.Parameter(typeof(List<EntityObject>), "l");
				var entityClonerMethodContainerType = typeof(EntityCloner<>).MakeGenericType(entityType);
				// Looks up the static CloneWithGraph overload, public or not, whose parameters are
				// exactly the runtime type and List<EntityObject>.
				var entityClonerMethodCall = Expression.Call(
					entityClonerMethodContainerType.GetMethod("CloneWithGraph", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { entityType, typeof(List<EntityObject>) }, null),
					Expression.Convert(entityParameter, entityType),
					entitiesAlreadyClonedParameter
				);
				var lambda = Expression.Lambda<Func<EntityObject, List<EntityObject>, EntityObject>>(entityClonerMethodCall, entityParameter, entitiesAlreadyClonedParameter);
				_cached.Add(entityType, lambda.Compile());
			}
			// The cache stores plain Delegate values, so the call goes through DynamicInvoke.
			return _cached[entityType].DynamicInvoke(entity, entitiesAlreadyCloned) as EntityObject;
		}
	}
}
