/*
 * Wraps one item to be printed together with a tag saying what kind of value it holds. The
 * constructor overload chosen by the argument type sets both. Each element also carries its own
 * font, Arial 10 unless changed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace DorteRo.commonManagement
{
    internal class PrintContextElement
    {
        public enum PrintElementType
        {
            ptNone,
            ptString,
            ptImage,
            ptPanel,
            ptPageNumber,
            ptInternal
        }


        public object value;
        public PrintElementType valueType;
        public Font elementFont = new Font("Arial", 10);

        /// <summary>
        /// Leaves value null and valueType at ptNone, the zero value of the enum.
        /// </summary>
        public PrintContextElement() { }

        public PrintContextElement(Bitmap image)
        {
            value = image;
            valueType = PrintElementType.ptImage;
        }
        public PrintContextElement(string text)
        {
            value = text;
            valueType = PrintElementType.ptString;
        }
        public PrintContextElement(Panel page)
        {
            value = page;
            valueType = PrintElementType.ptPanel;
        }
        /// <summary>
        /// A bool argument is tagged ptInternal and an int goes to ptPageNumber. Both are stored
        /// boxed in value.
        /// </summary>
        public PrintContextElement(Boolean Internal)
        {
            value = Internal;
            valueType = PrintElementType.ptInternal;
        }
        public PrintContextElement(int pageNumberFromSheet)
        {
            value = pageNumberFromSheet;
            valueType = PrintElementType.ptPageNumber;
        }
    }
}
