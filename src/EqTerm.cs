using System;
using System.Collections;

namespace NetzwerkVerfügbarkeit
{
	/// <summary>
	/// One product term: the set of elements (the keys; the values are unused), a multiplier and a
	/// sign.
	/// </summary>
	[Serializable]
	class EqTerm : ICloneable
	{
		private Hashtable m_Term;
		private ulong m_NumCount;
		private Operator m_operator;		// adds or subtracts

		private int m_HashCache;			// caches the hashvalue of this object
		private bool m_Cached;				// is the cache filled yet?
		private string m_CachedTerm;		// caches the string representation

		public EqTerm()
		{
			m_Term = new Hashtable();
			m_NumCount = 1;
			m_operator = new Plus();
			m_Cached = false;
			m_CachedTerm = "";
		}
		/// <summary>
		/// Duplicate elements in the list collapse to a single key.
		/// </summary>
		public EqTerm(ArrayList term)
		{
			m_Term = new Hashtable();
			for(int i = 0; i < term.Count; i ++)
			{
				m_Term[term[i]] = true;
			}
		
			m_operator = new Plus();
			m_NumCount = 1;
			m_Cached = false;
			m_CachedTerm = "";
		}
		public EqTerm(ArrayList term, Operator op)
		{
			m_Term = new Hashtable();
			for(int i = 0; i < term.Count; i ++)
			{
				m_Term[term[i]] = true;
			}
		
			m_operator = op;
			m_NumCount = 1;
			m_Cached = false;
			m_CachedTerm = "";
		}

		public IDictionaryEnumerator GetHashtableEnum()
		{
			return m_Term.GetEnumerator();
		}

		// adds a term with the same operator as the current one
		public void AddTerm(ArrayList term)
		{
			for(int i = 0; i < term.Count; i ++)
			{
				m_Term[term[i]] = true;
			}

			m_Cached = false;
			m_CachedTerm = "";
		}
		public void AddTerm(Hashtable term)
		{
			foreach(DictionaryEntry entry in term)
				m_Term[entry.Key] = true;

			m_Cached = false;
			m_CachedTerm = "";
		}
		/// <summary>
		/// Change the table only through AddTerm or this setter, so the cached string and hash are
		/// cleared.
		/// </summary>
		public Hashtable Term
		{
			set
			{
				m_Term = value;
				m_Cached = false;
				m_CachedTerm = "";
			}
			get
			{
				return m_Term;
			}
		}
		public ulong TermCount
		{
			set
			{
				m_NumCount = value;
			}
			get
			{
				return m_NumCount;
			}
		}
		public Operator Operation
		{
			set
			{
				m_operator = value;
				m_Cached = false;
				m_CachedTerm = "";
			}
			get
			{
				return m_operator;
			}
		}
		public decimal GetValue
		{
			get
			{
				// Elements 0.9 and 0.8 with count 2 and Minus give -1.44. An empty term is just
				// ±count.
				decimal prob = 1.0m;
				foreach(DictionaryEntry entry in m_Term)
				{
					prob *= ((Element)entry.Key).GetAvailability();
				}
			
				prob *= m_NumCount;
				
				if(Operation is Minus)
					prob *= -1m;

				return prob;
			}
		}
		public override string ToString()
		{
			int i = 0;
			string tmp;
			tmp = Operation.ToString();

			foreach(DictionaryEntry entry in m_Term)
			{
				if(i < m_Term.Count -1)
					tmp += ((Element)entry.Key).GetName() + "*";
				else
					tmp += ((Element)entry.Key).GetName();
				
				i ++;
			}
			return tmp;
		}
		/// <summary>
		/// Names are sorted and joined without a separator and without the count, so terms that
		/// differ only in count or in the table's order have the same string.
		/// </summary>
		public string GetTermString()
		{
			if(m_CachedTerm == string.Empty)
			{
				m_CachedTerm = Operation.ToString();
				ArrayList names = new ArrayList();
				
				foreach(DictionaryEntry entry in m_Term)
				{
					names.Add(((Element)entry.Key).GetName());
				}
				names.Sort(StringComparer.Ordinal);
				m_CachedTerm += string.Concat((string[])names.ToArray(typeof(string)));
			}
			return m_CachedTerm;
		}
		/// <summary>
		/// The hash comes from the term string, so a term must not be changed while it is a key in
		/// a hashtable.
		/// </summary>
		public override int GetHashCode()
		{
			if(!m_Cached)
			{
				m_HashCache = this.GetTermString().GetHashCode();
				m_Cached = true;
			}
			return m_HashCache;		
		}
		/// <summary>
		/// Throws if obj is null or is not an EqTerm.
		/// </summary>
		public override bool Equals(object obj)
		{
			// two terms are "Equal" if they have the same terms (doesn't matter in which order), no matter how many times they have occurred
			if(this.GetTermString().Equals(((EqTerm)obj).GetTermString()))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// The table copy is shallow: the elements and the operator object are shared with the
		/// original.
		/// </summary>
		public object Clone()
		{
			EqTerm csl = new EqTerm();
			csl.Term = (Hashtable)Term.Clone();
			csl.TermCount = TermCount;
			csl.Operation = Operation;
			return csl;
		}
	}
}
