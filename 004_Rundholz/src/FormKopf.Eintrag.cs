/*
 * Defines the data shapes nested in FormKopf for serialization: clsEintrag holds three string
 * values, Wert, Auswahl and Bedingung, and EintragList wraps a single clsEintrag.
 */
using System;
using Resco.Controls.CommonControls;
using System.Windows.Forms;
using Sense;
using System.Xml.Serialization;

namespace Rundholz
{
    #region "Klasse FormKopf "

    /// <summary>
    /// Die Klasse FormKopf verwaltet die Daten des Frontend-Formulars FormKopf.
    /// </summary>
    public partial class FormKopf : FormDb
    {
        /// <summary>
        /// Both types are marked Serializable and have public parameterless constructors, which
        /// serializers such as XmlSerializer need in order to create instances.
        /// </summary>
        [Serializable]
        public class clsEintrag
        {
            public string Wert { get; set; }
            public string Auswahl { get; set; }
            public string Bedingung { get; set; }
            /// <summary>
            /// leere Konstruktor
            /// </summary>
            public clsEintrag()
            { }
        }

        [Serializable]
        public class EintragList
        {
            public clsEintrag Eintrag { get; set; }

            public EintragList()
            { }
        }
    }

    #endregion "FormKopf"
}
