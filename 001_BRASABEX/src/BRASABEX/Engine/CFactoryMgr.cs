/*
 * Pools reusable objects per type. Each product type is registered once with a production line
 * that creates, resets and destroys instances, and with a recycle strategy that decides whether
 * returned instances are kept. Produce hands out the most recently recycled instance when the
 * type's bin has one; otherwise it asks the production line to create one. Recycle either destroys
 * the instance or resets it and appends it to the bin with the current CTickMgr time. For
 * MinMaxShrink with a positive shrink interval, a tick callback destroys instances that have
 * waited longer than the interval, oldest first, while the bin holds more than minCount.
 */
using System;
using System.Collections.Generic;

namespace BRASABEX.Engine {
	public class CFactoryRecycleStrategy {
		public EFactoryRecycleStrategy strategy;
		public int prewarm;
		public int minCount;
		public int maxCount;
		public int shrinkInterval;

		public CFactoryRecycleStrategy(EFactoryRecycleStrategy strategy, int prewarm = 0) {
			this.strategy = strategy;
			// Prewarm is kept only for non-zero strategies, which is the same condition under
			// which CProductInfo creates a recycle bin.
			if(strategy != default(EFactoryRecycleStrategy)) {
				this.prewarm = prewarm;
			}
		}

		/// <summary>
		/// A maxCount of 0 or less means no cap in Recycle, and prewarm is clipped to max. So min
		/// 2, max 8, prewarm 20 prewarms 8, while max 0 prewarms nothing.
		/// </summary>
		public CFactoryRecycleStrategy(int min, int max, int shrinkInterval = 0, int prewarm = 0) {
			this.strategy = EFactoryRecycleStrategy.MinMaxShrink;
			this.minCount = min;
			this.maxCount = max;
			this.shrinkInterval = shrinkInterval;
			this.prewarm = Math.Min(max, prewarm);
		}
	}

	public class CFactoryMgr {
		/// <summary>
		/// The shrink flag is set when a recycle pushes the bin above minCount and cleared once the
		/// bin falls back to minCount or below, which lets the tick return early otherwise.
		/// </summary>
		private class CProductInfo <T> where T : class {
			public IProductionLine<T> productionLine;
			public CFactoryRecycleStrategy recycleStrategy;
			public CRecycleBin recycleBin;
			public bool shrink;
			public CProductInfo(IProductionLine<T> productionLine, CFactoryRecycleStrategy recycleStrategy) {
				this.productionLine = productionLine;
				this.recycleStrategy = recycleStrategy;
				if(recycleStrategy.strategy != default(EFactoryRecycleStrategy)) {
					this.recycleBin = new CRecycleBin(recycleStrategy.maxCount);
				}

				if(recycleStrategy.strategy == EFactoryRecycleStrategy.MinMaxShrink && recycleStrategy.shrinkInterval > 0) {
					this.shrink = false;
					CTickMgr.RegisterUpdate(OnTick, ETickType.Loop);
				}
			}

			void OnTick(uint deltaTime) {
				if(!this.shrink) {
					return;
				}

				// Without this guard the unsigned subtraction below would wrap around.
				ulong now = CTickMgr.Now;
				if(now < (ulong)this.recycleStrategy.shrinkInterval) {
					return;
				}
				// Example: an interval of 3000 and a now of 10000 give a deadline of 7000, so
				// instances recycled before 7000 are destroyed.
				ulong deadline = now - (ulong)this.recycleStrategy.shrinkInterval;
				int count = recycleBin.Count;
				// At most five instances are checked per tick, and never enough to drop below
				// minCount. Count 12 with min 4 checks 5, count 6 with min 4 checks 2, and a
				// negative result skips the loop.
				int max = Math.Min(5, count - recycleStrategy.minCount);
				int i;
				// Recycle appends and Reuse takes from the tail, so the head is oldest and the
				// first entry that has not timed out ends the scan.
				for (i = 0; i < max; i++) {
					T product = recycleBin.GetTimeoutProductAt(i, deadline) as T;
					if(product == null) {
						break;
					}
					this.productionLine.Destroy(product);
				}
				// Destroyed entries are removed in one range after the loop, so the indices read
				// during the scan stay valid.
				recycleBin.RemoveFromHead(i);
				count = recycleBin.Count;
				if(count <= recycleStrategy.minCount) {
					this.shrink = false;
				}
			}
		}

		private class CRecycleBin {
			private struct CRecycleData {
				public object product;
				public ulong recycleTime;
			}

			private List<CRecycleData> m_List;

			public CRecycleBin(int max = 0) {
				m_List = max <= 0 ? new List<CRecycleData>() : new List<CRecycleData>(max);
			}

			public int Count {
				get {
					return m_List.Count;
				}
			}

			public void Recycle(object product) {
				CRecycleData data;
				data.product = product;
				data.recycleTime = CTickMgr.Now;
				m_List.Add(data);
			}

