/*
 * Reads the sale items of a receipt from its XML node. Child elements are scanned in order, and
 * each VAT-rate element followed by a name element gives one CSaleItem. The element names depend
 * on the parent file's format version, with shorter names for the old format.
 */
using System.Windows.Forms;
using System.Xml;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Interfaces.Common.Base.Utils;


namespace Telviro.Ej.EjViewer2.Objects.Printouts.Sale
{
    /// <summary>
    /// Summary description for CReceiptNode.
    /// </summary>
    public class CReceiptNode : CBrinemexXMLNode
    {
        #region Constructor

        public CReceiptNode(XmlNode i_oXmlNode, IApplicationLogCore i_oApplicationLogCore) : base(i_oXmlNode, i_oApplicationLogCore)
		{
            
		}
        #endregion


        #region Methods

        public bool GetSaleItemList(CFileItem i_oParentFile, dsPrintout io_dsMainDataSet, out CSaleItemList o_lstSaleItems)
        {
			// The flag pairs a VAT element with the next name element, and sText holds that VAT
			// text until the name arrives.
			bool bItmVatNode		= false;
			string sText		    = "";
            o_lstSaleItems       = new CSaleItemList();

            const int nInitLineNo = 1;                     

            string sItmVatKey       = "itmvat";
            string sItmNameKey      = "itmname";
            if (i_oParentFile.p_eFormatVersion == CDefs_EjViewer.EFormatVersion.eOld)
            {
                sItmVatKey          = "itmv";
                sItmNameKey         = "itmn";
            }

            int nLineNo = nInitLineNo;
            foreach (XmlNode oXmlDataNode in p_oXmlNode.ChildNodes)
            {
				    // A second VAT element before a name replaces the stored text, and a name with
				    // no VAT element before it is ignored.
				    if (oXmlDataNode.LocalName == sItmVatKey)
				    {
					    bItmVatNode = true;
						sText = oXmlDataNode.InnerText;
				    }
				    else if (bItmVatNode == true && oXmlDataNode.LocalName == sItmNameKey)
				    {
						bItmVatNode		= false;
						string sItmName = oXmlDataNode.InnerText;
                        // Only the double quotes at the ends are removed, and inner quotes stay.
                        sItmName   = sItmName.Trim('"');

                        CDefs_EjCommon.EVatRate eVatRate;
                        // If the VAT text cannot be converted, the pair is dropped. The flag is
                        // already reset, so the next name element is not paired with this VAT
                        // text.
                        bool bVatRateConvertOk = CConvertUtl.ConvertToVatRate(sText, out eVatRate);
                        if (bVatRateConvertOk == true)
                        {
                            CSaleItem oItem = new CSaleItem(io_dsMainDataSet, nLineNo, i_oParentFile.p_sSerial, i_oParentFile.p_nDayNumber, eVatRate, sItmName);
                            o_lstSaleItems.Add(oItem);
                            nLineNo++;
                        }
				    }
            }

            // Always returns true. When no pair matched, the list is simply empty.
            return true;
        } 
        #endregion
    }
}
