/*
 * Declares two event handler delegates and an event-argument class that carries a read-only
 * checked value plus a flag and a string that stay writable after construction.
 */
using System;
using System.ComponentModel;

namespace QUAVABEX.CustomControls
{
    public delegate void ItemCheckedChangedEventHandler(object sender, CheckedItemChagedEventArgs e);
    public delegate void ListBoxSelectedIndexChangedHandler(object sender, EventArgs e);

    [Serializable]
    public class CheckedValueChangedEventArgs : EventArgs
    {
        private Boolean fAnstAktualisieren;
        private string fStringEigenschaft;
        private Boolean m_Value;


        /// <summary>
        /// Only the flag and the value are set here; StringEigenschaft stays null until assigned.
        /// </summary>
        public CheckedValueChangedEventArgs(Boolean pAnstAktualisieren, Boolean pValue)
        {
            fAnstAktualisieren = pAnstAktualisieren;
            m_Value = pValue;
        }

        /// <summary>
        /// Browsable and ReadOnly affect only how designers and property grids show Value; it has
        /// no setter anyway.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        public Boolean Value
        {
            get { return m_Value; }
        }

        [Browsable(true)]
        [DescriptionAttribute("Gibt an, ob eine Neubildung des Arrays mit konstanten Eigenschaften vorliegt.")]
        public Boolean AnstAktualisieren
        {
            get { return fAnstAktualisieren; }
            set { fAnstAktualisieren = value; }
        }

        [Browsable(true)]
        [DescriptionAttribute("Darzustellender string.")]
        public String StringEigenschaft
        {
            get { return fStringEigenschaft; }
            set { fStringEigenschaft = value; }
        }
    }
}
