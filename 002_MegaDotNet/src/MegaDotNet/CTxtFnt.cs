/*
 * Holds a font name and four byte settings as plain get/set properties without checks. The class
 * also defines private static byte constants that the static constructor assigns once.
 */
namespace MegaDotNet
{
    /// <summary>
    /// font parameters, use as part of CMegaText
    /// </summary>
    public class CTxtFnt
    {
        /// <summary>
        /// Values repeat across these groups: 0 is used for GT_TrueType, GT_FfDontCare and GT_Ansi,
        /// and 1 for GT_Vector, GT_Fixed and GT_Italic. A raw byte alone therefore does not say
        /// which name it came from.
        /// </summary>
        private static byte GT_TrueType;
        private static byte GT_Vector;
        private static byte GT_FfDontCare;
        private static byte GT_Roman;
        /// <summary>
        /// GT_Roman to GT_Decorative are multiples of 16 from 16 to 80, so they occupy only the
        /// upper four bits; ORing one of them with a small value such as 2 gives 34, and both parts
        /// can be read back.
        /// </summary>
        private static byte GT_Swiss;
        private static byte GT_Modern;
        private static byte GT_Script;
        private static byte GT_Decorative;
        private static byte GT_Fixed;
        private static byte GT_Variable;
        private static byte GT_Ansi;
        private static byte GT_Symbol;
        private static byte GT_Asian;
        private static byte GT_Oem;
        /// <summary>
        /// GT_Italic through GT_IsFilled are distinct powers of two from 1 to 32, so any set of
        /// them ORed together gives a unique byte; GT_Bold | GT_Underline is 12, and (12 &amp; 8)
        /// != 0 recovers GT_Bold.
        /// </summary>
        private static byte GT_Italic;
        private static byte GT_Strikeout;
        private static byte GT_Underline;
        private static byte GT_Bold;
        private static byte GT_IsDown;
        private static byte GT_IsFilled;
        private string nameField;
        /// <summary>
        /// These byte properties store and return whatever is assigned; nothing compares them with
        /// the constants above.
        /// </summary>
        private byte l_CharSetField;
        private byte l_PitchAndFamilyField;
        private byte l_SystemField;
        private byte AttribsField;

        public CTxtFnt() : base()
        {
        }

        /// <summary>
        /// font name
        /// </summary>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        public byte CharSet
        {
            get
            {
                return this.l_CharSetField;
            }
            set
            {
                this.l_CharSetField = value;
            }
        }
        public byte PitchAndFamily
        {
            get
            {
                return this.l_PitchAndFamilyField;
            }
            set
            {
                this.l_PitchAndFamilyField = value;
            }
        }
        public byte System
        {
            get
            {
                return this.l_SystemField;
            }
            set
            {
                this.l_SystemField = value;
            }
        }
        public byte Attribs
        {
            get
            {
                return this.AttribsField;
            }
            set
            {
                this.AttribsField = value;
            }
        }

        /// <summary>
        /// The runtime runs this once, before the type is first used, so the constants hold their
        /// values before any instance exists.
        /// </summary>
        static CTxtFnt()
        {
            GT_TrueType = 0;
            GT_Vector = 1;
            GT_FfDontCare = 0;
            GT_Roman = 16;
            GT_Swiss = 32;
            GT_Modern = 48;
            GT_Script = 64;
            GT_Decorative = 80;
            GT_Fixed = 1;
            GT_Variable = 2;
            GT_Ansi = 0;
            GT_Symbol = 2;
            GT_Asian = 3;
            GT_Oem = 255;
            GT_Italic = 1;
            GT_Strikeout = 2;
            GT_Underline = 4;
            GT_Bold = 8;
            GT_IsDown = 16;
            GT_IsFilled = 32;
        }
    }
}
