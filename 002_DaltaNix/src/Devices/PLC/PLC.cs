/*
 * Holds a PLC's connection settings and its connected flag. Connect, Read and Write throw
 * NotSupportedException unless a subclass overrides them. Read and Write take a positional
 * List<object> whose layout each subclass defines. The XmlInclude attributes let XML serialization
 * of a PLC-typed value carry a SiemensPLC or AllenBradleyPLC.
 */
using DaltaNix.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace DaltaNix.Devices.PLC
{
    /// <summary>
    /// Generic PLC Class
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(SiemensPLC))]
    [XmlInclude(typeof(AllenBradleyPLC))]
    public class PLC
    {
        public PLC()
        {
            
        }

        #region Events
        public event EventHandler Connected;
        /// <summary>
        /// Handlers receive null, not an EventArgs instance, as their second argument.
        /// </summary>
        protected virtual void OnConnected() => Connected?.Invoke(this, null);

        public event EventHandler Disconnected;
        protected virtual void OnDisconnected() => Disconnected?.Invoke(this, null);
        #endregion

        #region Fields

        /// <summary>
        /// Protected so subclasses can set it; IsConnected is its public read-only view.
        /// </summary>
        [Browsable(false)]
        protected bool isConnected;
        private DaltaNixConfig DaltaNixConfig;

        #endregion


        #region Properties

        [DisplayNameLocalized(typeof(Properties.Resources), "IPAddress", false)]
        public string IPAddress { get; set; }
        [DisplayNameLocalized(typeof(Properties.Resources), "Rack", false)]
        public short Rack { get; set; }
        [DisplayNameLocalized(typeof(Properties.Resources), "Slot", false)]
        public short Slot { get; set; }
        [DisplayNameLocalized(typeof(Properties.Resources), "CpuType", false)]
        public S7.Net.CpuType CpuType { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Subclasses must set isConnected and raise Connected themselves; the base only throws.
        /// </summary>
        public virtual bool Connect()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Clears the flag and traces but, unlike SiemensPLC's override, raises no Disconnected
        /// event.
        /// </summary>
        public virtual bool Disconnect()
        {
            isConnected = false;
            Trace.WriteLine("PLC Disconnected");
            return true;
        }

        public void SetDaltaNixConfig(DaltaNixConfig isg)
        {
            DaltaNixConfig = isg;
        }

        public virtual string Read(List<object> param)
        {
            throw new NotSupportedException();
        }

        public virtual void Write(List<object> param)
        {
            throw new NotSupportedException();
        }

        [Browsable(false)]
        public bool IsConnected => isConnected;

        #endregion
    }
}
