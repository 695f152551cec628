using System;
using System.Collections.Generic;

namespace ATSII.Graphs.UI
{
	/// <summary>
	/// Keeps the graph panels of the program for reuse: a job asks for the next panel of a kind
	/// and gets one it has not used yet, made when none is left. A new job starts again with the
	/// first panel of each kind, so panels are made once and live as long as the program.
	/// </summary>
	public class PnlGraphBucket
	{
		/// <summary>
		/// Plain graphs made in advance: enough for the density graphs of a usual job.
		/// </summary>
		private const int NUMBER_OF_GRAPHS_MADE_IN_ADVANCE = 8;

		private readonly Bucket<PnlGraph> m_pnlGraphs = new Bucket<PnlGraph>(() => new PnlGraph());
		private readonly Bucket<PnlGraphBestMatch> m_pnlGraphsBestMatch = new Bucket<PnlGraphBestMatch>(() => new PnlGraphBestMatch());
		private readonly Bucket<PnlGraphDifferenceOnly> m_pnlGraphsDifferenceOnly = new Bucket<PnlGraphDifferenceOnly>(() => new PnlGraphDifferenceOnly());
		private readonly Bucket<PnlGraphG7> m_pnlGraphsG7 = new Bucket<PnlGraphG7>(() => new PnlGraphG7());
		private readonly Bucket<PnlGraphG7Tint> m_pnlGraphsG7Tint = new Bucket<PnlGraphG7Tint>(() => new PnlGraphG7Tint());
		private readonly Bucket<PnlGraphGrayBalance> m_pnlGraphsGrayBalance = new Bucket<PnlGraphGrayBalance>(() => new PnlGraphGrayBalance());

		public void InitializeGraphs()
		{
			m_pnlGraphs.MakeInAdvance(NUMBER_OF_GRAPHS_MADE_IN_ADVANCE);
		}

		/// <summary>
		/// Every panel can be handed out again.
		/// </summary>
		public void ReInitializeGraphs()
		{
			m_pnlGraphs.Reset();
			m_pnlGraphsBestMatch.Reset();
			m_pnlGraphsDifferenceOnly.Reset();
			m_pnlGraphsG7.Reset();
			m_pnlGraphsG7Tint.Reset();
			m_pnlGraphsGrayBalance.Reset();
		}

		public PnlGraph GetNextPnlGraph()
		{
			return m_pnlGraphs.GetNext();
		}

		public PnlGraph GetNextPnlGraphBestMatch()
		{
			return m_pnlGraphsBestMatch.GetNext();
		}

		public PnlGraph GetNextPnlGraphDifferenceOnly()
		{
			return m_pnlGraphsDifferenceOnly.GetNext();
		}

		public PnlGraph GetNextPnlGraphG7()
		{
			return m_pnlGraphsG7.GetNext();
		}

		public PnlGraph GetNextPnlGraphG7Tint()
		{
			return m_pnlGraphsG7Tint.GetNext();
		}

		public PnlGraph GetNextPnlGraphGrayBalance()
		{
			return m_pnlGraphsGrayBalance.GetNext();
		}

		/// <summary>
		/// The panels of one kind and how many of them are in use.
		/// </summary>
		private class Bucket<T> where T : PnlGraph
		{
			private readonly List<T> m_graphs = new List<T>();
			private readonly Func<T> m_create;
			private int m_iNumberInUse;

			public Bucket(Func<T> create)
			{
				m_create = create;
			}

			public void MakeInAdvance(int iNumberOfGraphs)
			{
				lock (m_graphs)
				{
					while (m_graphs.Count < iNumberOfGraphs)
					{
						m_graphs.Add(m_create());
					}
				}
			}

			public void Reset()
			{
				lock (m_graphs)
				{
					m_iNumberInUse = 0;
				}
			}

			public T GetNext()
			{
				lock (m_graphs)
				{
					if (m_iNumberInUse == m_graphs.Count)
					{
						m_graphs.Add(m_create());
					}
					return m_graphs[m_iNumberInUse++];
				}
			}
		}
	}
}