			/// <summary>
			/// Takes the tail, which is the most recently recycled entry. Callers check Count
			/// first, because an empty bin gives index -1.
			/// </summary>
			public object Reuse() {
				int lastIndex = this.Count - 1;
				CRecycleData data = m_List[lastIndex];
				m_List.RemoveAt(lastIndex);
				return data.product;
			}

			public void RemoveFromHead(int count) {
				m_List.RemoveRange(0, count);
			}

			/// <summary>
			/// Returns null for an entry recycled at or after the deadline, and the shrink loop
			/// treats that null as its stop signal.
			/// </summary>
			public object GetTimeoutProductAt(int index, ulong deadline) {
				return m_List[index].recycleTime < deadline ? m_List[index].product : null;
			}
		}

		public static CFactoryMgr Inst {
			get {
				return s_Inst;
			}
		}
		private static CFactoryMgr s_Inst = new CFactoryMgr();


		private Dictionary<Type, object> m_ProductInfo = new Dictionary<Type, object>();

		public void StartUp() {
			RegisterProduct(new CSimpleListProductionLine<int>(), new CFactoryRecycleStrategy(EFactoryRecycleStrategy.Always));
			RegisterProduct(new CSimpleListProductionLine<Action<uint> >(), new CFactoryRecycleStrategy(EFactoryRecycleStrategy.Always));
		}

		private CFactoryMgr(){}

		/// <summary>
		/// A second registration for the same type is logged and ignored, so the first production
		/// line and strategy stay in place.
		/// </summary>
		public void RegisterProduct<T>(IProductionLine<T> productionLine, CFactoryRecycleStrategy recycleStrategy, params object[] prewarmArgs) where T : class{
			Type type = typeof(T);
			if(m_ProductInfo.ContainsKey(type)) {
				Debugger.LogError("CFactoryMgr.RegisterProduct duplicated product");
				return;
			}

			m_ProductInfo.Add(type, new CProductInfo<T>(productionLine, recycleStrategy));

			int prewarm = recycleStrategy.prewarm;
			if(prewarm > 0) {
				// All prewarm instances are produced before any is recycled, so each Produce call
				// creates a new instance instead of reusing the one just returned.
				T[] prewarmList = new T[prewarm];
				for (int i = 0; i < prewarm; i++) {
					prewarmList[i] = Produce<T>(prewarmArgs);
				}
				for (int i = 0; i < prewarm; i++) {
					Recycle(prewarmList[i]);
				}
			}
		}

		public T Produce<T>(params object[] args) where T : class {
			Type type = typeof(T);
			object obj;
			if(!m_ProductInfo.TryGetValue(type, out obj)) {
				Debugger.LogError("CFactoryMgr.Produce unknown product");
				return default(T);
			}

			CProductInfo<T> info = obj as CProductInfo<T>;
			CRecycleBin bin = info.recycleBin;
			// On the reuse path OnReuse resets the instance with the caller's arguments, and on
			// the create path the same arguments go to Create.
			if(bin != null && bin.Count > 0) {
				T product = bin.Reuse() as T;
				info.productionLine.OnReuse(product, args);
				// Taking an instance can bring the bin back down to minCount, and clearing the
				// flag stops further shrink ticks.
				if(info.shrink && bin.Count <= info.recycleStrategy.minCount) {
					info.shrink = false;
				}
				return product;
			}

			return info.productionLine.Create(args);
		}

		public void Recycle<T>(T product) where T : class {
			Type type = typeof(T);
			object obj;
			if(!m_ProductInfo.TryGetValue(type, out obj)) {
				Debugger.LogError("CFactoryMgr.Recycle unknown product");
				return;
			}

			CProductInfo<T> info = obj as CProductInfo<T>;
			CFactoryRecycleStrategy strategy = info.recycleStrategy;
			CRecycleBin bin = info.recycleBin;
			switch (strategy.strategy) {
				case EFactoryRecycleStrategy.Never: {
					info.productionLine.Destroy(product);
				}
				break;

				case EFactoryRecycleStrategy.Always: {
					info.productionLine.OnRecycle(product);
					bin.Recycle(product);
				}
				break;

				case EFactoryRecycleStrategy.MinMaxShrink: {
					// When the bin is full, for example 8 held with maxCount 8, the returned
					// instance is destroyed instead of kept.
					if(strategy.maxCount <= 0 || info.recycleBin.Count < strategy.maxCount) {
						info.productionLine.OnRecycle(product);
						bin.Recycle(product);
						// Rising above minCount arms the shrink tick, but the flag only matters if
						// the tick callback was registered.
						if(!info.shrink && bin.Count > strategy.minCount) {
							info.shrink = true;
						}
					} else {
						info.productionLine.Destroy(product);
					}
				}
				break;
			}
		}
	}
}
