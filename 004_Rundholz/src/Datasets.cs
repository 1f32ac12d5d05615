/*
 * Declares fourteen ClassDbDataset subclasses, each of which binds one table name to a fixed array
 * of ClassDbField column descriptors and adds no behaviour of its own. Every class has the same
 * shape: an instance field initializer builds the descriptor array, then the parameterless
 * constructor assigns TableName and afterwards Fields. All tables except KonfigAllgemein,
 * Einstellungen and Kopfdaten start with ID_FILE, and all except the first two carry DU_STAT and
 * UUID. Each descriptor gets a name, a ValidationType and numbers, and only INTEGER descriptors
 * get a fifth argument (0 or 4) or a non-zero fourth one.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Sense;

namespace Rundholz
{
    /// <summary>
    /// Column layout of KonfigAllgemein. It and EinstellungenDataset are the only two tables in
    /// this file that have none of ID_FILE, DU_STAT or UUID.
    /// </summary>
    public class KonfigAllgemeinDataset : ClassDbDataset
    {
        /// <summary>
        /// The order of this array is the column order handed on through Fields. The INTEGER
        /// entries with fifth argument 4 are LIC0 and LIC1, plus every entry whose third argument
        /// is 1: WALDORT_ANSICHT, ACTIVE_FORM_INFO1 to 3, ANSICHT_VORSCHAU and KLUPPE. SEL_FILE and
        /// HNR_LAST use 0. HNR_LAST appears again in Kopfdaten and Losdaten with the same 7, 0, 0
        /// arguments, so a change here should be checked against those two. There are 15
        /// descriptors in all.
        /// </summary>
        private ClassDbField[] konfigallgemein_fields =
            {
                new ClassDbField("LIC0", ValidationType.INTEGER, 10, 0, 4),
                                       new ClassDbField("LIC1", ValidationType.INTEGER, 3, 0, 4),
                                       new ClassDbField("LIC2", ValidationType.STRING, 36, 0),
                                       new ClassDbField("LIC3", ValidationType.STRING, 19, 0),
                                       new ClassDbField("LIC4", ValidationType.STRING, 19, 0),
                                       new ClassDbField("VERSION", ValidationType.STRING, 20, 0),
                                       new ClassDbField("WALDORT_ANSICHT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("SEL_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("HNR_LAST", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("ACTIVE_FORM", ValidationType.STRING, 20, 0),
                                       new ClassDbField("ACTIVE_FORM_INFO1", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("ACTIVE_FORM_INFO2", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("ACTIVE_FORM_INFO3", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("ANSICHT_VORSCHAU", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("KLUPPE", ValidationType.INTEGER, 1, 0,  4) };
        /// <summary>
        /// Instance field initializers run before the constructor body, so konfigallgemein_fields
        /// is already filled when it is assigned below. Each new instance builds its own array and
        /// its own ClassDbField objects, so no descriptor is shared between two instances.
        /// </summary>
        public KonfigAllgemeinDataset()
        {
            // The table name is a literal that is set only here. It is not derived from the class
            // name, so renaming the class leaves the table name unchanged.
            this.TableName = "KonfigAllgemein";
            // Fields is assigned after TableName, and every constructor in this file keeps that
            // same order.
            this.Fields = konfigallgemein_fields;
        }
    }



    /// <summary>
    /// Smallest layout in the file: two STRING columns, NAME (third argument 20) and WERT (third
    /// argument 200). It has no ID_FILE, DU_STAT or UUID.
    /// </summary>
    public class EinstellungenDataset : ClassDbDataset
    {
        /// <summary>
        /// Both descriptors are STRING, so each passes 0 as its fourth argument and takes no fifth
        /// argument.
        /// </summary>
        private ClassDbField[] einstellungen_fields =
                                    {
                                       new ClassDbField("NAME", ValidationType.STRING, 20, 0),
                                       new ClassDbField("WERT", ValidationType.STRING, 200, 0) };
        /// <summary>
        /// Like every constructor here it takes no parameters, so the two-column layout is the same
        /// for every instance.
        /// </summary>
        public EinstellungenDataset()
        {
            // The table name equals the class name without its Dataset suffix, as in all classes
            // here except NummernfolgenDataset.
            this.TableName = "Einstellungen";
            this.Fields = einstellungen_fields;
        }
    }

    /// <summary>
    /// Column layout of Kopfdaten, the widest table here with 65 descriptors. It has no ID_FILE,
    /// and it is the only table whose DU_STAT and UUID are not the last columns, because
    /// GEAENDERT_AM follows them.
    /// </summary>
    public class KopfdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// LISTE, LISTE1 and LISTE2 use third argument 200, while LISTE3 through LISTE40 use 40, so
        /// the numbered run is not uniform. Losdaten (LOS1 to LOS40) and Polterdaten (POLTER1 to
        /// POLTER20) repeat the same pattern of 200, 200 and then 40. The SEL_ entries are all
        /// INTEGER 8, 0, 0, the arguments ID_FILE uses elsewhere. DU_ANZAHL, HNR_ON, AUTO_VB and
        /// DU_STAT take fifth argument 4, while MODELL_VB has the same third argument 1 but takes
        /// 0.
        /// </summary>
        private ClassDbField[] kopfdaten_fields =
                                    {
                                       new ClassDbField("LISTE", ValidationType.STRING, 200, 0),
                                       new ClassDbField("DATUM", ValidationType.STRING, 10, 0),
                                       new ClassDbField("DU_MARK", ValidationType.STRING, 1, 0),
                                       new ClassDbField("DU_ANZAHL", ValidationType.INTEGER, 2, 0,  4),
                                       new ClassDbField("HNRSET", ValidationType.STRING, 5, 0),
                                       new ClassDbField("HNR_LAST", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("HNR_ON", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("AUTO_VB", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("MODELL_VB", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("LAST_WO", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("SEL_LOS", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("SEL_POL", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("SEL_NF", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("SEL_WO", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("SEL_VB", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("SEL_MV", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("SEL_HV", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("LISTE1", ValidationType.STRING, 200, 0),
                                       new ClassDbField("LISTE2", ValidationType.STRING, 200, 0),
                                       new ClassDbField("LISTE3", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE4", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE5", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE6", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE7", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE8", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE9", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE10", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE11", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE12", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE13", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE14", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE15", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE16", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE17", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE18", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE19", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE20", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE21", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE22", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE23", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE24", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE25", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE26", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE27", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE28", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE29", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE30", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE31", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE32", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE33", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE34", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE35", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE36", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE37", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE38", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE39", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LISTE40", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LONGITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("LATITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("RECHNUNG", ValidationType.STRING, 15, 0),
                                       new ClassDbField("LIEFERSCHEIN", ValidationType.STRING, 15, 0),
                                       new ClassDbField("GUTSCHRIFT", ValidationType.STRING, 15, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0),
                                       new ClassDbField("GEAENDERT_AM", ValidationType.STRING, 19, 0)
                                     };

        /// <summary>
        /// The 65-entry array built by the initializer is assigned as Fields after TableName is
        /// set. A new column needs only a new descriptor in kopfdaten_fields, because nothing else
        /// in this class lists columns.
        /// </summary>
        public KopfdatenDataset()
        {
            this.TableName = "Kopfdaten";
            this.Fields = kopfdaten_fields;
        }
    }

    /// <summary>
    /// Column layout of Losdaten. Its LOS column is INTEGER 7, 0, 0, which matches LOS in every
    /// other table here except Polterdaten, where the fifth argument is 4.
    /// </summary>
    public class LosdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// Shares DATUM, DU_MARK, DU_ANZAHL, HNR_LAST and SEL_POL with Kopfdaten, with identical
        /// arguments. LOS1 and LOS2 take 200 and LOS3 to LOS40 take 40, mirroring LISTE1 to
        /// LISTE40. LONGITUDE and LATITUDE are STRING with third argument 11, as in every table
        /// that has them. There are 51 descriptors in all.
        /// </summary>
        private ClassDbField[] losdaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("LOS", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("DATUM", ValidationType.STRING, 10, 0),
                                       new ClassDbField("DU_MARK", ValidationType.STRING, 1, 0),
                                       new ClassDbField("DU_ANZAHL", ValidationType.INTEGER, 2, 0,  4),
                                       new ClassDbField("HNR_LAST", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("SEL_POL", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("LOS1", ValidationType.STRING, 200, 0),
                                       new ClassDbField("LOS2", ValidationType.STRING, 200, 0),
                                       new ClassDbField("LOS3", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS4", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS5", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS6", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS7", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS8", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS9", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS10", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS11", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS12", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS13", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS14", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS15", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS16", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS17", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS18", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS19", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS20", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS21", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS22", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS23", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS24", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS25", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS26", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS27", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS28", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS29", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS30", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS31", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS32", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS33", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS34", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS35", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS36", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS37", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS38", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS39", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LOS40", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LONGITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("LATITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Assigns TableName Losdaten and then the 51-entry array. Because the constructor has no
        /// parameters, the layout cannot vary between instances.
        /// </summary>
        public LosdatenDataset()
        {
            this.TableName = "Losdaten";
            this.Fields = losdaten_fields;
        }
    }

    /// <summary>
    /// Column layout of Waldortdaten: ID_FILE, WO_NAME, ten numbered WO columns, then DU_STAT and
    /// UUID, for 14 descriptors.
    /// </summary>
    public class WaldortdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// WO1 to WO6 use third argument 10, and WO7 to WO10 use 40, the same as WO_NAME. Apart
        /// from ID_FILE and DU_STAT every column is STRING. As in every table that has them,
        /// DU_STAT is INTEGER 1, 0, 4 and UUID is STRING 38.
        /// </summary>
        private ClassDbField[] waldortdaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("WO_NAME", ValidationType.STRING, 40, 0),
                                       new ClassDbField("WO1", ValidationType.STRING, 10, 0),
                                       new ClassDbField("WO2", ValidationType.STRING, 10, 0),
                                       new ClassDbField("WO3", ValidationType.STRING, 10, 0),
                                       new ClassDbField("WO4", ValidationType.STRING, 10, 0),
                                       new ClassDbField("WO5", ValidationType.STRING, 10, 0),
                                       new ClassDbField("WO6", ValidationType.STRING, 10, 0),
                                       new ClassDbField("WO7", ValidationType.STRING, 40, 0),
                                       new ClassDbField("WO8", ValidationType.STRING, 40, 0),
                                       new ClassDbField("WO9", ValidationType.STRING, 40, 0),
                                       new ClassDbField("WO10", ValidationType.STRING, 40, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Sets TableName and then assigns the 14-entry array, in the same order as every other
        /// constructor here.
        /// </summary>
        public WaldortdatenDataset()
        {
            this.TableName = "Waldortdaten";
            this.Fields = waldortdaten_fields;
        }
    }

    /// <summary>
    /// Column layout of Polterdaten, with 41 descriptors. Its LOS is the only LOS descriptor in the
    /// file with fifth argument 4; POLTER here, and LOS in every other table, use 0.
    /// </summary>
    public class PolterdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// AHL (2, 2), RM (4, 2), UFakt (1, 2), FM (4, 2) and DFM (2, 2) are the INTEGER entries
        /// here with a non-zero fourth argument. AHL, RM, UFakt and FM carry exactly these
        /// arguments in Holzdaten and Sektionsdaten too. POLTER1 and POLTER2 take 200 and POLTER3
        /// to POLTER20 take 40. HA, HS and GKL keep the STRING 3, 7, 3 shape used in every table
        /// that has them, and LAST is INTEGER 1, 0, 0.
        /// </summary>
        private ClassDbField[] polterdaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("LOS", ValidationType.INTEGER, 7, 0, 4),
                                       new ClassDbField("POLTER", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("DATUM", ValidationType.STRING, 10, 0),
                                       new ClassDbField("GRUPPE", ValidationType.STRING, 10, 0),
                                       new ClassDbField("POLTER1", ValidationType.STRING, 200, 0),
                                       new ClassDbField("POLTER2", ValidationType.STRING, 200, 0),
                                       new ClassDbField("POLTER3", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER4", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER5", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER6", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER7", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER8", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER9", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER10", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER11", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER12", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER13", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER14", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER15", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER16", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER17", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER18", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER19", ValidationType.STRING, 40, 0),
                                       new ClassDbField("POLTER20", ValidationType.STRING, 40, 0),
                                       new ClassDbField("LONGITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("LATITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("STUECK", ValidationType.INTEGER, 5, 0, 0),
                                       new ClassDbField("HA", ValidationType.STRING, 3, 0),
                                       new ClassDbField("HS", ValidationType.STRING, 7, 0),
                                       new ClassDbField("GKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("AHL", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("ENTR", ValidationType.STRING, 3, 0),
                                       new ClassDbField("RM", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("UFakt", ValidationType.INTEGER, 1, 2, 0),
                                       new ClassDbField("FM", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("DDM", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("DFM", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("LAST", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Assigns TableName Polterdaten and then the 41-entry array.
        /// </summary>
        public PolterdatenDataset()
        {
            this.TableName = "Polterdaten";
            this.Fields = polterdaten_fields;
        }
    }

    /// <summary>
    /// Column layout for the table named NF_Daten. It is the only TableName in this file that is
    /// not the class name minus the Dataset suffix, so a search for the table under the class name
    /// will not find it.
    /// </summary>
    public class NummernfolgenDataset : ClassDbDataset
    {
        /// <summary>
        /// NF is INTEGER 1, 0, 0, the same as NF in Holzdaten. NF1 to NF4 are all STRING 40; unlike
        /// the LISTE, LOS and POLTER runs, none of them takes 200. There are 8 descriptors in all.
        /// </summary>
        private ClassDbField[] nfdaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("NF", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("NF1", ValidationType.STRING, 40, 0),
                                       new ClassDbField("NF2", ValidationType.STRING, 40, 0),
                                       new ClassDbField("NF3", ValidationType.STRING, 40, 0),
                                       new ClassDbField("NF4", ValidationType.STRING, 40, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Sets the literal NF_Daten instead of a name formed from the class, and then assigns the
        /// 8-entry array.
        /// </summary>
        public NummernfolgenDataset()
        {
            this.TableName = "NF_Daten";
            this.Fields = nfdaten_fields;
        }
    }

    /// <summary>
    /// Column layout of Vorbeldaten, with 25 descriptors. It holds pairs with matching arguments:
    /// STKL_VON and STKL_BIS as STRING 3, LANG and LANG_BIS as INTEGER 2, 1, and AHL and AHL_BIS as
    /// INTEGER 2, 2. A change to one side of a pair should be mirrored on the other.
    /// </summary>
    public class VorbeldatenDataset : ClassDbDataset
    {
        /// <summary>
        /// ID_TYPE, LOS and POLTER use the same INTEGER arguments as in Holzdaten, Manteldaten,
        /// Hoehedaten and Sektionsdaten. LOSNAME (STRING 15) appears only here. Preis is INTEGER
        /// 10, 2, 0, as in Holzdaten, Sektionsdaten and Preisdaten. MODELL is INTEGER 1, 0, 0, like
        /// MODELL_VB in Kopfdaten. Both UFakt and RFakt use 1, 2.
        /// </summary>
        private ClassDbField[] vorbeldaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("ID_TYPE", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("LOS", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("LOSNAME", ValidationType.STRING, 15, 0),
                                       new ClassDbField("POLTER", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("HA", ValidationType.STRING, 3, 0),
                                       new ClassDbField("HS", ValidationType.STRING, 7, 0),
                                       new ClassDbField("GKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("STKL_VON", ValidationType.STRING, 3, 0),
                                       new ClassDbField("STKL_BIS", ValidationType.STRING, 3, 0),
                                       new ClassDbField("LANG", ValidationType.INTEGER, 2, 1, 0),
                                       new ClassDbField("LANG_BIS", ValidationType.INTEGER, 2, 1, 0),
                                       new ClassDbField("AHL", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("AHL_BIS", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("UFakt", ValidationType.INTEGER, 1, 2, 0),
                                       new ClassDbField("RFakt", ValidationType.INTEGER, 1, 2, 0),
                                       new ClassDbField("ENTR", ValidationType.STRING, 3, 0),
                                       new ClassDbField("Kal", ValidationType.STRING, 2, 0),
                                       new ClassDbField("Nutz", ValidationType.STRING, 2, 0),
                                       new ClassDbField("Bemerk", ValidationType.STRING, 40, 0),
                                       new ClassDbField("Preis", ValidationType.INTEGER, 10, 2, 0),
                                       new ClassDbField("WO_ID", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("MODELL", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Assigns TableName Vorbeldaten and then the 25-entry array, with no other setup.
        /// </summary>
        public VorbeldatenDataset()
        {
            this.TableName = "Vorbeldaten";
            this.Fields = vorbeldaten_fields;
        }
    }

    /// <summary>
    /// Column layout of Holzdaten, with 41 descriptors. HNr, KLST_A and KLST_N, Bem_Flag and
    /// Schaetz appear only in this table. Schaetz is the only INTEGER entry here besides DU_STAT
    /// that takes fifth argument 4.
    /// </summary>
    public class HolzdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// LANG here is INTEGER 2, 1 and DM is INTEGER 4, 0, both matching Manteldaten, while the
        /// LANG_ columns in Sektionsdaten use 2, 2. RiAb (2, 2) with RiAbArt (STRING 1), and
        /// ABZUG_CM and ABZUG_PER (both 2, 2) with ABZUG_TYPE (STRING 1), are defined identically
        /// in Manteldaten. Frei1 to Frei3 are STRING 10 wherever they occur. HS_HAUPT is STRING 3
        /// here, as in Manteldaten and Sektionsdaten.
        /// </summary>
        private ClassDbField[] holzdaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("ID_TYPE", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("NF", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("LOS", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("POLTER", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("HNr", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("KLST_A", ValidationType.STRING, 1, 0),
                                       new ClassDbField("KLST_N", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("HA", ValidationType.STRING, 3, 0),
                                       new ClassDbField("HS", ValidationType.STRING, 7, 0),
                                       new ClassDbField("GKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("STKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("LANG", ValidationType.INTEGER, 2, 1, 0),
                                       new ClassDbField("DM", ValidationType.INTEGER, 4, 0, 0),
                                       new ClassDbField("AHL", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("RM", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("UFakt", ValidationType.INTEGER, 1, 2, 0),
                                       new ClassDbField("FM", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("STUECK", ValidationType.INTEGER, 5, 0, 0),
                                       new ClassDbField("ENTR", ValidationType.STRING, 3, 0),
                                       new ClassDbField("RiAb", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("RiAbArt", ValidationType.STRING, 1, 0),
                                       new ClassDbField("Kal", ValidationType.STRING, 2, 0),
                                       new ClassDbField("Nutz", ValidationType.STRING, 2, 0),
                                       new ClassDbField("Bemerk", ValidationType.STRING, 40, 0),
                                       new ClassDbField("Preis", ValidationType.INTEGER, 10, 2, 0),
                                       new ClassDbField("Frei1", ValidationType.STRING, 10, 0),
                                       new ClassDbField("Frei2", ValidationType.STRING, 10, 0),
                                       new ClassDbField("Frei3", ValidationType.STRING, 10, 0),
                                       new ClassDbField("Bem_Flag", ValidationType.STRING, 1, 0),
                                       new ClassDbField("Einht_RM", ValidationType.STRING, 3, 0),
                                       new ClassDbField("WO_ID", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("ABZUG_CM", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("ABZUG_PER", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("ABZUG_TYPE", ValidationType.STRING, 1, 0),
                                       new ClassDbField("HS_HAUPT", ValidationType.STRING, 3, 0),
                                       new ClassDbField("Schaetz", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("LONGITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("LATITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// The constructor does no more than the two assignments, so this class computes no values
        /// for its columns.
        /// </summary>
        public HolzdatenDataset()
        {
            this.TableName = "Holzdaten";
            this.Fields = holzdaten_fields;
        }
    }

    /// <summary>
    /// Column layout of Manteldaten, with 33 descriptors. Compared with Holzdaten it lacks NF, HNr,
    /// KLST_A, KLST_N, AHL, RM, UFakt, Preis, Einht_RM, Bem_Flag and Schaetz, and it adds FM_GES,
    /// STUECK_GES and KORR_STUECK.
    /// </summary>
    public class ManteldatenDataset : ClassDbDataset
    {
        /// <summary>
        /// FM and FM_GES share INTEGER 4, 2, 0, and STUECK and STUECK_GES share 5, 0, 0, so the two
        /// columns of each pair have the same shape. KORR_STUECK is INTEGER 1, 0, 0. The order
        /// differs from Holzdaten: STUECK comes after WO_ID here but before ENTR there, so
        /// positions in the two arrays do not line up.
        /// </summary>
        private ClassDbField[] manteldaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("ID_TYPE", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("LOS", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("POLTER", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("HA", ValidationType.STRING, 3, 0),
                                       new ClassDbField("HS", ValidationType.STRING, 7, 0),
                                       new ClassDbField("GKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("STKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("LANG", ValidationType.INTEGER, 2, 1, 0),
                                       new ClassDbField("DM", ValidationType.INTEGER, 4, 0, 0),
                                       new ClassDbField("FM", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("FM_GES", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("ENTR", ValidationType.STRING, 3, 0),
                                       new ClassDbField("RiAb", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("RiAbArt", ValidationType.STRING, 1, 0),
                                       new ClassDbField("Kal", ValidationType.STRING, 2, 0),
                                       new ClassDbField("Nutz", ValidationType.STRING, 2, 0),
                                       new ClassDbField("Bemerk", ValidationType.STRING, 40, 0),
                                       new ClassDbField("Frei1", ValidationType.STRING, 10, 0),
                                       new ClassDbField("Frei2", ValidationType.STRING, 10, 0),
                                       new ClassDbField("Frei3", ValidationType.STRING, 10, 0),
                                       new ClassDbField("WO_ID", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("STUECK", ValidationType.INTEGER, 5, 0, 0),
                                       new ClassDbField("STUECK_GES", ValidationType.INTEGER, 5, 0, 0),
                                       new ClassDbField("ABZUG_CM", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("ABZUG_PER", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("ABZUG_TYPE", ValidationType.STRING, 1, 0),
                                       new ClassDbField("HS_HAUPT", ValidationType.STRING, 3, 0),
                                       new ClassDbField("LONGITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("LATITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("KORR_STUECK", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Assigns TableName Manteldaten and then the 33-entry array.
        /// </summary>
        public ManteldatenDataset()
        {
            this.TableName = "Manteldaten";
            this.Fields = manteldaten_fields;
        }
    }

    /// <summary>
    /// Height measurement of older databases (ALTG): ID_TYPE 2 = pile row, ID_TYPE 1 = height.
    /// The table is dropped as soon as no list uses it any more.
    /// </summary>
    public class HoehedatenDataset : ClassDbDataset
    {
        /// <summary>
        /// HOEHE here is INTEGER 3, 1, 0, whereas HOEHE in Sektionsdaten is 3, 2, 0, so the same
        /// column name has different arguments in the two tables. SEKTION is INTEGER 3, 0, 0 in
        /// both, and KORREKTUR (3, 0, 0) appears only here. There are 12 descriptors in all.
        /// </summary>
        private ClassDbField[] hoehedaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("ID_TYPE", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("LOS", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("POLTER", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("SEKTION", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("HOEHE", ValidationType.INTEGER, 3, 1, 0),
                                       new ClassDbField("HA", ValidationType.STRING, 3, 0),
                                       new ClassDbField("HS", ValidationType.STRING, 7, 0),
                                       new ClassDbField("GKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("KORREKTUR", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Assigns TableName Hoehedaten and then the 12-entry array, in the same two steps as the
        /// other classes.
        /// </summary>
        public HoehedatenDataset()
        {
            this.TableName = "Hoehedaten";
            this.Fields = hoehedaten_fields;
        }
    }

    /// <summary>
    /// Section measurement: ID_TYPE 2 = pile row, ID_TYPE 1 = section (parts A/B front/back).
    /// Columns as in the rebuild list in CheckDb, plus Frei1..3 and Preis.
    /// </summary>
    public class SektionsdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// Every LANG_ column uses INTEGER 2, 2, while SEKT_LANG uses 2, 1. HOHE_A and HOHE_B match
        /// the 3, 2 of HOEHE, and VOL_A, VOL_B, VOL_C and VOL all use 4, 2. HA, HA2, HA3 and GKL,
        /// GKL2, GKL3 each have a matching _Proz column of INTEGER 3, 0, 0, while PROZENT is
        /// INTEGER 3, 2. With 58 descriptors this table is second in width only to Kopfdaten.
        /// </summary>
        private ClassDbField[] sektionsdaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("ID_TYPE", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("LOS", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("POLTER", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("SEKTION", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("TEIL", ValidationType.STRING, 10, 0),
                                       new ClassDbField("HOEHE", ValidationType.INTEGER, 3, 2, 0),
                                       new ClassDbField("AHL", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("LANG_v", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("LANG_h", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("SEKT_LANG", ValidationType.INTEGER, 2, 1, 0),
                                       new ClassDbField("LANG_Av", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("LANG_Ah", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("LANG_A", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("LANG_Bv", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("LANG_Bh", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("LANG_B", ValidationType.INTEGER, 2, 2, 0),
                                       new ClassDbField("HOHE_A", ValidationType.INTEGER, 3, 2, 0),
                                       new ClassDbField("HOHE_B", ValidationType.INTEGER, 3, 2, 0),
                                       new ClassDbField("VOL_A", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("VOL_B", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("VOL_C", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("VOL", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("RFakt", ValidationType.INTEGER, 1, 2, 0),
                                       new ClassDbField("RM", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("UFakt", ValidationType.INTEGER, 1, 2, 0),
                                       new ClassDbField("FM", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("HA", ValidationType.STRING, 3, 0),
                                       new ClassDbField("HA2", ValidationType.STRING, 3, 0),
                                       new ClassDbField("HA3", ValidationType.STRING, 3, 0),
                                       new ClassDbField("HA_Proz", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("HA2_Proz", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("HA3_Proz", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("HS", ValidationType.STRING, 7, 0),
                                       new ClassDbField("GKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("GKL2", ValidationType.STRING, 3, 0),
                                       new ClassDbField("GKL3", ValidationType.STRING, 3, 0),
                                       new ClassDbField("GKL_Proz", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("GKL2_Proz", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("GKL3_Proz", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("STKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("ENTR", ValidationType.STRING, 3, 0),
                                       new ClassDbField("STUECK", ValidationType.INTEGER, 5, 0, 0),
                                       new ClassDbField("PROZENT", ValidationType.INTEGER, 3, 2, 0),
                                       new ClassDbField("Kal", ValidationType.STRING, 2, 0),
                                       new ClassDbField("Nutz", ValidationType.STRING, 2, 0),
                                       new ClassDbField("Bemerk", ValidationType.STRING, 40, 0),
                                       new ClassDbField("Frei1", ValidationType.STRING, 10, 0),
                                       new ClassDbField("Frei2", ValidationType.STRING, 10, 0),
                                       new ClassDbField("Frei3", ValidationType.STRING, 10, 0),
                                       new ClassDbField("Preis", ValidationType.INTEGER, 10, 2, 0),
                                       new ClassDbField("WO_ID", ValidationType.INTEGER, 3, 0, 0),
                                       new ClassDbField("HS_HAUPT", ValidationType.STRING, 3, 0),
                                       new ClassDbField("Einht_RM", ValidationType.STRING, 3, 0),
                                       new ClassDbField("LONGITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("LATITUDE", ValidationType.STRING, 11, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Assigns TableName Sektionsdaten and then the 58-entry array.
        /// </summary>
        public SektionsdatenDataset()
        {
            this.TableName = "Sektionsdaten";
            this.Fields = sektionsdaten_fields;
        }
    }

    /// <summary>
    /// Prices per wood type/sort/quality class/diameter class of a list (up to layout 0018 table "Preise").
    /// </summary>
    public class PreisdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// Preis and PREIS_GES share INTEGER 10, 2, 0. The column here is named Einheit, while
        /// Holzdaten and Sektionsdaten name theirs Einht_RM; all three are STRING 3. VOL, FM and RM
        /// repeat the 4, 2 shape used in Sektionsdaten. SORT_STAT (1, 0, 0) appears only in this
        /// table. There are 15 descriptors in all.
        /// </summary>
        private ClassDbField[] preisdaten_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("HA", ValidationType.STRING, 3, 0),
                                       new ClassDbField("HS", ValidationType.STRING, 7, 0),
                                       new ClassDbField("GKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("STKL", ValidationType.STRING, 3, 0),
                                       new ClassDbField("Preis", ValidationType.INTEGER, 10, 2, 0),
                                       new ClassDbField("Einheit", ValidationType.STRING, 3, 0),
                                       new ClassDbField("STUECK", ValidationType.INTEGER, 5, 0, 0),
                                       new ClassDbField("VOL", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("FM", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("RM", ValidationType.INTEGER, 4, 2, 0),
                                       new ClassDbField("PREIS_GES", ValidationType.INTEGER, 10, 2, 0),
                                       new ClassDbField("SORT_STAT", ValidationType.INTEGER, 1, 0, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Assigns TableName Preisdaten and then the 15-entry array.
        /// </summary>
        public PreisdatenDataset()
        {
            this.TableName = "Preisdaten";
            this.Fields = preisdaten_fields;
        }
    }

    /// <summary>
    /// Geo objects of a list (points/lines from the map), transferred as GEO_INFO.
    /// </summary>
    public class GeoobjekteDataset : ClassDbDataset
    {
        /// <summary>
        /// GEOMETRIE takes third argument 4000, twenty times 200, the largest value any other
        /// descriptor in this file uses. LOS and POLTER are INTEGER 7, 0, 0, TYP (20) and NAME (40)
        /// are STRING. Like Hoehedaten and Preisdaten, this table has no LONGITUDE or LATITUDE
        /// columns.
        /// </summary>
        private ClassDbField[] geoobjekte_fields =
                                    {
                                       new ClassDbField("ID_FILE", ValidationType.INTEGER, 8, 0, 0),
                                       new ClassDbField("LOS", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("POLTER", ValidationType.INTEGER, 7, 0, 0),
                                       new ClassDbField("TYP", ValidationType.STRING, 20, 0),
                                       new ClassDbField("NAME", ValidationType.STRING, 40, 0),
                                       new ClassDbField("GEOMETRIE", ValidationType.STRING, 4000, 0),
                                       new ClassDbField("DU_STAT", ValidationType.INTEGER, 1, 0,  4),
                                       new ClassDbField("UUID", ValidationType.STRING, 38, 0) };

        /// <summary>
        /// Assigns TableName Geoobjekte and then the 8-entry array, the last dataset declared in
        /// this namespace.
        /// </summary>
        public GeoobjekteDataset()
        {
            this.TableName = "Geoobjekte";
            this.Fields = geoobjekte_fields;
        }
    }

}
