/*
 * Walks an object as a non-generic IEnumerable and passes each item, cast to T, to the action.
 */
using System.Collections;
using System;

namespace MiniJSON {

	public class AotSafe {

		public static void ForEach<T>(object enumerable, Action<T> action) {
			var genericEnumerable = enumerable as IEnumerable;

			// Thrown for null as well as for objects that are not enumerable.
			if (genericEnumerable == null)
				throw new InvalidOperationException("The object must be an IEnumerable");

			foreach (var item in genericEnumerable) {
				// An unboxing cast, so a boxed long with T as int throws InvalidCastException.
				action((T)item);
			}
		}
	}
}
