/*
 * Reads the journal medium once, hashing its files, printouts and day data into two lookup tables.
 * It then serves a byte protocol on the pty: a background thread queues every incoming byte, and
 * the main loop waits for an ESC followed by a command byte. Detect and serial answer from the
 * first FileItem's identity. The two verify commands ACK, read a fixed-length body and answer 00
 * or 87 by comparing the 40 SHA-1 characters in it with the table entry for the requested sign or
 * day. A verify type outside 1-4 gets 6C, and any other command byte is only logged. The tables
 * are filled before the port is opened and only read after that.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace PrinterStandIn
{
    /// <summary>
    /// Stand-in for the fiscal printer on a serial port, which is not here. It opens its end of a
    /// socat pty pair and answers the raw ECR protocol (detect, serial, verify checksum types 1-4,
    /// verify day checksum) from its own copy of a journal medium, read once at start:
    ///   mono PrinterStandIn.exe PTY MEDIUM [VIEWER_EXE]
    /// VIEWER_EXE (the built EjViewer2.exe) gives the old-format key of the day checksum; without it
    /// an old-format day never verifies.
    /// </summary>
    internal static class CPrinterStandIn
    {
        #region Constants

        private const byte def_btESC = 0x1B;
        private const byte def_btACK = 0x06;
        private const byte def_btOK = 0x00;
        private const byte def_btParamOutOfRange = 0x6C;
        private const byte def_btMismatch = 0x87;
        private const int def_nInterByteTimeout = 1000;

        #endregion

        #region Fields

        private static readonly Encoding def_oFileDataEncoding = Encoding.GetEncoding("iso-8859-2");
        private static readonly BlockingCollection<int> m_colBytes = new BlockingCollection<int>();
        // Stored sign (type digit + sign) and day number -> SHA-1 computed from the copy.
        private static readonly Dictionary<string, string> m_dictSigns = new Dictionary<string, string>();
        private static readonly Dictionary<int, string> m_dictDays = new Dictionary<int, string>();
        private static FileStream m_oOut;
        private static string m_sSerial;
        private static byte m_btModelCode;
        private static byte m_btVersion;

        #endregion

        #region Main

        private static int Main(string[] i_arrArgs)
        {
            LoadMedium(i_arrArgs[1], i_arrArgs.Length > 2 ? i_arrArgs[2] : null);
            var oIn = new FileStream(i_arrArgs[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            m_oOut = new FileStream(i_arrArgs[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(() =>
            {
                for (int nByte; (nByte = oIn.ReadByte()) >= 0; )
                {
                    m_colBytes.Add(nByte);
                }
                m_colBytes.CompleteAdding();
            }) { IsBackground = true }.Start();
            Console.WriteLine("ready: serial {0}, model code {1:X2}, {2} signs, {3} days", m_sSerial, m_btModelCode, m_dictSigns.Count, m_dictDays.Count);

            foreach (int nByte in m_colBytes.GetConsumingEnumerable())
            {
                byte[] btArrCmd = nByte == def_btESC ? Receive(1) : null;
                if (btArrCmd == null)
                {
                    continue;
                }
                switch (btArrCmd[0])
                {
                    case 0xFE:
                        Send(def_btACK, m_btModelCode, m_btVersion, 0);
                        break;
                    case 0x71:
                        Send(new[] { def_btACK }.Concat(Encoding.ASCII.GetBytes(m_sSerial.PadRight(11).Substring(0, 11))).ToArray());
                        break;
                    case 0xF5:
                        Send(def_btACK);
                        byte[] btArrVerify = Receive(81);
                        if (btArrVerify != null)
                        {
                            Send(btArrVerify[0] < 1 || btArrVerify[0] > 4 ? def_btParamOutOfRange
                                : Answer(m_dictSigns, btArrVerify[0] + Encoding.ASCII.GetString(btArrVerify, 41, 40).ToUpperInvariant(), btArrVerify, 1));
                        }
                        break;
                    case 0xF6:
                        Send(def_btACK);
                        byte[] btArrDay = Receive(42);
                        if (btArrDay != null)
                        {
                            Send(Answer(m_dictDays, btArrDay[0] | btArrDay[1] << 8, btArrDay, 2));
                        }
                        break;
                }
                Console.WriteLine("command {0:X2} done", btArrCmd[0]);
            }
            return 0;
        }

        #endregion

        #region Protocol

        /// <summary>
        /// The next i_nCount bytes, or null when one of them does not come within the inter-byte
        /// timeout (the partial command is dropped).
        /// </summary>
        private static byte[] Receive(int i_nCount)
        {
            var btArrData = new byte[i_nCount];
            int nByte;
            for (int i = 0; i < i_nCount; i++)
            {
                if (!m_colBytes.TryTake(out nByte, def_nInterByteTimeout))
                {
                    Console.WriteLine("partial command dropped");
                    return null;
                }
                btArrData[i] = (byte)nByte;
            }
            return btArrData;
        }

        private static void Send(params byte[] i_btArrData)
        {
            m_oOut.Write(i_btArrData, 0, i_btArrData.Length);
            m_oOut.Flush();
        }

        /// <summary>
        /// 00 when the 40 SHA characters at i_nShaIndex equal the SHA computed for the key, else 87.
        /// </summary>
        private static byte Answer<T>(Dictionary<T, string> i_dictComputed, T i_oKey, byte[] i_btArrData, int i_nShaIndex)
        {
            string sComputed;
            bool bOK = i_dictComputed.TryGetValue(i_oKey, out sComputed)
                && string.Equals(sComputed, Encoding.ASCII.GetString(i_btArrData, i_nShaIndex, 40), StringComparison.OrdinalIgnoreCase);
            Console.WriteLine("verify {0}: {1}", i_oKey, bOK ? "OK" : "mismatch");
            return bOK ? def_btOK : def_btMismatch;
        }

        #endregion

        #region Medium

        private static void LoadMedium(string i_sRoot, string i_sViewerExe)
        {
            var oIndex = new XmlDocument();
            oIndex.Load(Path.Combine(i_sRoot, "index.xml"));
            XmlNodeList lstFileItems = oIndex.SelectNodes("//FileItem");
            // The identity is the first printer's: its serial and the detect code of its model.
            var oFirst = (XmlElement)lstFileItems[0];
            m_sSerial = oFirst.GetAttribute("serial");
            m_btModelCode = new Dictionary<string, byte> { { "ALFA MAX E", 0x89 }, { "MINI E", 0x8B }, { "DELTA MAX E", 0x8C } }[oFirst.GetAttribute("model")];
            byte.TryParse(oFirst.GetAttribute("version").Split('.')[0], out m_btVersion);

            byte[] btArrDayKey = new byte[0];
            if (i_sViewerExe != null)
            {
                // The viewer prefixes an old-format .dat with its key constant, encoded as the data.
                FieldInfo oKeyField = Assembly.LoadFrom(i_sViewerExe).GetType("Telviro.Ej.EjViewer2.CLogic")
                    .GetField("def_sSHA1_DatKey_OldFormat", BindingFlags.NonPublic | BindingFlags.Static);
                btArrDayKey = def_oFileDataEncoding.GetBytes((string)oKeyField.GetRawConstantValue());
            }

            var lstDayReports = new List<Tuple<int, string, int, string, byte[]>>();
            foreach (XmlElement oFileItem in lstFileItems)
            {
                string sXmlPath = Path.Combine(i_sRoot, oFileItem.GetAttribute("FileName"));
                byte[] btArrXml = File.ReadAllBytes(sXmlPath);
                byte[] btArrDat = File.ReadAllBytes(sXmlPath.Replace(".xml", ".dat"));
                int nDay = int.Parse(oFileItem.GetAttribute("daynumber"));
                string sSerial = oFileItem.GetAttribute("serial");
                AddSign('1', oFileItem.GetAttribute("data.sign"), btArrDat);
                AddSign('1', oFileItem.GetAttribute("data.sign-en"), btArrDat);
                AddSign('2', oFileItem.GetAttribute("index.sign"), btArrXml);
                AddSign('2', oFileItem.GetAttribute("index.sign-en"), btArrXml);
                if (sSerial == m_sSerial)
                {
                    // The new format names its signs data.sign-en/index.sign-en and has no key.
                    m_dictDays[nDay] = Sha1((oFileItem.HasAttribute("data.sign-en") ? new byte[0] : btArrDayKey).Concat(btArrDat).ToArray());
                }

                var oDay = new XmlDocument();
                oDay.Load(sXmlPath);
                foreach (XmlElement oAction in oDay.SelectNodes("//Action"))
                {
                    int nBegin = int.Parse(oAction.GetAttribute("BeginPosition"));
                    byte[] btArrPrintout = btArrDat.Skip(nBegin).Take(int.Parse(oAction.GetAttribute("EndPosition")) - nBegin + 1).ToArray();
                    AddSign('4', (oAction["cs_po.sha-e"] ?? oAction["cs_po.sha"]).InnerText, btArrPrintout);
                    if (oAction.GetAttribute("PrintoutName") == "rep.day")
                    {
                        lstDayReports.Add(Tuple.Create(nDay, sSerial, int.Parse(oAction["printout"].InnerText), oFileItem.GetAttribute("model"), btArrPrintout));
                    }
                }
            }

            string sSignaturesPath = Path.Combine(i_sRoot, "signatures.xml");
            if (File.Exists(sSignaturesPath))
            {
                var oSignatures = new XmlDocument();
                oSignatures.Load(sSignaturesPath);
                foreach (XmlElement oSignature in oSignatures.SelectNodes("//signature"))
                {
                    // All day reports of the model, in (DayNumber, Serial, PrintoutId) order.
                    AddSign('3', oSignature.GetAttribute("sign"), lstDayReports.Where(t => t.Item4 == oSignature.GetAttribute("model"))
                        .OrderBy(t => t.Item1).ThenBy(t => t.Item2, StringComparer.Ordinal).ThenBy(t => t.Item3).SelectMany(t => t.Item5).ToArray());
                }
            }
        }

        /// <summary>
        /// A stored sign is looked up as it is stored, without one leading '#'.
        /// </summary>
        private static void AddSign(char i_cType, string i_sSign, byte[] i_btArrData)
        {
            if (i_sSign.Length != 0)
            {
                m_dictSigns[i_cType + (i_sSign.StartsWith("#") ? i_sSign.Substring(1) : i_sSign).ToUpperInvariant()] = Sha1(i_btArrData);
            }
        }

        private static string Sha1(byte[] i_btArrData)
        {
            using (var oSha = SHA1.Create())
            {
                return BitConverter.ToString(oSha.ComputeHash(i_btArrData)).Replace("-", "");
            }
        }

        #endregion
    }
}
