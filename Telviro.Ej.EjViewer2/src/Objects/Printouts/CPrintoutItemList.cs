using System;

using System.Collections;
using System.Collections.Generic;

namespace Telviro.Ej.EjViewer2.Objects.Printouts
{
	/**************************************************************
	 * 
	* List af atomatic printout print items.
	 *
	 **************************************************************/
	public class CPrintoutItemList : IEnumerable<CPrintoutItemList.CPrintoutItem>
	{
		/// <summary>
		/// list of items
		/// </summary>
		List<CPrintoutItem> m_lstItems = new List<CPrintoutItem>();

		/// <summary>
		/// Get enumerator
		/// </summary>
		/// <returns></returns>
		public IEnumerator<CPrintoutItem> GetEnumerator()
		{
			// Iterates the list directly, so Add or Remove during a foreach makes the enumerator
			// throw.
			return m_lstItems.GetEnumerator();
		}
		/// <summary>
		/// Get enumerator
		/// </summary>
		/// <returns></returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_lstItems.GetEnumerator();
		}
		/// <summary>
		/// Return number of items
		/// </summary>
		public int p_nCount
		{
			get
			{
				return m_lstItems.Count;
			}
		}
		/// <summary>
		/// Remove item from the list
		/// </summary>
		/// <param name="i_oPrintoutItem"></param>
		public bool Remove(CPrintoutItem i_oPrintoutItem)
		{
			return m_lstItems.Remove(i_oPrintoutItem);
		}

		/// <summary>
		/// Return first item in the list
		/// </summary>
		/// <returns></returns>
		public CPrintoutItem GetFirst()
		{
			// On an empty list these return null instead of throwing, because the indexer checks
			// the range.
			return this[0];
		}
		/// <summary>
		/// Return last item in the list
		/// </summary>
		/// <returns></returns>
		public CPrintoutItem GetLast()
		{
			return this[p_nCount - 1];
		}
		/// <summary>
		/// Returns item by index
		/// </summary>
		/// <param name="i_nIndex"></param>
		/// <returns></returns>
		public CPrintoutItem this[int i_nIndex]
		{
			get
			{
				// Any index out of range gives null, never an exception.
				if (i_nIndex < 0 || i_nIndex >= p_nCount)
				{
					return null;
				}

				return m_lstItems[i_nIndex];
			}
		}

		/// <summary>
		/// Add item to the list
		/// </summary>
		/// <param name="i_nCharsPerLine">Number of chars per line</param>
		/// <param name="i_sData">Print data</param>
		public void Add(int i_nCharsPerLine, string i_sData)
		{
			//If there is any item in the list and last item has same format, append text to it
			if (m_lstItems.Count > 0)
			{
				CPrintoutItem oLastItem = m_lstItems[m_lstItems.Count - 1];
				// Data with the same line width as the last item is merged into it, so the list
				// never holds two neighbouring items with the same width.
				if (oLastItem.p_nCharsPerLine == i_nCharsPerLine)
				{
					//Insert LF only if last item does not end with it
					if (oLastItem.p_sPrintoutData.EndsWith("\n"))
					{
						oLastItem.p_sPrintoutData += i_sData;
					}
					else
					{
						oLastItem.p_sPrintoutData += "\n" + i_sData;
					}
					return;
				}
			}

			//Otherwise add it
			m_lstItems.Add(new CPrintoutItem(i_nCharsPerLine, i_sData));
		}

		/// <summary>
		/// Add collection of items to the list
		/// </summary>
		/// <param name="i_oCollection">Print Item collection</param>
		public void Add(IEnumerable<CPrintoutItem> i_oCollection)
		{
			if (i_oCollection == null)
			{
				return;
			}

			foreach (CPrintoutItem printoutItem in i_oCollection)
			{
				// Goes through the merging Add, so items from the collection may be merged with
				// each other or with the current last item.
				Add(printoutItem.p_nCharsPerLine, printoutItem.p_sPrintoutData);
			}
		}

		/// <summary>
		/// Single item for automatic printout
		/// </summary>
		public class CPrintoutItem
		{
			/// <summary>
			/// Printer chars per line
			/// </summary>
			int m_nCharsPerLine;

			/// <summary>
			/// Print data
			/// </summary>
			string m_sPrintoutData;

			public CPrintoutItem(int i_nCharsPerLine, string i_sPrintoutData)
			{
				m_nCharsPerLine = i_nCharsPerLine;
				m_sPrintoutData = i_sPrintoutData;
			}

			public int p_nCharsPerLine
			{
				get
				{
					return m_nCharsPerLine;
				}
			}
			/// <summary>
			/// Print data
			/// </summary>
			public string p_sPrintoutData
			{
				get
				{
					return m_sPrintoutData;
				}
				// The setter is internal so that only Add in this assembly can append text to an
				// item.
				internal set
				{
					m_sPrintoutData = value;
				}
			}
		}
	}
}
