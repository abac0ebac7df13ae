/*
 * Turns a slash-separated text of VAT rates into a list of CVatRate items, and compares such lists
 * without regard to order. CreateInstance is the only way to build one, and it returns null rather
 * than a partial list when any piece fails to parse. Equality needs the same count and every
 * element of each list contained in the other, and the hash code combines element hashes so that
 * reordering does not change it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace Telviro.Ej.EjViewer2.Objects
{
    // ======================================================================================
	public class CVatRateList : List<CVatRate>
    {
		#region Constructors
		/// <summary>
		/// Protected so that outside code must go through CreateInstance.
		/// </summary>
		protected CVatRateList()
			: base()
		{
		}

		// ==================================================================================
		public static CVatRateList CreateInstance(string i_sVatRates)
		{
			if (string.IsNullOrEmpty(i_sVatRates))
				return null;

			// Split keeps empty pieces, so "a//b" or a trailing slash passes an empty string to
			// CVatRate.CreateInstance.
			string[] arrsVatRates = i_sVatRates.Split('/');
			if (arrsVatRates.Length==0)
				return null;
			
			CVatRateList oVatRates = new CVatRateList();
			foreach (string sVatRate in arrsVatRates)
			{
				CVatRate oVatRate = CVatRate.CreateInstance(sVatRate);
				// A single unparsable rate discards the whole list; for example, "a/x/b" yields
				// null if "x" fails.
				if (oVatRate==null)
					return null;
				oVatRates.Add(oVatRate);
			}

			if (oVatRates.Count==0)
				return null;
			return oVatRates;
		}
		#endregion Constructors		

		#region Methods
		// ==================================================================================
		public override bool Equals (object i_oObject)
		{
			if (i_oObject==null)
				return false;

			CVatRateList oVatRateList = i_oObject as CVatRateList;
			if (oVatRateList==null)
				return false;

			if (Count!=oVatRateList.Count)
				return false;

			// Containment is checked both ways, so order is ignored and duplicates are not
			// counted: a/a/b equals a/b/b.
			if (!oVatRateList.HasAllElements(this))
				return false;

			if (!HasAllElements(oVatRateList))
				return false;

			return true;
		}

		// ==================================================================================
		public static bool operator == (CVatRateList i_oArg1, CVatRateList i_oArg2)
		{
			// Casting to object makes these null tests reference comparisons instead of recursive
			// calls to this operator.
			if ((object)i_oArg1==null && (object)i_oArg2==null)
				return true;
			if ((object)i_oArg1==null || (object)i_oArg2==null)
				return false;
			return i_oArg1.Equals(i_oArg2);
		}

		// ==================================================================================
		public static bool operator != (CVatRateList i_oArg1, CVatRateList i_oArg2)
		{
			return !(i_oArg1==i_oArg2);
		}

		// ==================================================================================
		public override int GetHashCode()
		{
			if (Count==0)
				return 0;

			CVatRate oVatRate = this[0];
			int iHashCode = oVatRate.GetHashCode();
			for (int i=1; i<Count; i++)
			{
				oVatRate = this[i];
				// XOR is order-independent, so a/b and b/a hash alike.
				iHashCode ^= oVatRate.GetHashCode();
			}

			return iHashCode;
		}

		// ==================================================================================
		private bool HasAllElements (CVatRateList i_lstVatRates)
		{
			if (i_lstVatRates==null)
				return false;

			foreach (CVatRate oVatRate in i_lstVatRates)
			{
				if (!Contains(oVatRate))
					return false;
			}
			return true;
		}
		#endregion Methods
    }
}
