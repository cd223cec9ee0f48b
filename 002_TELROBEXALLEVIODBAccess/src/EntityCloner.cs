using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Reflection;

namespace TELROBEX.ALLEVIO.DB_Access {
	/// <summary>
	/// Erstellt losgelöste Kopien von Entitäten: Clone kopiert die gemappten Werte (EdmScalarProperty),
	/// ohne EntityKey, so dass die Kopie als neuer Datensatz hinzugefügt werden kann; Beziehungen behält
	/// sie über die Fremdschlüssel-Werte. CloneWithGraph kopiert zusätzlich die bereits geladenen
	/// Relations-Objekte, jedes nur einmal.
	/// </summary>
	public static class EntityCloner<T> where T : EntityObject, new() {
		private static readonly PropertyInfo[] _skalare = typeof(T).GetProperties()
			.Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), true) && p.CanWrite).ToArray();

		public static T Clone(T entity) {
			T klon = new T();
			// Leere Werte bleiben wie im neuen Objekt (Pflichtfelder nehmen kein null an).
			foreach (PropertyInfo p in _skalare) {
				object wert = p.GetValue(entity, null);
				if (wert != null)
					p.SetValue(klon, wert, null);
			}
			return klon;
		}

		public static T CloneWithGraph(T entity) {
			return CloneWithGraph(entity, new List<EntityObject>());
		}

		/// <param name="entitiesAlreadyCloned">Paare aus Original und Klon, hintereinander abgelegt</param>
		internal static T CloneWithGraph(T entity, List<EntityObject> entitiesAlreadyCloned) {
			T klon = Clone(entity);
			entitiesAlreadyCloned.Add(entity);
			entitiesAlreadyCloned.Add(klon);
			bool angehaengt = entity.EntityState != EntityState.Detached && entity.EntityState != EntityState.Added;
			foreach (IRelatedEnd ende in ((IEntityWithRelationships)entity).RelationshipManager.GetAllRelatedEnds()) {
				// Nicht geladene Beziehungen werden nicht nachgeladen.
				if (angehaengt && !ende.IsLoaded)
					continue;
				IRelatedEnd klonEnde = ((IEntityWithRelationships)klon).RelationshipManager.GetRelatedEnd(ende.RelationshipName, ende.TargetRoleName);
				var verwandte = new List<EntityObject>();
				for (IEnumerator e = ende.GetEnumerator(); e.MoveNext(); )
					verwandte.Add((EntityObject)e.Current);
				foreach (EntityObject verwandt in verwandte) {
					int index = entitiesAlreadyCloned.IndexOf(verwandt);
					klonEnde.Add(index >= 0 && index % 2 == 0 ? entitiesAlreadyCloned[index + 1] : Cloner.CloneEntity(verwandt, entitiesAlreadyCloned));
				}
			}
			return klon;
		}
	}
}
