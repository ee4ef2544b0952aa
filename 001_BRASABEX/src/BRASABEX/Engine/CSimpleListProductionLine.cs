/*
 * Production line for pooled List<T> instances. Create makes an empty list, OnRecycle clears it so
 * that reused lists come back empty, and Destroy and OnReuse do nothing.
 */
using System.Collections.Generic;

namespace BRASABEX.Engine {
	public class CSimpleListProductionLine<T> : IProductionLine<List<T>> {
		public CSimpleListProductionLine() {

		}

		public List<T> Create(params object[] args) {
			return new List<T>();
		}

		public void Destroy(List<T> product) {

		}

		public void OnRecycle(List<T> product) {
			product.Clear();
		}

		public void OnReuse(List<T> product, params object[] args) {

		}
	}
}
