using System;

using dsPrintout = Telviro.Ej.EjViewer2.dsPrintout;

namespace Telviro.Ej.EjViewer2.Objects
{
	/// <summary>
	/// Information about a CD signature.
	/// </summary>
	public class CSignatureInfo
	{
		/// <summary>
		/// Main DataSet (EJ_File)
		/// </summary>
		private readonly dsPrintout m_dsMainDataSet;
		/// <summary>
		/// EJ model (filter from imported CD.spx)
		/// </summary>
		private readonly string m_sModel;
		/// <summary>
		/// Full CD Signature
		/// </summary>
		private readonly string m_sFullCdSign;

		/// <summary>
		/// Parent CD Info
		/// </summary>
		private readonly CCDInfo m_oParentCdInfo;

		/// <summary>
		/// Data Row in EJ_Signatures table
		/// </summary>
		private dsPrintout.EJ_SignaturesRow m_drDataRow;

		#region Constructors
		/// <summary>
		/// Builds the object and adds its row to EJ_Signatures in one step, so every instance
		/// returned by CreateInstance already has p_drDataRow set.
		/// </summary>
		private CSignatureInfo(dsPrintout io_dsMainDataSet, string i_sModel, string i_sFullCdSign, CCDInfo i_oParentCdInfo)
		{
			m_dsMainDataSet = io_dsMainDataSet;
			m_sModel = i_sModel;
			m_sFullCdSign = i_sFullCdSign;
			m_oParentCdInfo = i_oParentCdInfo;

			CTor_LoadToEJ_Signatures();
		}

		/// <summary>
		/// Create Instance of CSignatureInfo class
		/// </summary>
		public static CSignatureInfo CreateInstance(dsPrintout io_dsMainDataSet, CBrinemexXMLNode i_oXMLNode, CCDInfo i_oParentCdInfo)
		{
			String sModel;
			// Both the "model" and "sign" attributes are required; if either is missing, null is
			// returned and no row is added to the data set.
			bool rc = i_oXMLNode.GetAttribute_String(out sModel, "model");
			if (!rc)
			{
				return null;
			}

			String sFullCdSign;
			rc = i_oXMLNode.GetAttribute_String(out sFullCdSign, "sign");
			if (!rc)
			{
				return null;
			}

			return new CSignatureInfo(io_dsMainDataSet, sModel, sFullCdSign, i_oParentCdInfo);
		}
		#endregion Constructors

		#region Public interface
		#region Properties
		/// <summary>
		/// Full CD Signature
		/// </summary>
		public string p_sFullCdSign
		{
			get { return m_sFullCdSign; }
		}

		public dsPrintout.EJ_SignaturesRow p_drDataRow
		{
			get { return m_drDataRow; }
		}

		/// <summary>
		/// EJ model (filter from imported CD.spx)
		/// </summary>
		public string p_sModel
		{
			get { return m_sModel; }
		}
		#endregion Properties

		#endregion Public interface

		private void CTor_LoadToEJ_Signatures()
		{
			// The row takes its Label from the parent CD info, so i_oParentCdInfo must not be null
			// here.
			dsPrintout.EJ_SignaturesRow drNewRow = m_dsMainDataSet.EJ_Signatures.NewEJ_SignaturesRow();

			drNewRow.Label = m_oParentCdInfo.p_sLabel;
			drNewRow.Model = m_sModel;
			drNewRow.Sign = m_sFullCdSign;

			// Registers the model in EJ_PrinterModel before the signature row is added, so every
			// signature's model is listed there.
			m_dsMainDataSet.EJ_PrinterModel.AddModelIfRequired(m_sModel);

			m_dsMainDataSet.EJ_Signatures.Rows.Add(drNewRow);

			m_drDataRow = drNewRow;
		}
	}
}
