/*
 * Holds one process-wide snapshot of the printer connection and notifies subscribers when it
 * changes. The snapshot has eight values: model, serial, code name, country, version, internal
 * status, port name and port-in-use flag. UpdateState overwrites the snapshot and raises the
 * change delegate only when at least one value differs. BindControl records a control and raises
 * the delegate with the current snapshot whether or not anything changed. Subscribers attach
 * through p_delPrinterStateChanged and get all eight values as arguments. Instances exist only
 * through p_oInstance, because the constructor is private.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telviro.Ej.EjViewer2.Controls;

namespace Telviro.Ej.EjViewer2.Objects
{
    public class CPrinterConnectionState
    {
        /* members */
        private bool m_bPortInUse = false;

        private string m_sPortName = null;
        private string m_sCodeName = null;
        private string m_sCountry = null;
        private string m_sVersion = null;
        private string m_sInternalStatus = null;

        private string m_sPrinterModel = null;
        private string m_sPrinterSerial = null;

        /// <summary>
        /// The static initializer creates this object, so every caller of p_oInstance shares it and
        /// its subscriber list.
        /// </summary>
        private static readonly CPrinterConnectionState sm_oPrinterConnectionState = new CPrinterConnectionState();

        /// <summary>
        /// Both events add to and remove from this one invocation list. A handler that throws stops
        /// the handlers after it.
        /// </summary>
        private DPrinterStateChanged m_delStateChangedHandlers;
        private event DPrinterStateChanged m_delPrinterStateChanged {
            add { m_delStateChangedHandlers += value; }
            remove { m_delStateChangedHandlers -= value; }
        } 

        private readonly List<Telviro.Ej.EjViewer2.Controls.CPrinterControl> m_lstControls = new List<CPrinterControl>();

        /// <summary>
        /// The parameters are in the same order UpdateState takes its values and both invocation
        /// sites pass the stored fields.
        /// </summary>
        public delegate void DPrinterStateChanged(string i_sPrinterModel, string i_sPrinterSerial, string i_sCodeName, string i_sCountry, string i_sVersion, string i_sInternalStatus, bool i_bPortInUse, string i_sPortName);

        /* constructors */
        private CPrinterConnectionState()
        {
            // Subscribing an empty handler keeps m_delStateChangedHandlers non-null, so the unguarded m_delStateChangedHandlers(...) calls below
            // cannot throw even when no outside listener is attached.
            m_delStateChangedHandlers += this.OnPrinterStateChanged;
        }

        /// <summary>
        /// Public add and remove go straight to m_delStateChangedHandlers, so external handlers run in subscription order
        /// after the internal no-op handler.
        /// </summary>
        public event DPrinterStateChanged p_delPrinterStateChanged
        {
            add
            {
                m_delStateChangedHandlers += value;
            }
            remove
            {
                m_delStateChangedHandlers -= value;
            }
        }

        public string p_sCodeName
        {
            get { return m_sCodeName; } 
        }

        public string p_sCountry
        {
            get { return m_sCountry; }
        }

        public string p_sVersion { get { return m_sVersion; } }

        public string p_sInternalStatus { get { return m_sInternalStatus; } }

        /* interface */
        public static CPrinterConnectionState p_oInstance
        {
            get { return sm_oPrinterConnectionState; }
        }

        public bool p_bPortInUse { get { return m_bPortInUse; } }

        public string p_sPrinterModel { get { return m_sPrinterModel; } }

        public string p_sPrinterSerial { get { return m_sPrinterSerial; } }

        /// <summary>
        /// Null is ignored, and a control already in the list is not added twice. Every non-null
        /// call still fires the handlers, which pushes the current snapshot to all subscribers, not
        /// just to this control. Before the first UpdateState the strings passed are all null and
        /// the port flag is false.
        /// </summary>
        public void BindControl(CPrinterControl i_oPrinterControl)
        {
            if (i_oPrinterControl == null)
                return;

            if (!m_lstControls.Contains(i_oPrinterControl))
                m_lstControls.Add(i_oPrinterControl);
            
             m_delStateChangedHandlers(m_sPrinterModel, m_sPrinterSerial, m_sCodeName, m_sCountry, m_sVersion, m_sInternalStatus, m_bPortInUse, m_sPortName);
   }

        public void UpdateState(
            string i_sPrinterModel,
            string i_sPrinterSerial,
            string i_sCodeName,
            string i_sCountry,
            string i_sVersion,
            string i_sInternalStatus,
            bool i_bPortInUse,
            string i_sPortName)
        {
            // String != compares contents, so sending identical values again leaves bUpdated
            // false. Null and an empty string count as different.
            bool bUpdated =
                m_sPrinterModel != i_sPrinterModel ||
                m_sPrinterSerial != i_sPrinterSerial ||
                m_sCodeName != i_sCodeName ||
                m_sCountry != i_sCountry ||
                m_sVersion != i_sVersion ||
                m_sInternalStatus != i_sInternalStatus ||
                m_bPortInUse != i_bPortInUse ||
                m_sPortName != i_sPortName;

            // The fields are stored before handlers run, so a handler that reads the properties
            // sees the new values.
            m_sPrinterModel = i_sPrinterModel;
            m_sPrinterSerial = i_sPrinterSerial;
            m_sCodeName = i_sCodeName;
            m_sCountry = i_sCountry;
            m_sVersion = i_sVersion;
            m_sInternalStatus = i_sInternalStatus;
            m_bPortInUse = i_bPortInUse;
            m_sPortName = i_sPortName;
            
            // Nothing is raised when all eight values match the previous call, for example a
            // repeated poll with the same status.
            if (bUpdated)
            {
                m_delStateChangedHandlers(m_sPrinterModel, m_sPrinterSerial, m_sCodeName, m_sCountry, m_sVersion, m_sInternalStatus, m_bPortInUse, m_sPortName);

            }
        }

        private void OnPrinterStateChanged(string i_sPrinterModel, string i_sPrinterSerial, string i_sCodeName, string i_sCountry, string i_sVersion, string i_sInternalStatus, bool i_bPortInUse, string i_sPortName)
        {
           
        }
    }
}
